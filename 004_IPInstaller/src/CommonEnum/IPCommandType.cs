namespace IP_Installer.CommonEnum
{
    /// <summary>
    /// Modes (byte 0) of the UDP installer packets the IP screen sends and reads: the nonce request
    /// and its replies (the search reply with the extended fields, 12, also carries the nonce),
    /// and the acknowledgements of a new static or DHCP address (RecvHandler.PKT_MODE).
    /// </summary>
    public enum IPCommandType
    {
        ACK_SETIP_STATIC = 3,
        REQUEST_NONCE = 10,
        ACK_REQUESTED_NONCE = 11,
        ACK_INFORMATION = 12,
        ACK_SETIP_DHCP = 15,
    }
}
