namespace IP_Installer.Properties
{
    /// <summary>
    /// Strongly typed access to the images in Resources.resx (blank placeholders).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("IP_Installer.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        private static global::System.Drawing.Bitmap GetBitmap(string name) => (global::System.Drawing.Bitmap)ResourceManager.GetObject(name, Culture);

        internal static global::System.Drawing.Bitmap CheckboxEmpty => GetBitmap("CheckboxEmpty");
        internal static global::System.Drawing.Bitmap CheckboxFull => GetBitmap("CheckboxFull");
        internal static global::System.Drawing.Bitmap CheckboxHalf => GetBitmap("CheckboxHalf");
        internal static global::System.Drawing.Bitmap Refresh => GetBitmap("Refresh");
        internal static global::System.Drawing.Bitmap icon_add_device => GetBitmap("icon_add_device");
        internal static global::System.Drawing.Bitmap icon_add_device_dim => GetBitmap("icon_add_device_dim");
        internal static global::System.Drawing.Bitmap icon_add_device_over => GetBitmap("icon_add_device_over");
        internal static global::System.Drawing.Bitmap icon_add_device_press => GetBitmap("icon_add_device_press");
        internal static global::System.Drawing.Bitmap icon_config => GetBitmap("icon_config");
        internal static global::System.Drawing.Bitmap icon_config_dim => GetBitmap("icon_config_dim");
        internal static global::System.Drawing.Bitmap icon_config_over => GetBitmap("icon_config_over");
        internal static global::System.Drawing.Bitmap icon_config_press => GetBitmap("icon_config_press");
        internal static global::System.Drawing.Bitmap icon_fw => GetBitmap("icon_fw");
        internal static global::System.Drawing.Bitmap icon_fw_dim => GetBitmap("icon_fw_dim");
        internal static global::System.Drawing.Bitmap icon_fw_over => GetBitmap("icon_fw_over");
        internal static global::System.Drawing.Bitmap icon_fw_press => GetBitmap("icon_fw_press");
        internal static global::System.Drawing.Bitmap icon_ip => GetBitmap("icon_ip");
        internal static global::System.Drawing.Bitmap icon_ip_dim => GetBitmap("icon_ip_dim");
        internal static global::System.Drawing.Bitmap icon_ip_over => GetBitmap("icon_ip_over");
        internal static global::System.Drawing.Bitmap icon_ip_press => GetBitmap("icon_ip_press");
        internal static global::System.Drawing.Bitmap icon_login => GetBitmap("icon_login");
        internal static global::System.Drawing.Bitmap icon_login_dim => GetBitmap("icon_login_dim");
        internal static global::System.Drawing.Bitmap icon_login_over => GetBitmap("icon_login_over");
        internal static global::System.Drawing.Bitmap icon_login_press => GetBitmap("icon_login_press");
        internal static global::System.Drawing.Bitmap icon_refresh_dim => GetBitmap("icon_refresh_dim");
        internal static global::System.Drawing.Bitmap icon_report => GetBitmap("icon_report");
        internal static global::System.Drawing.Bitmap icon_report_dim => GetBitmap("icon_report_dim");
        internal static global::System.Drawing.Bitmap icon_report_over => GetBitmap("icon_report_over");
        internal static global::System.Drawing.Bitmap icon_report_press => GetBitmap("icon_report_press");
        internal static global::System.Drawing.Bitmap icon_search => GetBitmap("icon_search");
        internal static global::System.Drawing.Bitmap icon_search_over => GetBitmap("icon_search_over");
        internal static global::System.Drawing.Bitmap icon_search_press => GetBitmap("icon_search_press");
        internal static global::System.Drawing.Bitmap OK => GetBitmap("OK");
        internal static global::System.Drawing.Bitmap NG => GetBitmap("NG");
        internal static global::System.Drawing.Bitmap Error => GetBitmap("Error");
        internal static global::System.Drawing.Bitmap Ready => GetBitmap("Ready");
        internal static global::System.Drawing.Icon dalbeRex_installer_StatusOn => (global::System.Drawing.Icon)ResourceManager.GetObject("dalbeRex_installer_StatusOn", Culture);
        internal static global::System.Drawing.Icon dalbeRex_installer_StatusOff => (global::System.Drawing.Icon)ResourceManager.GetObject("dalbeRex_installer_StatusOff", Culture);
    }
}
