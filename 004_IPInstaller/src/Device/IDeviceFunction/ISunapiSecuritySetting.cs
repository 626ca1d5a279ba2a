/*
 * Declares the certificate and account calls for a device. They read and write 802Dot1x settings,
 * install and delete 802Dot1x, CA and SSL certificates from file paths, set the SSL policy, and
 * read or write users. Every write and delete except SetUsers names a network interface by string.
 */
using System;
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface ISunapiSecuritySetting
    {
        
        FunctionErrorCode GetAttributes802Dot1x(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode Get802Dot1x(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        /// <summary>
        /// The three adjacent string parameters for interface, CA certificate and client
        /// certificate can be swapped without a compile error. OnlySetCertificateInUse is a
        /// separate flag passed alongside the Data802Dot1x.
        /// </summary>
        FunctionErrorCode Set802Dot1x(RemoteDevice device, Data802Dot1x data, string interfaceName, string CaCertName, string ClientCertName, bool OnlySetCertificateInUse, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode Delete802Dot1xCertificate(RemoteDevice device, String certificate, string interfaceName, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode DeleteCACertificate(RemoteDevice device, String certName, string interfaceName, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode Install802Dot1xCertificate(RemoteDevice device, string certName, string certFilePath, string interfaceName, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode InstallCACertificate(RemoteDevice device, string certName, string certFilePath, string interfaceName, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetSslPolicy(RemoteDevice device, String policy, string interfaceName, string certificateInUse, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode DeleteCertificateSsl(RemoteDevice device, string fileName, string interfaceName, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        /// <summary>
        /// This takes separate certificate and key file paths, while the CA and 802Dot1x installs
        /// take only a certificate path.
        /// </summary>
        FunctionErrorCode InstallCertificateSsl(RemoteDevice device, string certName, string certFilePath, string keyFilePath, string interfaceName, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetUsers(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetUsers(RemoteDevice device, UsersData userData, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
