/*
 * Implements ISunapiSecuritySetting for devices without these security functions. Queries and
 * changes for 802.1X settings and certificates, CA certificates, user lists, SSL policy and SSL
 * certificates all return FunctionErrorCode.NoSupport immediately. No file named by a path
 * argument is opened and no callback is invoked. Install and delete calls can therefore be made in
 * any order and have no effect on the device.
 */
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public class NoSupportSecuritySetting : ISunapiSecuritySetting
    {
        public FunctionErrorCode GetAttributes802Dot1x(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode Get802Dot1x(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        /// <summary>
        /// OnlySetCertificateInUse and the certificate names are ignored, so neither a partial nor
        /// a full 802.1X update is applied.
        /// </summary>
        public FunctionErrorCode Set802Dot1x(RemoteDevice device, Data802Dot1x data, string interfaceName, string CaCertName, string ClientCertName, bool OnlySetCertificateInUse, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode Delete802Dot1xCertificate(RemoteDevice device, string certificate, string interfaceName, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode DeleteCACertificate(RemoteDevice device, string certName, string interfaceName, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        /// <summary>
        /// certFilePath is not checked for existence, so a missing file returns NoSupport rather
        /// than a file error.
        /// </summary>
        public FunctionErrorCode Install802Dot1xCertificate(RemoteDevice device, string certName, string certFilePath, string interfaceName, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode InstallCACertificate(RemoteDevice device, string certName, string certFilePath, string interfaceName, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode GetUsers(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        /// <summary>
        /// userData is not read; a null value is accepted and the user list on the device is left
        /// unchanged.
        /// </summary>
        public FunctionErrorCode SetUsers(RemoteDevice device, UsersData userData, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode SetSslPolicy(RemoteDevice device, string policy, string interfaceName, string certificateInUse, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode DeleteCertificateSsl(RemoteDevice device, string fileName, string interfaceName, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        /// <summary>
        /// Neither certFilePath nor keyFilePath is read, so a mismatched certificate and key pair
        /// cannot be detected here.
        /// </summary>
        public FunctionErrorCode InstallCertificateSsl(RemoteDevice device, string certName, string certFilePath, string keyFilePath, string interfaceName, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }
    }
}
