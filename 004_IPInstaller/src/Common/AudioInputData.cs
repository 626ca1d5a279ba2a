/*
 * Holds the settings of one audio input channel: source, codec, bitrate, gain and external mic
 * power. Every property except Channel is virtual, so a subclass can override how a value is read
 * or stored.
 */
namespace IP_Installer.Common
{
	public class AudioInputData
	{
		#region private methods

		/// <summary>
		/// These are the backing fields despite the region label, and each virtual property reads
		/// and writes one of them.
		/// </summary>
		private string source;
		private string codec;
		private int bitrate;
		private int gain;
		private bool micPower;

		#endregion

		#region public methods

		public int Channel { get; set; }

		public virtual string Source
		{
			get
			{
				return this.source;
			}
			set
			{
				this.source = value;
			}
		}

		public virtual string Codec
		{
			get
			{
				return this.codec;
			}
			set
			{
				this.codec = value;
			}
		}

		public virtual int Bitrate
		{
			get
			{
				return this.bitrate;
			}
			set
			{
				this.bitrate = value;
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

		public virtual bool ExtMicPower
		{
			get
			{
				return this.micPower;
			}
			set
			{
				this.micPower = value;
			}
		}

		#endregion
	}
}
