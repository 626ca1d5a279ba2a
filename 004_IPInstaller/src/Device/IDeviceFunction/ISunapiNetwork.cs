/*
 * Declares the network configuration calls for one device. They cover interface and DNS settings,
 * HTTP, HTTPS and RTSP ports, host name, UPnP, Bonjour, TLS version, CA certificate info, profile
 * session policy, and the initCgi status and password pair. Ports and DNS can each be written
 * through more than one call.
 */
using System;
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface ISunapiNetwork
    {
        FunctionErrorCode GetNetworkInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetHttpInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetCaCertificateInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetTlsVersion(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetTlsVersion(RemoteDevice device, TlsData data, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetAttributeVideoProfilePolicy(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        /// <summary>
        /// The bool bSet is the only value passed, and no profile or channel number is given.
        /// </summary>
        FunctionErrorCode SetProfileSessionPolicy(RemoteDevice device, bool bSet, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetProfileSessionPolicy(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        /// <summary>
        /// This overlaps with SetPorts for the RTSP port and with SetDNS for DNS servers. The call
        /// a caller picks decides which other values travel with the change.
        /// </summary>
        FunctionErrorCode SetNetworkInfo(RemoteDevice device, int rtspPort, string dns1, string dns2, bool isDnsDhcp, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetHostName(RemoteDevice device, String hostname, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetHttpsPort(RemoteDevice device, int port, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetPorts(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        /// <summary>
        /// The three int ports come in the order http, https, rtsp. Swapping two still compiles, so
        /// keep the argument order exact.
        /// </summary>
        FunctionErrorCode SetPorts(RemoteDevice device, int http, int https, int rtsp, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetUPnP(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetUPnP(RemoteDevice device, bool isON, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetBonjour(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetBonjour(RemoteDevice device, bool isON, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        /// <summary>
        /// SetNetworkInterface and SetDNS take the same NetworkInfo type, so one object can feed
        /// both calls. Which of its fields each call reads is up to the implementation.
        /// </summary>
        FunctionErrorCode SetNetworkInterface(RemoteDevice remoteDevice, NetworkInfo networkInfo, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetDNS(RemoteDevice remoteDevice, NetworkInfo networkInfo, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetDNS(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        /// <summary>
        /// SetinitCgiPW, below, is paired with this status query and takes the password as a plain
        /// string.
        /// </summary>
        FunctionErrorCode GetinitCgiStatus(RemoteDevice remoteDevice, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetinitCgiPW(RemoteDevice remoteDevice, string password, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
