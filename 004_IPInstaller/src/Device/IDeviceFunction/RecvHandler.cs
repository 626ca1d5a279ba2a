namespace IP_Installer.Device.IDeviceFunction
{
    /// <summary>
    /// The UDP installer protocol as the protocol classes read replies.
    /// </summary>
    public static class RecvHandler
    {
        /// <summary>
        /// Packet modes (byte 0): a new address request (2) and its answers, accepted (3 static,
        /// 15 DHCP) or refused (4), the auto-negotiation packets, and the initial password request
        /// (24) and its acknowledgement (25). Search is 6 (reply 12), the RSA key 8 (reply 13).
        /// </summary>
        public enum PKT_MODE
        {
            PKT_MODE_IP = 2,
            PKT_MODE_IP_ACK = 3,
            PKT_MODE_IP_NACK = 4,
            PKT_MODE_IP_NEW_ACK = 15,
            PKT_MODE_PAC_IP = 16,
            PKT_MODE_PAC_AUTONEGO_ACK = 17,
            PKT_MODE_PAC_AUTONEGO_NAK = 18,
            PKT_MODE_INIT_PW = 24,
            PKT_MODE_INIT_PW_ACK = 25,
        }
    }
}
