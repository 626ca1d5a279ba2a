/*
 * Carries one device's network setup as plain text: model, current and new IP, MAC, serial,
 * password, subnet mask, gateway, HTTP, HTTPS and RTSP ports, and two DNS servers, plus an
 * IsPassword flag. Each property simply reads or writes its backing field, with no parsing or
 * validation.
 */
namespace IP_Installer.Common
{
	public class DeviceOfflineInfo
	{
		#region private method

		/// <summary>
		/// All strings start as null, and ports are held as strings, so any parsing or range check
		/// is left to the code that reads them.
		/// </summary>
		private string modelname;
		private string currentip;
		private string newip;
		private string mac;
		private string serial;
		private string password;
		private string subnetmask;
		private string gateway;
		private string http;
		private string https;
		private string rtsp;
		private string dns1;
		private string dns2;
		/// <summary>
		/// Independent of password: setting Password doesn't change IsPassword, and setting
		/// IsPassword doesn't change Password.
		/// </summary>
		private bool isPassword;

		#endregion

		#region public method

		public string Modelname
		{
			get
			{
				return this.modelname;
			}
			set
			{
				this.modelname = value;
			}
		}

		/// <summary>
		/// The current and new addresses are stored side by side; nothing here moves Newip into
		/// Currentip.
		/// </summary>
		public string Currentip
		{
			get
			{
				return this.currentip;
			}
			set
			{
				this.currentip = value;
			}
		}

		public string Newip
		{
			get
			{
				return this.newip;
			}
			set
			{
				this.newip = value;
			}
		}

		public string Mac
		{
			get
			{
				return this.mac;
			}
			set
			{
				this.mac = value;
			}
		}

		public string Serial
		{
			get
			{
				return this.serial;
			}
			set
			{
				this.serial = value;
			}
		}

		public string Password
		{
			get
			{
				return this.password;
			}
			set
			{
				this.password = value;
			}
		}

		public string Subnetmask
		{
			get
			{
				return this.subnetmask;
			}
			set
			{
				this.subnetmask = value;
			}
		}

		public string Gateway
		{
			get
			{
				return this.gateway;
			}
			set
			{
				this.gateway = value;
			}
		}

		public string Http
		{
			get
			{
				return this.http;
			}
			set
			{
				this.http = value;
			}
		}

		public string Https
		{
			get
			{
				return this.https;
			}
			set
			{
				this.https = value;
			}
		}

		public string Rtsp
		{
			get
			{
				return this.rtsp;
			}
			set
			{
				this.rtsp = value;
			}
		}

		public string Dns1
		{
			get
			{
				return this.dns1;
			}
			set
			{
				this.dns1 = value;
			}
		}

		public string Dns2
		{
			get
			{
				return this.dns2;
			}
			set
			{
				this.dns2 = value;
			}
		}

		public bool IsPassword
		{
			get
			{
				return this.isPassword;
			}
			set
			{
				this.isPassword = value;
			}
		}
		#endregion
	}
}
