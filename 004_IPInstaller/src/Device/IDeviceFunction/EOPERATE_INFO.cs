namespace IP_Installer.Device.IDeviceFunction
{
    /// <summary>
    /// How a device's clock is set; the values are the sync_type numbers the device takes
    /// (0 NTP, 2 manual).
    /// </summary>
    public enum EOPERATE_INFO
    {
        OPERATE_NTP = 0,
        OPERATE_PC = 1,
        OPERATE_MANUAL = 2,
    }
}
