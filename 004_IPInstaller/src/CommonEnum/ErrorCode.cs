namespace IP_Installer.CommonEnum
{
    /// <summary>
    /// Result and progress codes. ERR_NULL is a device lookup without error. The certificate
    /// screens report their run to CertificateManagementForm with the rest: a start (HTTPS 0/1,
    /// 802.1x 2/3), the end of a run (400), a run stopped by the user (401) and a run that could
    /// not start (402). The IP screen reports each device as SUCCESS or FAILED.
    /// </summary>
    public enum ErrorCode
    {
        ERR_NULL = 0,
        HTTPS_SSL_REQ_SAVE = 0,
        HTTPS_SSL_SET_CA = 1,
        CAM_REQ_SAVE = 2,
        CAM_SET_CA = 3,
        SUCCESS = 400,
        HTTPS_SSL_REQ_FAILED = 401,
        IEEE802_REQ_FAILED = 401,
        HTTPS_SSL_RES_FAILED = 402,
        IEEE802_RES_FAILED = 402,
        FAILED = -1,
    }
}
