/*
 * Holds the enable state and gain of one audio output channel; Enable and Gain are virtual over
 * private fields, and Channel is an auto-property.
 */
namespace IP_Installer.Common
{
	public class AudioOutputData
	{
		#region private method

		private bool enable;
		private int gain;

		#endregion

		#region public method

		public int Channel { get; set; }

		public virtual bool Enable
		{
			get
			{
				return this.enable;
			}
			set
			{
				this.enable = value;
			}
		}

		public virtual int Gain
		{
			get
			{
				return this.gain;
			}
			set
			{
				this.gain = value;
			}
		}

		#endregion
	}
}
