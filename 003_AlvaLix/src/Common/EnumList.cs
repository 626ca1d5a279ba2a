namespace AlvaLix.Common
{
    /// <summary>
    /// Enumerations shared by the device classes (brought in with `using static`).
    /// </summary>
    public static class EnumList
    {
        /// <summary>
        /// Result of starting a device request; the reply itself goes to the callback.
        /// </summary>
        public enum FuncResult
        {
            Success,
            Fail
        }

        /// <summary>
        /// Kind of device, read from the DeviceType line of the device information reply.
        /// </summary>
        public enum DeviceType
        {
            Unknown,
            NWC,
            NVR,
            DVR,
            Hybrid,
            Encoder,
            Decoder,
            IOBox,
            NWM,
            NWSM
        }
    }
}
