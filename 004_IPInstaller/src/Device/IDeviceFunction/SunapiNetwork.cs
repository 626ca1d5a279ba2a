/*
 * Reads and changes a remote device's network, port, DNS, RTSP, TLS, certificate, UPnP, Bonjour
 * and initial-password settings through HTTP CGI requests. Each public Get/Set method stores the
 * target device and callback in fields, starts an asynchronous request, and registers a 25-second
 * thread-pool wait whose Timeout handler reports "Timeout NotConnect". The matching Response
 * handler parses the reply, which is usually CRLF-separated "Key=Value" lines and XML for the
 * attributes query, writes the values into the device object, and reports a status string through
 * the callback. Several handlers start the next request themselves: interface or ports view leads
 * to DNS and then RTSP, and a DNS set leads to an RTSP port set, then DNS and RTSP reads. A 301 or
 * 302 reply is re-requested at its redirect location with the same handler. Handlers read _device
 * and _callback only when they run, so a new call on the same instance redirects every pending
 * handler to the new device and callback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;

using IP_Installer.Common;
using IP_Installer.CommonEnum;
using static IP_Installer.Common.DataDefine;

namespace IP_Installer.Device.IDeviceFunction
{
    /// <summary>
    /// One instance holds the device and callback of its latest call. The Response methods are
    /// public so they can serve as AsyncCallback targets, and each one reads that shared state when
    /// its reply arrives rather than receiving it through the async result.
    /// </summary>
    class SunapiNetwork : ISunapiNetwork
    {
        /// <summary>
        /// The device set by the most recent public call. Every Response handler, redirect
        /// re-request and chained follow-up request reads and updates this object, including
        /// Network, NetworkAttributes, Security and the password fields.
        /// </summary>
        private RemoteDevice _device = null;
        /// <summary>
        /// Receives (device, status text, tag) when a request chain ends or fails. The status is
        /// "Success", "Fail", "Enabled", "Disabled", "Timeout NotConnect", an HTTP status name, a
        /// StateCheck/StateChange result or collected "NG" text. The tag is null except for
        /// "getDns", "getRtsp", "setDns" and "setRtsp".
        /// </summary>
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback = null;
        /// <summary>
        /// The RTSP port saved by SetNetworkInfo. ResponseSetDns sends it through SetRtspPort only
        /// after the device accepts the DNS change, so it has to outlive the first request.
        /// </summary>
        private int _rtspPort = 0;
        
        #region GetFunction

        /// <summary>
        /// Gets network info.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="callback">The callback.</param>
        /// <returns></returns>
        public FunctionErrorCode GetNetworkInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode bResult = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;

            // Starts the read chain interface → DNS → RTSP. ResponseGetNetworkInterface rebuilds
            // the interface table and calls GetDNS, ResponseGetNetworkDns calls
            // GetProfileSessionPolicy, and ResponseGetNetworkRtsp ends the chain with tag
            // "getRtsp".
            SunapiWebRequest webRequest = new SunapiWebRequest(device, "/stw-cgi/network.cgi?msubmenu=interface&action=view");
            try
            {
                // BeginGetResponse returns the pending async result. Its wait handle is watched
                // for 25000 ms, executed once, with Timeout as the callback. If the handle signals
                // in time, Timeout gets timedOut false and does nothing. Otherwise it reports a
                // timeout. A Success return here means only that the request was started; the
                // outcome arrives later through _callback.
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseGetNetworkInterface)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                bResult = FunctionErrorCode.LoginFail;
                return bResult;
            }
            return bResult;
        }

        /// <summary>
        /// Gets HTTP info.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="callback">The callback.</param>
        /// <returns></returns>
        public FunctionErrorCode GetHttpInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode bResult = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;

            // The SSL view reply fills Security.SSL and the client certificate list, and sets
            // Network.IsHttp and IsHttps from the Policy value, all in ResponseAttributeSSLPolicy.
            SunapiWebRequest webRequest = new SunapiWebRequest(device, "/stw-cgi/security.cgi?msubmenu=ssl&action=view");
            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseAttributeSSLPolicy)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                bResult = FunctionErrorCode.LoginFail;
                return bResult;
            }
            return bResult;
        }

        /// <summary>
        /// Gets the ca certificate information.
        /// </summary>
        /// <param name="device">Remote to Be Inquired</param>
        /// <param name="callback">Callback on Completion</param>
        /// <returns></returns>
        public FunctionErrorCode GetCaCertificateInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode bResult = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;

            // Fills Security.SSL.CACertificateList in ResponseAttributeSSLCaCertificate. If the
            // device answers with an "NG" line, the callback gets the device's failure text
            // instead of a status word.
            SunapiWebRequest webRequest = new SunapiWebRequest(device, "/stw-cgi/security.cgi?msubmenu=cacertificate&action=view");
            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseAttributeSSLCaCertificate)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                bResult = FunctionErrorCode.LoginFail;
                return bResult;
            }
            return bResult;
        }

        /// <summary>
        /// Get Tls Version
        /// </summary>
        /// <param name="device"></param>
        /// <param name="callback"></param>
        /// <returns></returns>
        public FunctionErrorCode GetTlsVersion(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode bResult = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;

            // ResponseGetTlsVersion rebuilds Network.TLS, with its version objects, cipher-mode
            // lists and CipherMode, and Network.TlsVersion. SetTlsVersion depends on that data.
            SunapiWebRequest webRequest = new SunapiWebRequest(device, "/stw-cgi/security.cgi?msubmenu=tlsversion&action=view");
            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseGetTlsVersion)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                bResult = FunctionErrorCode.LoginFail;
                return bResult;
            }
            return bResult;
        }

        #endregion GetFunction

        #region SetFunction        

        /// <summary>
        /// Set Tls Version
        /// </summary>
        /// <param name="device"></param>
        /// <param name="tlsData"></param>
        /// <param name="callback"></param>
        /// <returns></returns>
        public FunctionErrorCode SetTlsVersion(RemoteDevice device, TlsData tlsData, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode bResult = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;

            // When tlsData is null, no request is sent, Success is returned, and the callback is
            // never invoked.
            if (tlsData != null)
            {
                // Example: CipherMode "Secure" with versions TLSv1_2 enabled and TLSv1_0 disabled,
                // both known to the device, gives
                // "...action=set&CipherMode=Secure&Version.TLSv1_2.Enable=True&Version.TLSv1_0.Enable=False".
                var reqUrl = "/stw-cgi/security.cgi?msubmenu=tlsversion&action=set&CipherMode=" + tlsData.CipherMode;

                foreach (var item in tlsData.TLSVersion)
                {
                    // A version is sent only if getTlsVerseion finds it in Network.TLS, which
                    // ResponseGetTlsVersion fills. Without a prior GetTlsVersion, only CipherMode
                    // is sent.
                    if (device.Network.TLS.getTlsVerseion(item.VersionName) != null)
                    { 
                        string value = item.Enable ? "True" : "False";
                        string param = "&Version."+item.VersionName+".Enable="+value;
                        reqUrl += param;
                    }
                }

                SunapiWebRequest webRequest = new SunapiWebRequest(device, reqUrl);
                try
                {
                    ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseSetTlsVersion)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                }
                catch (WebException)
                {
                    bResult = FunctionErrorCode.LoginFail;
                    return bResult;
                }
            }

            return bResult;
        }

        /// <summary>
        /// Gets The Ports.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="callback">The callback.</param>
        /// <returns></returns>
        public FunctionErrorCode GetPorts(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode bResult = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;

            // ResponseGetPorts stores HTTP, HTTPS and RTSP ports and then calls GetDNS, so this
            // call also runs the DNS → RTSP reads. The final callback comes from
            // ResponseGetNetworkRtsp with tag "getRtsp".
            SunapiWebRequest webRequest = new SunapiWebRequest(device, "/stw-cgi/network.cgi?msubmenu=portconf&action=view");
            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseGetPorts)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                bResult = FunctionErrorCode.LoginFail;
                return bResult;
            }
            return bResult;
        }

        /// <summary>
        /// Sets the network information.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="port">The port.</param>
        /// <param name="dns1">The DNS1.</param>
        /// <param name="dns2">The DNS2.</param>
        /// <param name="isDnsDhcp">if set to <c>true</c> [is DNS DHCP].</param>
        /// <param name="callback">The callback.</param>
        /// <returns></returns>
        public FunctionErrorCode SetNetworkInfo(RemoteDevice device, int port, string dns1, string dns2, bool isDnsDhcp, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode bResult = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;
            _rtspPort = port;            

            // NetworkAttributes.Dns.IsType becomes true only when a DNS view reply held a "Type="
            // line. Asking for DHCP DNS on a device that never reported one skips the DNS request
            // and goes straight to the RTSP port set.
            if (isDnsDhcp && !device.NetworkAttributes.Dns.IsType)
            {
                SetRtspPort(_device, _rtspPort, _callback);
            }
            else
            {
                // The literal "..." is sent as an empty value, so an all-blank dotted address
                // clears that DNS entry on the device.
                if (dns1.Equals("..."))
                {
                    dns1 = "";
                }

                if (dns2.Equals("..."))
                {
                    dns2 = "";
                }

                string reqUrl;

                if (isDnsDhcp)
                {
                    reqUrl = "/stw-cgi/network.cgi?msubmenu=dns&action=set&Type=DHCP";
                }
                else
                {
                    reqUrl = "/stw-cgi/network.cgi?msubmenu=dns&action=set&PrimaryDNS=" + dns1 + "&SecondaryDNS=" + dns2;

                    if (device.NetworkAttributes.Dns.IsType)
                    {
                        reqUrl += "&Type=Manual";
                    }
                }

                SunapiWebRequest webRequest = new SunapiWebRequest(device, reqUrl);
                try
                {
                    // On an exact "OK" body, ResponseSetDns calls SetRtspPort with _rtspPort.
                    // ResponseSetRtspPort then calls GetDNS, which leads to
                    // GetProfileSessionPolicy, so a full success ends with tag "getRtsp". A
                    // non-"OK" body ends with "Fail" and tag "setDns".
                    ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseSetDns)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                }
                catch (WebException)
                {
                    bResult = FunctionErrorCode.LoginFail;
                    return bResult;
                }
            }


            // In the direct RTSP branch, the SetRtspPort result is not passed on; Success is
            // returned for both branches unless the DNS request itself throws a WebException.
            return bResult;
        }

        /// <summary>
        /// Sets the RTSP port.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="port">The port.</param>
        /// <param name="callback">The callback.</param>
        /// <returns></returns>
        private FunctionErrorCode SetRtspPort(RemoteDevice device, int port, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode bResult = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;

            // Private step in the SetNetworkInfo chain. It also runs after a successful DNS set.
            // On "OK", ResponseSetRtspPort rereads DNS and RTSP instead of reporting straight
            // away.
            SunapiWebRequest webRequest = new SunapiWebRequest(device, "/stw-cgi/network.cgi?msubmenu=rtsp&action=set&Port=" + port);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseSetRtspPort)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                bResult = FunctionErrorCode.LoginFail;
                return bResult;
            }
            return bResult;
        }

        /// <summary>
        /// Sets the HTTPS port.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="port">The port.</param>
        /// <param name="callback">The callback.</param>
        /// <returns></returns>
        public FunctionErrorCode SetHttpsPort(RemoteDevice device, int port, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode bResult = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;

            // ResponseSetHttpsPort reports the StateChange result for Success on an exact "OK"
            // body and "Fail" otherwise, with a null tag. Nothing is reread afterwards.
            SunapiWebRequest webRequest = new SunapiWebRequest(device, "/stw-cgi/network.cgi?msubmenu=https&action=set&Port=" + port);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseSetHttpsPort)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                bResult = FunctionErrorCode.LoginFail;
                return bResult;
            }
            return bResult;
        }

        /// <summary>
        /// Sets the ports.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="http">The HTTP.</param>
        /// <param name="https">The HTTPS.</param>
        /// <param name="rtsp">The RTSP.</param>
        /// <param name="callback">The callback.</param>
        /// <returns></returns>
        public FunctionErrorCode SetPorts(RemoteDevice device, int http, int https, int rtsp, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode bResult = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;
            string reqPorts = "";

            // Only ports that differ from the values cached by ResponseGetPorts are sent. Example:
            // cached 80/443/554 and arguments 8080/443/554 give "&HTTPPort=8080". When nothing
            // differs, the request goes out with action=set and no port parameters.
            if (_device.Network.Http != http)
            {
                reqPorts = reqPorts + "&HTTPPort=" + http;
            }

            if (_device.Network.Https != https)
            {
                reqPorts = reqPorts + "&HTTPSPort=" + https;
            }

            if (_device.Network.Rtsp != rtsp)
            {
                reqPorts = reqPorts + "&RTSPPort=" + rtsp;
            }

            SunapiWebRequest webRequest = new SunapiWebRequest(device, "/stw-cgi/network.cgi?msubmenu=portconf&action=set" + reqPorts);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseSetPorts)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                bResult = FunctionErrorCode.LoginFail;
                return bResult;
            }
            return bResult;
        }

        /// <summary>
        /// Sets the network interface.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="networkInfo">The networkInfo.</param>
        /// <param name="callback">The callback.</param>
        /// <returns></returns>
        public FunctionErrorCode SetNetworkInterface(RemoteDevice device, NetworkInfo networkInfo, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode bResult = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;
            string reqPorts = "";

            // A field is sent only when it differs from the cached value, is not empty, and is not
            // the "..." placeholder. HostName skips the "..." test. Example: the IPv4 address
            // changes and the other fields stay the same, so only "&IPv4Address=<new>" is
            // appended.
            if (_device.Network.IPAddress != networkInfo.IPv4Address && !string.IsNullOrEmpty(networkInfo.IPv4Address) && !networkInfo.IPv4Address.Equals("..."))
            {
                reqPorts = reqPorts + "&IPv4Address=" + networkInfo.IPv4Address;
            }

            if (_device.Network.Gateway != networkInfo.IPv4Gateway && !string.IsNullOrEmpty(networkInfo.IPv4Gateway) && !networkInfo.IPv4Gateway.Equals("..."))
            {
                reqPorts = reqPorts + "&IPv4Gateway=" + networkInfo.IPv4Gateway;
            }

            if (_device.Network.SubnetMask != networkInfo.IPv4SubnetMask && !string.IsNullOrEmpty(networkInfo.IPv4SubnetMask) && !networkInfo.IPv4SubnetMask.Equals("..."))
            {
                reqPorts = reqPorts + "&IPv4SubnetMask=" + networkInfo.IPv4SubnetMask;
            }

            if (_device.Network.HostName != networkInfo.HostName && !string.IsNullOrEmpty(networkInfo.HostName))
            {
                reqPorts = reqPorts + "&HostName=" + networkInfo.HostName;
            }

            SunapiWebRequest webRequest = new SunapiWebRequest(device, "/stw-cgi/network.cgi?msubmenu=interface&action=set" + reqPorts);
            try
            {
                // Shares ResponseSetPorts with SetPorts and SetDNS, so the callback gets a literal
                // "Success" or "Fail" with a null tag and no reread follows.
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseSetPorts)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                bResult = FunctionErrorCode.LoginFail;
                return bResult;
            }
            return bResult;
        }

        /// <summary>
        /// Sets the dns.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="networkInfo">The networkInfo.</param>
        /// <param name="callback">The callback.</param>
        /// <returns></returns>
        public FunctionErrorCode SetDNS(RemoteDevice device, NetworkInfo networkInfo, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode bResult = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;

            string reqPorts = "";

            // A DnsType of exactly "DHCP" sends only "&Type=DHCP" and ignores Dns1 and Dns2. Any
            // other type sends just the non-empty values that differ from Network.Dns1, Dns2 and
            // DnsType.
            if (!string.IsNullOrEmpty(networkInfo.DnsType) && networkInfo.DnsType.Equals("DHCP"))
            {
                reqPorts = reqPorts + "&Type=" + networkInfo.DnsType;
            }
            else
            {
                if(!string.IsNullOrEmpty(networkInfo.Dns1) && _device.Network.Dns1 != networkInfo.Dns1)
                {
                    reqPorts = reqPorts + "&PrimaryDNS=" + networkInfo.Dns1;
                }

                if(!string.IsNullOrEmpty(networkInfo.Dns2) && _device.Network.Dns2 != networkInfo.Dns2)
                {
                    reqPorts = reqPorts + "&SecondaryDNS=" + networkInfo.Dns2;
                }

                if (!string.IsNullOrEmpty(networkInfo.DnsType) && _device.Network.DnsType != networkInfo.DnsType)
                {
                    reqPorts = reqPorts + "&Type=" + networkInfo.DnsType;
                }
            }           

            SunapiWebRequest webRequest = new SunapiWebRequest(device, "/stw-cgi/network.cgi?msubmenu=dns&action=set" + reqPorts);
            try
            {
                // The reply is judged by ResponseSetPorts, so success is an exact "OK" body.
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseSetPorts)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                bResult = FunctionErrorCode.LoginFail;
                return bResult;
            }

            return bResult;
        }

        /// <summary>
        /// Sets the host name.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="hostname">The hostname.</param>
        /// <param name="callback">The callback.</param>
        /// <returns></returns>
        public FunctionErrorCode SetHostName(RemoteDevice device, string hostname, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode bResult = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;

            // The host name goes into the query string as is, with no escaping here.
            // ResponseSetHostName answers with the StateChange result or "Fail".
            SunapiWebRequest webRequest = new SunapiWebRequest(device, "/stw-cgi/network.cgi?msubmenu=interface&action=set&HostName=" + hostname);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseSetHostName)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                bResult = FunctionErrorCode.LoginFail;
                return bResult;
            }
            return bResult;
        }

        /// <summary>
        /// Gets the DNS.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="callback">The callback.</param>
        /// <returns></returns>
        public FunctionErrorCode GetDNS(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode bResult = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;

            // Also called from ResponseGetNetworkInterface, ResponseGetPorts and
            // ResponseSetRtspPort as the middle step of their chains. Each of those calls passes
            // the current _device and _callback back in.
            SunapiWebRequest webRequest = new SunapiWebRequest(device, "/stw-cgi/network.cgi?msubmenu=dns&action=view");
            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseGetNetworkDns)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                bResult = FunctionErrorCode.LoginFail;
                return bResult;
            }
            return bResult;
        }

        /// <summary>
        /// Gets the RTSP settings including the profile session policy.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="callback">The callback.</param>
        /// <returns></returns>
        public FunctionErrorCode GetProfileSessionPolicy(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode bResult = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;

            // The RTSP view reply supplies Network.Rtsp and ProfileSessionPolicy. As the last step
            // of the read chains, its handler always reports with tag "getRtsp" unless the request
            // fails.
            SunapiWebRequest webRequest = new SunapiWebRequest(device, "/stw-cgi/network.cgi?msubmenu=rtsp&action=view");
            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseGetNetworkRtsp)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                bResult = FunctionErrorCode.LoginFail;
                return bResult;
            }
            return bResult;
        }

        /// <summary>
        /// Gets the RTSP attributes to check the profile session policy support.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="callback">The callback.</param>
        /// <returns></returns>
        public FunctionErrorCode GetAttributeVideoProfilePolicy(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode bResult = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;

            // Asks the attributes tree for the RTSP parameters as XML. The callback gets "Success"
            // only if ProfileSessionPolicy is marked with response="true", and "Fail" otherwise.
            SunapiWebRequest webRequest = new SunapiWebRequest(device, "/stw-cgi/attributes.cgi/network/rtsp");
            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseAttributeVideoProfilePolicy)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                bResult = FunctionErrorCode.LoginFail;
                return bResult;
            }
            return bResult;
        }

        /// <summary>
        /// Sets the profile session policy.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="bSet">if set to <c>true</c> Continue, otherwise Disconnect.</param>
        /// <param name="callback">The callback.</param>
        /// <returns></returns>
        public FunctionErrorCode SetProfileSessionPolicy(RemoteDevice device, bool bSet, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode bResult = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;

            string policy;
            // true maps to "Continue" and false to "Disconnect"; these are the only two values
            // this method can send.
            if (bSet)
            {
                policy = "Continue";
            }
            else
            {
                policy = "Disconnect";
            }

            SunapiWebRequest webRequest = new SunapiWebRequest(device, "/stw-cgi/network.cgi?msubmenu=rtsp&action=set&ProfileSessionPolicy=" + policy);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseSetVideoProfilePolicy)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                bResult = FunctionErrorCode.LoginFail;
                return bResult;
            }
            return bResult;
        }

        /// <summary>
        /// Gets the password initialization status.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="callback">The callback.</param>
        /// <returns></returns>
        public FunctionErrorCode GetinitCgiStatus(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode bResult = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;

            // Uses NoDigestBeginGetResponse, as does the redirect path in ResponseGetData. The
            // reply fills MaxChannel, IsNoPassword and PasswordRsaKey, so this call has to come
            // before SetinitCgiPW.
            SunapiWebRequest webRequest = new SunapiWebRequest(device, "/init-cgi/pw_init.cgi?msubmenu=statuscheck&action=view");
            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequest.NoDigestBeginGetResponse(new AsyncCallback(ResponseGetData)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                bResult = FunctionErrorCode.LoginFail;
                return bResult;
            }
            return bResult;
        }

        /// <summary>
        /// Sets the initial password, encrypted with the device public key.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="password">The password.</param>
        /// <param name="callback">The callback.</param>
        /// <returns></returns>
        public FunctionErrorCode SetinitCgiPW(RemoteDevice device, string password, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode bResult = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;

            Encription encription = new Encription("");
            // Encrypts with the public key stored by ResponseGetData. The UTF-8 bytes of the
            // encrypted text become the request body.
            string encryptedPassword = encription.EncryptPW(password, device.PasswordRsaKey);
            byte[] passwordBytes = Encoding.UTF8.GetBytes(encryptedPassword);

            // The body length is passed to the constructor before SetRequestStream writes the
            // single byte block. The query flag IsPasswordEncrypted=True tells the device the body
            // is encrypted.
            SunapiWebRequest webRequest = new SunapiWebRequest(device, "/init-cgi/pw_init.cgi?msubmenu=setinitpassword&action=set&IsPasswordEncrypted=True", passwordBytes.Length, false);
            webRequest.SetRequestStream(new byte[][] { passwordBytes });
            try
            {
                // ResponseInitialPW treats any body containing "OK" as Success.
                ThreadPool.RegisterWaitForSingleObject(webRequest.NoDigestBeginGetResponse(new AsyncCallback(ResponseInitialPW)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                bResult = FunctionErrorCode.LoginFail;
                return bResult;
            }
            return bResult;
        }

        #endregion SetFunction

        #region Sunapi Response

        /// <summary>
        /// Responses the get network interface.
        /// </summary>
        /// <param name="result">The result.</param>
        public async void ResponseGetNetworkInterface(IAsyncResult result)
        {
            FunctionErrorCode bResult = FunctionErrorCode.Success;

            string rCode = "";
            try
            {
                // WebResponse를 받아옴
                HttpWebResponse webResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                // request redirect page(301→200)
                if (webResponse.StatusCode == HttpStatusCode.MovedPermanently || webResponse.StatusCode == HttpStatusCode.Found)
                {
                    // On a 301 or 302, the handler issues a new request to the location from
                    // GetRedirectLocation and routes it back to itself, with its own 25000 ms
                    // timeout. An empty location ends the handler silently, with no callback.
                    string strnextUrl = GetRedirectLocation(webResponse);
                    webResponse.Close();
                    if (strnextUrl.Equals(""))
                    {
                        return;
                    }
                        
                    SunapiWebRequest webRequest = new SunapiWebRequest(_device, strnextUrl, true);
                    ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseGetNetworkInterface)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }

                // Splits the body on CRLF. Each handler then takes a value as the text after the
                // key's length, so every key must start its line.
                string[] responseStreams = Regex.Split(new StreamReader(webResponse.GetResponseStream()).ReadToEnd(), "\r\n");

                // Set on any reply that reaches parsing, before any line is checked.
                _device.IsSupportIpInstall = true;

                // The interface table is rebuilt from scratch on every read, so interfaces the
                // device no longer reports disappear.
                _device.Network.InterfaceNetwork.Clear();

                string interfaceName = "";
                InterfaceNetwork interfaceNetwork = new InterfaceNetwork();

                // Each line passes through two separate if-chains. The first holds device-wide
                // fields and the second per-interface fields. An "IPv4Gateway=" line therefore
                // sets both Network.Gateway and the current interface's IPv4Gateway.
                foreach (var responseStream in responseStreams)
                {
                    if (responseStream.Contains("IPv4Type="))
                    {
                        _device.Network.IPv4Type = responseStream.Substring("IPv4Type=".Length);
                        if (_device.Network.IPv4Type.Equals("Manual"))
                        {
                            _device.NetworkMode = DeviceNetworkMode.Static;
                        }
                        else if (_device.Network.IPv4Type.Equals("DHCP"))
                        {
                            _device.NetworkMode = DeviceNetworkMode.DHCP;
                        }
                        else if(_device.Network.IPv4Type.Equals("PPPoE"))
                        {
                            _device.NetworkMode = DeviceNetworkMode.Pppoe;
                        }
                    }
                    else if (responseStream.Contains("IPv4Gateway="))
                    {
                        _device.Network.Gateway = responseStream.Substring("IPv4Gateway=".Length);
                    }
                    else if (responseStream.Contains("IPv4PrefixLength="))
                    {
                        string prefix = responseStream.Substring("IPv4PrefixLength=".Length);
                        // The prefix text, for example "24", goes through ConvertSubnetToPrefix,
                        // and the result is stored as Network.SubnetMask.
                        _device.Network.SubnetMask = ConvertSubnetToPrefix(prefix);
                    }
                    else if (responseStream.Contains("HostName="))
                    {
                        _device.Network.HostName = responseStream.Substring("HostName=".Length);
                    }

                    if (responseStream.Contains("InterfaceName="))
                    {
                        // An "InterfaceName=" line closes the block before it. Example: eth0, its
                        // fields, then "InterfaceName=eth1" stores eth0 and starts a new object
                        // for eth1. The first name line has nothing before it, and a name already
                        // in the table keeps its entry.
                        if(!string.IsNullOrEmpty(interfaceName) && !_device.Network.InterfaceNetwork.ContainsKey(interfaceName))
                        {
                            _device.Network.InterfaceNetwork.Add(interfaceName, interfaceNetwork);
                            interfaceNetwork = new InterfaceNetwork();
                        }
                            

                        interfaceName = responseStream.Substring("InterfaceName=".Length);
                        interfaceNetwork.InterfaceName = interfaceName;

                    }
                    else if (responseStream.Contains("MACAddress="))
                    {
                        // MAC addresses are upper-cased so stored values look the same whatever
                        // case the device uses.
                        interfaceNetwork.MACAddress = responseStream.Substring("MACAddress=".Length).ToUpper();
                    }
                    else if (responseStream.Contains("LinkStatus="))
                    {
                        interfaceNetwork.LinkStatus = responseStream.Substring("LinkStatus=".Length);
                    }
                    else if (responseStream.Contains("IPv4Address="))
                    {
                        interfaceNetwork.IPv4Address = responseStream.Substring("IPv4Address=".Length);
                    }
                    else if (responseStream.Contains("IPv4Gateway="))
                    {
                        interfaceNetwork.IPv4Gateway = responseStream.Substring("IPv4Gateway=".Length);
                    }
                    else if (responseStream.Contains("IPv4SubnetMask="))
                    {
                        interfaceNetwork.IPv4SubnetMask = responseStream.Substring("IPv4SubnetMask=".Length);
                    }
                }

                // Stores the last block, which no later name line closed. When the reply has no
                // InterfaceName line, the key is "" with an empty object. The empty catch drops
                // any exception from Add.
                if (!_device.Network.InterfaceNetwork.ContainsKey(interfaceName))
                {
                    try
                    {
                        _device.Network.InterfaceNetwork.Add(interfaceName, interfaceNetwork);                        
                    }
                    catch
                    {
                    }
                }

                webResponse.Close();
            }
            catch (WebException ex)
            {
                // A transport or HTTP error ends the chain. StateCheck turns the status into the
                // reported text, the tag is null, and no DNS request follows.
                Console.WriteLine($"[{_device.Network.IPAddress}] Interface exception :: {ex}");
                rCode = _device.StateCheck(ex.Status);
                _callback.Invoke(_device, rCode, null);
                return;
            }

            if (bResult.Equals(FunctionErrorCode.Success))
            {
                await Task.Delay(150);
                Console.WriteLine("[" + _device.Network.IPAddress + "] GetDnsInfo 요청");
                // Continues the chain with the same device and callback. No callback goes out from
                // this handler on success.
                GetDNS(_device, _callback);
            }
            else
            {
                rCode = "Fail";
                _callback.Invoke(_device, rCode, null);
            }
        }

        /// <summary>
        /// Responses the get network DNS.
        /// </summary>
        /// <param name="result">The result.</param>
        public void ResponseGetNetworkDns(IAsyncResult result)
        {
            FunctionErrorCode bResult = FunctionErrorCode.Success;
            string rCode = "";

            try
            {
                // WebResponse를 받아옴
                HttpWebResponse webResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                
                // request redirect page(301→200)
                if (webResponse.StatusCode == HttpStatusCode.MovedPermanently || webResponse.StatusCode == HttpStatusCode.Found)
                {
                    string strnextUrl = GetRedirectLocation(webResponse);
                    webResponse.Close();
                    if (strnextUrl.Equals(""))
                    {
                        return;
                    }
                        
                    SunapiWebRequest webRequest = new SunapiWebRequest(_device, strnextUrl, true);
                    ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseGetNetworkDns)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }
                
                string[] responseStreams = Regex.Split(new StreamReader(webResponse.GetResponseStream()).ReadToEnd(), "\r\n");

                foreach (var responseStream in responseStreams)
                {
                    if (responseStream.Contains("PrimaryDNS="))
                    {
                        // Each IsPrimaryDNS, IsSecondaryDNS and IsType flag records that the
                        // device reported that key. SetNetworkInfo later uses IsType to decide
                        // whether DNS Type can be sent.
                        _device.Network.Dns1 = responseStream.Substring("PrimaryDNS=".Length);
                        _device.NetworkAttributes.Dns.IsPrimaryDNS = true;
                    }
                    else if (responseStream.Contains("SecondaryDNS="))
                    {
                        _device.Network.Dns2 = responseStream.Substring("SecondaryDNS=".Length);
                        _device.NetworkAttributes.Dns.IsSecondaryDNS = true;
                    }
                    else if (responseStream.Contains("Type="))
                    {
                        _device.Network.DnsType = responseStream.Substring("Type=".Length);
                        _device.NetworkAttributes.Dns.IsType = true;
                    }
                }

                webResponse.Close();
            }
            catch (WebException ex)
            {
                Console.WriteLine($"[{_device.Network.IPAddress}] Dns exception :: {ex}");
                rCode = _device.StateCheck(ex.Status);
                // Errors in this step are tagged "getDns", so the caller can tell a DNS read
                // failure apart from an interface or RTSP failure.
                _callback.Invoke(_device, rCode, "getDns");
                return;
            }

            if (bResult.Equals(FunctionErrorCode.Success))
            {
                Console.WriteLine("[" + _device.Network.IPAddress + "] GetRtspInfo 요청");
                rCode = "Success";
                // Moves on to the RTSP read. The "Success" text set just above is not sent; the
                // callback comes later from ResponseGetNetworkRtsp.
                GetProfileSessionPolicy(_device, _callback);
            }
            else
            {
                rCode = "Fail";
                _callback.Invoke(_device, rCode, "getDns");
            }
        }

        /// <summary>
        /// Responses the get network RTSP.
        /// </summary>
        /// <param name="result">The result.</param>
        public void ResponseGetNetworkRtsp(IAsyncResult result)
        {
            FunctionErrorCode bResult = FunctionErrorCode.Success;

            string rCode = "";
            try
            {
                // WebResponse를 받아옴
                HttpWebResponse webResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                
                // request redirect page(301→200)
                if (webResponse.StatusCode == HttpStatusCode.MovedPermanently || webResponse.StatusCode == HttpStatusCode.Found)
                {
                    string strnextUrl = GetRedirectLocation(webResponse);
                    webResponse.Close();
                    if (strnextUrl.Equals(""))
                    {
                        return;
                    }
                        
                    SunapiWebRequest webRequest = new SunapiWebRequest(_device, strnextUrl, true);
                    ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseGetNetworkRtsp)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }
                
                string[] responseStreams = Regex.Split(new StreamReader(webResponse.GetResponseStream()).ReadToEnd(), "\r\n");

                foreach (var responseStream in responseStreams)
                {
                    // "MobilePort=" also contains "Port=". This empty branch keeps such lines out
                    // of the Port branch so the mobile port cannot overwrite Network.Rtsp.
                    if (responseStream.Contains("MobilePort="))
                    {

                    }
                    else if (responseStream.Contains("Port="))
                    {
                        // Convert.ToInt32 throws FormatException on text that is not an integer,
                        // and only WebException is caught here.
                        _device.Network.Rtsp = Convert.ToInt32(responseStream.Substring("Port=".Length));
                    }
                    else if (responseStream.Contains("ProfileSessionPolicy="))
                    {
                        _device.Network.ProfileSessionPolicy = responseStream.Substring("ProfileSessionPolicy=".Length);
                        // Parsing stops at ProfileSessionPolicy, so lines after it are ignored,
                        // including a "Port=" line placed later.
                        break;
                    }
                }
                webResponse.Close();
            }
            catch (WebException ex)
            {
                Console.WriteLine($"[{_device.Network.IPAddress}] Rtsp exception :: {ex}");
                rCode = _device.StateCheck(ex.Status);
                _callback.Invoke(_device, rCode, null);
                return;
            }

            if (bResult.Equals(FunctionErrorCode.Success))
                rCode = "Success";
            else
                rCode = "Fail";

            // The final callback of the interface, ports and RTSP-set chains, always tagged
            // "getRtsp".
            _callback.Invoke(_device, rCode, "getRtsp");
        }

        /// <summary>
        /// Responses the attribute policy.
        /// </summary>
        /// <param name="result">The result.</param>
        public void ResponseAttributeVideoProfilePolicy(IAsyncResult result)
        {
            FunctionErrorCode bResult = FunctionErrorCode.Success;

            string rCode = "";
            try
            {
                // WebResponse를 받아옴
                HttpWebResponse webResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                // XML 결과를 XDocument.Load를 사용하여 불러옴                
                
                // request redirect page(301→200)
                if (webResponse.StatusCode == HttpStatusCode.MovedPermanently || webResponse.StatusCode == HttpStatusCode.Found)
                {
                    string strnextUrl = GetRedirectLocation(webResponse);
                    webResponse.Close();
                    if (strnextUrl.Equals(""))
                    {
                        return;
                    }
                        
                    SunapiWebRequest webRequest = new SunapiWebRequest(_device, strnextUrl, true);
                    ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseAttributeVideoProfilePolicy)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }

                // Returns Success only for a ProfileSessionPolicy parameter whose "response"
                // attribute is "true". The absence of that parameter gives NotInitialize, and
                // parse errors give Fail. Anything but Success is reported as "Fail".
                bResult = ReadDataAttributeVideoProfilePolicy(webResponse);

                webResponse.Close();
            }
            catch (WebException ex)
            {
                rCode = _device.StateChange(ex.Status, "");
                _callback.Invoke(_device, rCode, null);
                return;
            }

            rCode = _device.StateChange(WebExceptionStatus.Success, "");

            if (bResult.Equals(FunctionErrorCode.Success))
            {
                rCode = "Success";
            }
            else
            {
                rCode = "Fail";
            }

            _callback.Invoke(_device, rCode, null);
        }

        /// <summary>
        /// Handles the ProfileSessionPolicy set request. The body is never read, so any reply that
        /// does not throw and is not a redirect is reported as "Success". Transport and HTTP errors
        /// go through StateChange.
        /// </summary>
        public void ResponseSetVideoProfilePolicy(IAsyncResult result)
        {
            FunctionErrorCode bResult = FunctionErrorCode.Success;

            string rCode = "";
            try
            {
                // WebResponse를 받아옴
                HttpWebResponse webResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                
                // request redirect page(301→200)
                if (webResponse.StatusCode == HttpStatusCode.MovedPermanently || webResponse.StatusCode == HttpStatusCode.Found)
                {
                    string strnextUrl = GetRedirectLocation(webResponse);
                    webResponse.Close();
                    if (strnextUrl.Equals(""))
                    {
                        return;
                    }
                        
                    SunapiWebRequest webRequest = new SunapiWebRequest(_device, strnextUrl, true);
                    ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseSetVideoProfilePolicy)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }
                
                webResponse.Close();
            }
            catch (WebException ex)
            {
                rCode = _device.StateChange(ex.Status, "");
                _callback.Invoke(_device, rCode, null);
                return;
            }

            rCode = _device.StateChange(WebExceptionStatus.Success, "");

            if (bResult.Equals(FunctionErrorCode.Success))
            {
                rCode = "Success";
            }
            else
            {
                rCode = "Fail";
            }

            _callback.Invoke(_device, rCode, null);
        }

        /// <summary>
        /// Reads the data attribute policy.
        /// </summary>
        /// <param name="httpWebResponse">The HTTP web response.</param>
        /// <returns></returns>
        private FunctionErrorCode ReadDataAttributeVideoProfilePolicy(HttpWebResponse httpWebResponse)
        {
            try
            {
                // The XML is loaded straight from the response stream, so the stream must not have
                // been read before this call.
                XDocument xresponse = XDocument.Load(httpWebResponse.GetResponseStream());

                var xParameter = xresponse.Descendants("parameter");
                foreach (var item in xParameter)
                {
                    // A parameter element without a name attribute makes Attribute return null,
                    // and .Value throws. The catch below turns that into Fail.
                    string name = item.Attribute("name").Value;

                    if (name.Equals("ProfileSessionPolicy"))
                    {
                        foreach (var attribute in item.Attributes())
                        {
                            if (attribute.Name.LocalName.Equals("response") && attribute.Value.Equals("true"))
                            {
                                return FunctionErrorCode.Success;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                return FunctionErrorCode.Fail;
            }
            return FunctionErrorCode.NotInitialize;
        }

        /// <summary>
        /// Responses the set DNS.
        /// </summary>
        /// <param name="result">The result.</param>
        public void ResponseSetDns(IAsyncResult result)
        {
            string rCode = "";
            try
            {
                // WebResponse를 받아옴
                HttpWebResponse webResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                
                // request redirect page(301→200)
                if (webResponse.StatusCode == HttpStatusCode.MovedPermanently || webResponse.StatusCode == HttpStatusCode.Found)
                {
                    string strnextUrl = GetRedirectLocation(webResponse);
                    webResponse.Close();
                    if (strnextUrl.Equals(""))
                    {
                        return;
                    }
                        
                    SunapiWebRequest webRequest = new SunapiWebRequest(_device, strnextUrl, true);
                    ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseSetDns)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }

                // Only a 200 reply is judged. Another status that neither throws nor redirects
                // closes the response without calling the callback.
                if (webResponse.StatusCode == HttpStatusCode.OK)
                {
                    StreamReader sr = new StreamReader(webResponse.GetResponseStream());

                    rCode = _device.StateChange(WebExceptionStatus.Success, "");

                    // The body must be exactly "OK", with no surrounding whitespace or line break.
                    // On success the handler sends the port saved in _rtspPort, so the caller
                    // hears nothing until the RTSP step finishes.
                    if (sr.ReadToEnd().Equals("OK"))
                    {
                        SetRtspPort(_device, _rtspPort, _callback);
                    }
                    else
                    {
                        _callback.Invoke(_device, "Fail", "setDns");
                    }
                }
                webResponse.Close();
            }
            catch (WebException ex)
            {
                rCode = _device.StateChange(ex.Status, "");
                _callback.Invoke(_device, rCode, null);
            }
        }

        /// <summary>
        /// Responses the set RTSP port.
        /// </summary>
        /// <param name="result">The result.</param>
        public void ResponseSetRtspPort(IAsyncResult result)
        {
            string rCode = "";
            try
            {
                // WebResponse를 받아옴
                HttpWebResponse webResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                
                // request redirect page(301→200)
                if (webResponse.StatusCode == HttpStatusCode.MovedPermanently || webResponse.StatusCode == HttpStatusCode.Found)
                {
                    string strnextUrl = GetRedirectLocation(webResponse);
                    webResponse.Close();
                    if (strnextUrl.Equals(""))
                    {
                        return;
                    }
                        
                    SunapiWebRequest webRequest = new SunapiWebRequest(_device, strnextUrl, true);
                    ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseSetRtspPort)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }

                if (webResponse.StatusCode == HttpStatusCode.OK)
                {
                    StreamReader sr = new StreamReader(webResponse.GetResponseStream());

                    rCode = _device.StateChange(WebExceptionStatus.Success, "");

                    if (sr.ReadToEnd().Equals("OK"))
                    {
                        // A successful port change is followed by a DNS read and then an RTSP
                        // read, so the reported Network.Rtsp comes back from the device rather
                        // than from the request.
                        GetDNS(_device, _callback);
                    }
                    else
                    {
                        _callback.Invoke(_device, "Fail", "setRtsp");
                    }
                }
                webResponse.Close();
            }
            catch (WebException ex)
            {
                rCode = _device.StateChange(ex.Status, "");
                _callback.Invoke(_device, rCode, null);
            }
        }

        /// <summary>
        /// Responses the set HTTPS port.
        /// </summary>
        /// <param name="result">The result.</param>
        public void ResponseSetHttpsPort(IAsyncResult result)
        {
            string rCode = "";
            try
            {
                // WebResponse를 받아옴
                HttpWebResponse webResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                // request redirect page(301→200)
                if (webResponse.StatusCode == HttpStatusCode.MovedPermanently || webResponse.StatusCode == HttpStatusCode.Found)
                {
                    string strnextUrl = GetRedirectLocation(webResponse);
                    webResponse.Close();
                    if (strnextUrl.Equals(""))
                    {
                        return;
                    }
                        
                    SunapiWebRequest webRequest = new SunapiWebRequest(_device, strnextUrl, true);
                    ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseSetHttpsPort)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }

                if (webResponse.StatusCode == HttpStatusCode.OK)
                {
                    StreamReader sr = new StreamReader(webResponse.GetResponseStream());

                    rCode = _device.StateChange(WebExceptionStatus.Success, "");

                    if (sr.ReadToEnd().Equals("OK"))
                    {
                        // Success reports the StateChange result for Success, not the literal
                        // "Success" used by ResponseSetPorts.
                        _callback.Invoke(_device, rCode, null);
                    }
                    else
                    {
                        _callback.Invoke(_device, "Fail", null);
                    }
                }
                webResponse.Close();
            }
            catch (WebException ex)
            {
                rCode = _device.StateChange(ex.Status, "");
                _callback.Invoke(_device, rCode, null);
            }
        }

        /// <summary>
        /// Responses the set ports.
        /// </summary>
        /// <param name="result">The result.</param>
        public void ResponseSetPorts(IAsyncResult result)
        {
            string rCode = "";
            try
            {
                // WebResponse를 받아옴
                HttpWebResponse webResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                // request redirect page(301→200)
                if (webResponse.StatusCode == HttpStatusCode.MovedPermanently || webResponse.StatusCode == HttpStatusCode.Found)
                {
                    string strnextUrl = GetRedirectLocation(webResponse);
                    webResponse.Close();
                    if (strnextUrl.Equals(""))
                    {
                        return;
                    }
                        
                    SunapiWebRequest webRequest = new SunapiWebRequest(_device, strnextUrl, true);
                    ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseSetPorts)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }

                if (webResponse.StatusCode == HttpStatusCode.OK)
                {
                    StreamReader sr = new StreamReader(webResponse.GetResponseStream());

                    // Shared by SetPorts, SetNetworkInterface and SetDNS, with its own redirect
                    // re-request also routed here. It reports literal "Success" or "Fail" with a
                    // null tag, while errors go through StateCheck.
                    if (sr.ReadToEnd().Equals("OK"))
                    {
                        _callback.Invoke(_device, "Success", null);
                    }
                    else
                    {
                        _callback.Invoke(_device, "Fail", null);
                    }
                }
                webResponse.Close();
            }
            catch (WebException ex)
            {
                rCode = _device.StateCheck(ex.Status);
                _callback.Invoke(_device, rCode, null);
            }
        }

        /// <summary>
        /// Responses the set host name.
        /// </summary>
        /// <param name="result">The result.</param>
        public void ResponseSetHostName(IAsyncResult result)
        {
            string rCode = "";
            try
            {
                // WebResponse를 받아옴
                HttpWebResponse webResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                // request redirect page(301→200)
                if (webResponse.StatusCode == HttpStatusCode.MovedPermanently || webResponse.StatusCode == HttpStatusCode.Found)
                {
                    string strnextUrl = GetRedirectLocation(webResponse);
                    webResponse.Close();
                    if (strnextUrl.Equals(""))
                    {
                        return;
                    }
                        
                    SunapiWebRequest webRequest = new SunapiWebRequest(_device, strnextUrl, true);
                    ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseSetHostName)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }

                if (webResponse.StatusCode == HttpStatusCode.OK)
                {
                    StreamReader sr = new StreamReader(webResponse.GetResponseStream());

                    rCode = _device.StateChange(WebExceptionStatus.Success, "");

                    // An exact "OK" body reports the StateChange result for Success. Any other 200
                    // body reports "Fail". Both paths return before the code after the catch.
                    if (sr.ReadToEnd().Equals("OK"))
                    {
                        _callback.Invoke(_device, rCode, null);
                    }
                    else
                    {
                        _callback.Invoke(_device, "Fail", null);
                    }
                }
                webResponse.Close();
                return;
            }
            catch (WebException ex)
            {
                rCode = _device.StateChange(ex.Status, "");
                _callback.Invoke(_device, rCode, null);
                return;
            }

            rCode = _device.StateChange(WebExceptionStatus.Success, "");
            _callback.Invoke(_device, rCode, null);
        }

        /// <summary>
        /// Responses the attribute SSL policy.
        /// </summary>
        /// <param name="result">The result.</param>
        public void ResponseAttributeSSLPolicy(IAsyncResult result)
        {
            // The client certificate list is replaced before the request outcome is known, so
            // after a failure it is empty rather than holding the previous data.
            _device.Security.SSL.ClientCertificateList = new List<HttpCertificateData>();
            FunctionErrorCode bResult = FunctionErrorCode.Success;
            // Declared outside the try so the WebException handler can close a response obtained
            // before the failure.
            HttpWebResponse webResponse = null;

            string rCode = "";
            try
            {
                webResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                // request redirect page(301→200)
                if (webResponse.StatusCode == HttpStatusCode.MovedPermanently || webResponse.StatusCode == HttpStatusCode.Found)
                {
                    string strnextUrl = GetRedirectLocation(webResponse);
                    webResponse.Close();
                    if (strnextUrl.Equals(""))
                    {
                        return;
                    }
                        
                    SunapiWebRequest webRequest = new SunapiWebRequest(_device, strnextUrl, true);
                    ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseAttributeSSLPolicy)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }

                string[] listlineStr = Regex.Split(new StreamReader(webResponse.GetResponseStream()).ReadToEnd(), "\r\n");

                var lst = new List<HttpCertificateData>();
                // Example: "Certificate.2.Issuer=CN=Root" gives num "2", key "Issuer" and result
                // "CN=Root". The key match is lazy, so it stops at the first '=' and later '='
                // signs stay in the value.
                var rx = new Regex(@"Certificate\.(?<num>\d+)\.(?<key>.+?)[=](?<result>.+)");
                HttpCertificateData retObj = null;

                foreach (var responseStream in listlineStr)
                {
                    if (responseStream.Contains("Policy="))
                    {
                        // Both HTTPandHTTPS values enable HTTP and HTTPS, the two HTTPS-only
                        // values enable only HTTPS, and "HTTP" enables only HTTP. Any other value
                        // leaves IsHttp and IsHttps unchanged, but it is still stored as
                        // SSL.Policy.
                        switch (responseStream.Substring("Policy=".Length))
                        {
                            case "HTTPandHTTPSPublic":
                            case "HTTPandHTTPSProprietary":
                                _device.Network.IsHttp = true;
                                _device.Network.IsHttps = true;
                                break;
                            case "HTTPSPublic":
                            case "HTTPSProprietary":
                                _device.Network.IsHttp = false;
                                _device.Network.IsHttps = true;
                                break;
                            case "HTTP":
                                _device.Network.IsHttp = true;
                                _device.Network.IsHttps = false;
                                break;
                        }

                        _device.Security.SSL.Policy = responseStream.Substring("Policy=".Length);
                    }
                    else if (responseStream.Contains("PublicCertificateInstalled="))
                    {
                        // Convert.ToBoolean accepts "True" or "False" in any letter case. Other
                        // text throws FormatException, which the WebException handler does not
                        // catch.
                        _device.Security.SSL.PublicCertificateInstalled = Convert.ToBoolean(responseStream.Substring("PublicCertificateInstalled=".Length));
                    }
                    else if (responseStream.Contains("SelfSignedCertificateInstalled="))
                    {
                        _device.Security.SSL.SelfSignedCertificateInstalled = Convert.ToBoolean(responseStream.Substring("SelfSignedCertificateInstalled=".Length));
                    }
                    else if (responseStream.Contains("PublicCertificateName="))
                    {
                        _device.Security.SSL.PublicCertificateName = responseStream.Substring("PublicCertificateName=".Length);
                    }
                    else if (responseStream.Contains("UpdateDeviceHostname="))
                    {
                        _device.Security.SSL.UpdateDeviceHostname = Convert.ToBoolean(responseStream.Substring("UpdateDeviceHostname=".Length));
                    }
                    else if (responseStream.Contains("CertificateInUse="))
                    {
                        _device.Security.SSL.CertificateInUse = responseStream.Substring("CertificateInUse=".Length);
                    }
                    else if (responseStream.Contains("ClientCertificateAuthenticationEnable="))
                    {
                        _device.Security.SSL.ClientCertificateAuthenticationEnable = Convert.ToBoolean(responseStream.Substring("ClientCertificateAuthenticationEnable=".Length));
                    }
                    else if (responseStream.Contains("ClientCertificateAuthenticationMode="))
                    {
                        _device.Security.SSL.ClientCertificateAuthenticationMode = responseStream.Substring("ClientCertificateAuthenticationMode=".Length);
                    }
                    else
                    {
                        var match = rx.Match(responseStream);
                        if (match.Success)
                        {
                            int key_num = int.Parse(match.Groups["num"].Value);
                            var key = match.Groups["key"].Value;
                            string resultValue = match.Groups["result"].Value;
                            switch (key)
                            {
                                // Entries are grouped by line order, not by number. Each
                                // CertificateName starts a new entry, and the keys that follow
                                // fill it until the next CertificateName. Keys seen before the
                                // first CertificateName are dropped because retObj is still null.
                                case "CertificateName":
                                    retObj = new HttpCertificateData();
                                    retObj.CertificateName = resultValue;
                                    lst.Add(retObj);
                                    break;
                                case "Type":
                                    if (retObj == null) break;
                                    retObj.Type = resultValue;
                                    break;
                                case "Subject":
                                    if (retObj == null) break;
                                    retObj.Subject = resultValue;
                                    break;
                                case "SubjectAlternativeName":
                                    if (retObj == null) break;
                                    retObj.SubjectAlternativeName = resultValue;
                                    break;
                                case "Issuer":
                                    if (retObj == null) break;
                                    retObj.Issuer = resultValue;
                                    break;
                                case "IssueDate":
                                    if (retObj == null) break;
                                    // ConvertDateTime gives default(DateTime) when the text does
                                    // not split into five parts after double spaces are collapsed.
                                    retObj.IssueDate = ConvertDateTime(resultValue);
                                    break;
                                case "ExpiryDate":
                                    if (retObj == null) break;
                                    retObj.ExpiryDate = ConvertDateTime(resultValue);
                                    break;
                                case "Version":
                                    if (retObj == null) break;
                                    retObj.Version = resultValue;
                                    break;
                                case "SerialNumber":
                                    if(retObj== null) break;
                                    retObj.SerialNumber = resultValue;
                                    break;
                                case "Signature":
                                    if (retObj == null) break;
                                    retObj.Signature = resultValue;
                                    break;
                                case "Thumbprint":
                                    if (retObj == null) break;
                                    retObj.Thumbprint = resultValue;
                                    break;
                                case "IsRemovable":
                                    if (retObj == null) break;
                                    retObj.IsRemovable = Convert.ToBoolean(resultValue);
                                    break;
                                case "IsEncrypted":
                                    if (retObj == null) break;
                                    retObj.IsEncrypted = Convert.ToBoolean(resultValue);
                                    break;
                            }
                        }
                    }
                }

                _device.Security.SSL.ClientCertificateList.AddRange(lst);

                webResponse.Close();
            }
            catch (WebException ex)
            {
                if(webResponse != null)
                {
                    webResponse.Close();
                }
                rCode = _device.StateCheck(ex.Status);
                // For an HTTP error status, the callback gets the status enum name, for example
                // "Unauthorized" for 401 or "ServiceUnavailable" for 503. Only the log text
                // differs for 503. Other failures report the StateCheck text.
                if (ex.Status == WebExceptionStatus.ProtocolError)
                {
                    HttpWebResponse httpResponse = (HttpWebResponse)ex.Response;
                    if (httpResponse.StatusCode == HttpStatusCode.ServiceUnavailable)
                    {
                        Console.WriteLine(_device.Network.IPAddress + " :: 503Error");
                        rCode = httpResponse.StatusCode.ToString();
                        _callback.Invoke(_device, rCode, null);
                        httpResponse.Close();
                        return;
                    }
                    Console.WriteLine($"{_device.Network.IPAddress} :: Error : {httpResponse.StatusCode}");
                    rCode = httpResponse.StatusCode.ToString();
                    _callback.Invoke(_device, rCode, null);
                    httpResponse.Close();
                    return;
                }
                _callback.Invoke(_device, rCode, null);
                return;
            }

            rCode = _device.StateCheck(WebExceptionStatus.Success);

            if (bResult.Equals(FunctionErrorCode.Success))
                rCode = "Success";
            else
                rCode = "Fail";

            _callback.Invoke(_device, rCode, null);
        }

        /// <summary>
        /// Parses the CA certificate view into SSL.CACertificateList by tracking the certificate
        /// number. An "NG" line switches to collecting the failure text, which is reported in place
        /// of "Success".
        /// </summary>
        public void ResponseAttributeSSLCaCertificate(IAsyncResult result)
        {
            _device.Security.SSL.CACertificateList = new List<HttpCertificateData>();
            FunctionErrorCode bResult = FunctionErrorCode.Success;

            string rCode = "";
            bool isNG = false;
            StringBuilder cert_failMsg = new StringBuilder();
            try
            {
                // WebResponse를 받아옴
                if(!(result.AsyncState is HttpWebRequest)) return;

                HttpWebResponse webResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                // request redirect page(301→200)
                if (webResponse.StatusCode == HttpStatusCode.MovedPermanently || webResponse.StatusCode == HttpStatusCode.Found)
                {
                    string strnextUrl = GetRedirectLocation(webResponse);
                    webResponse.Close();
                    if (strnextUrl.Equals(""))
                    {
                        return;
                    }
                        
                    SunapiWebRequest webRequest = new SunapiWebRequest(_device, strnextUrl, true);
                    ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseAttributeSSLCaCertificate)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }

                string[] listlineStr = Regex.Split(new StreamReader(webResponse.GetResponseStream()).ReadToEnd(), "\r\n");

                int certNum = 1;
                int lastNum = 1;
                var lst = new List<HttpCertificateData>();
                // Starts with one empty entry so "Certificate.1..." lines can fill lst[0] right
                // away. A reply with no certificate lines still leaves one empty entry in the CA
                // list.
                lst.Add(new HttpCertificateData());
                foreach (var responseStream in listlineStr)
                {
                    // From the first line that is exactly "NG", that line and all later lines are
                    // appended to cert_failMsg, and certificate parsing stops.
                    if (responseStream.Equals("NG") || isNG)
                    {
                        isNG = true;
                        cert_failMsg.AppendLine(responseStream);
                        continue;
                    }

                    if (responseStream.Contains("Certificate."))
                    {
                        // Every digit up to the next '.' is taken as the certificate number, so
                        // "Certificate.12.Type=X" gives "12".
                        var key_num = responseStream.Substring("Certificate.".Length, responseStream.IndexOf('.', "Certificate.".Length) - "Certificate.".Length);

                        // A new entry is added each time the number changes to something other
                        // than "1". For example, the sequence 1, 1, 2, 2, 3 gives entries at
                        // lst[0], lst[1] and lst[2]. certNum counts the entries, so
                        // lst[certNum - 1] is the newest entry even when the numbers skip.
                        if (!key_num.Equals("1") && lastNum != int.Parse(key_num))
                        {
                            lastNum = int.Parse(key_num);
                            lst.Add(new HttpCertificateData());
                            certNum = lst.Count;
                        }

                        if (responseStream.Contains("Certificate." + key_num + ".CertificateName="))
                        {
                            // The key prefix is rebuilt with the parsed number, so each line is
                            // tested against its own number and the value starts right after the
                            // '='.
                            lst[certNum - 1].CertificateName = responseStream.Substring(("Certificate." + key_num + ".CertificateName=").Length);
                        }
                        else if (responseStream.Contains("Certificate." + key_num + ".Type="))
                        {
                            lst[certNum - 1].Type = responseStream.Substring(("Certificate." + key_num + ".Type=").Length);
                        }
                        else if (responseStream.Contains("Certificate." + key_num + ".Subject="))
                        {
                            lst[certNum - 1].Subject = responseStream.Substring(("Certificate." + key_num + ".Subject=").Length);
                        }
                        else if (responseStream.Contains("Certificate." + key_num + ".SubjectAlternativeName="))
                        {
                            lst[certNum - 1].SubjectAlternativeName = responseStream.Substring(("Certificate." + key_num + ".SubjectAlternativeName=").Length);
                        }
                        else if (responseStream.Contains("Certificate." + key_num + ".Issuer="))
                        {
                            lst[certNum - 1].Issuer = responseStream.Substring(("Certificate." + key_num + ".Issuer=").Length);
                        }
                        else if (responseStream.Contains("Certificate." + key_num + ".IssueDate="))
                        {
                            // Double spaces are collapsed before splitting. Five tokens t0 t1 t2
                            // t3 t4 are reordered as "t1 t0 t3 t2 t4" for DateTime.Parse and
                            // converted to UTC. Any other token count leaves the date unset, and
                            // unparsable text throws FormatException.
                            string[] date = responseStream.Substring(("Certificate." + key_num + ".IssueDate=").Length).Replace("  ", " ").Split(' ');
                            if (date.Length == 5)
                            {
                                var dt = DateTime.Parse(date[1] + " " + date[0] + " " + date[3] + " " + date[2] + " " + date[4]);
                                lst[certNum - 1].IssueDate = dt.ToUniversalTime();
                            }
                        }
                        else if (responseStream.Contains("Certificate." + key_num + ".ExpiryDate="))
                        {
                            string[] date = responseStream.Substring(("Certificate." + key_num + ".ExpiryDate=").Length).Replace("  ", " ").Split(' ');
                            if (date.Length == 5)
                            {
                                var dt = DateTime.Parse(date[1] + " " + date[0] + " " + date[3] + " " + date[2] + " " + date[4]);
                                lst[certNum - 1].ExpiryDate = dt.ToUniversalTime();
                            }
                        }
                        else if (responseStream.Contains("Certificate." + key_num + ".Version="))
                        {
                            lst[certNum - 1].Version = responseStream.Substring(("Certificate." + key_num + ".Version=").Length);
                        }
                        else if (responseStream.Contains("Certificate." + key_num + ".SerialNumber="))
                        {
                            lst[certNum - 1].SerialNumber = responseStream.Substring(("Certificate." + key_num + ".SerialNumber=").Length);
                        }
                        else if (responseStream.Contains("Certificate." + key_num + ".Signature="))
                        {
                            lst[certNum - 1].Signature = responseStream.Substring(("Certificate." + key_num + ".Signature=").Length);
                        }
                        else if (responseStream.Contains("Certificate." + key_num + ".Thumbprint="))
                        {
                            lst[certNum - 1].Thumbprint = responseStream.Substring(("Certificate." + key_num + ".Thumbprint=").Length);
                        }
                        else if (responseStream.Contains("Certificate." + key_num + ".IsRemovable="))
                        {
                            // A value of "-" leaves IsRemovable at its default. Any other value
                            // must be a boolean string.
                            if (!responseStream.Substring(("Certificate." + key_num + ".IsRemovable=").Length).Equals("-"))
                                lst[certNum - 1].IsRemovable = Convert.ToBoolean(responseStream.Substring(("Certificate." + key_num + ".IsRemovable=").Length));
                        }
                    }
                }

                _device.Security.SSL.CACertificateList.AddRange(lst);

                webResponse.Close();
            }
            catch (WebException ex)
            {
                rCode = _device.StateCheck(ex.Status);
                _callback.Invoke(_device, rCode, null);
                return;
            }

            if (isNG)
            {
                // The callback gets the collected "NG" text, one line per line of the reply,
                // instead of a status word. CA entries parsed before the NG line stay in the list.
                rCode = cert_failMsg.ToString();
                _callback.Invoke(_device, rCode, null);
                return;
            }
            else
            {
                rCode = _device.StateCheck(WebExceptionStatus.Success);

                if (bResult.Equals(FunctionErrorCode.Success))
                {
                    rCode = "Success";
                }else
                {
                    rCode = "Fail";
                }

            }

            _callback.Invoke(_device, rCode, null);
        }

        /// <summary>
        /// Builds a date from the same five-token layout as the CA parser, "t0 t1 t2 t3 t4" parsed
        /// as "t1 t0 t3 t2 t4". Unlike that parser, it returns the value without ToUniversalTime.
        /// </summary>
        private DateTime ConvertDateTime(string datetime)
        {
            datetime = datetime.Replace("  ", " ");
            DateTime dt;
            dt = default(DateTime);
            string[] date = datetime.Split(' ');
            if (date.Length == 5)
            {
                dt = DateTime.Parse(date[1] + " " + date[0] + " " + date[3] + " " + date[2] + " " + date[4]);                
            }

            return dt;
        }

        /// <summary>
        /// Responses the get tls version.
        /// </summary>
        /// <param name="result">The result.</param>
        public void ResponseGetTlsVersion(IAsyncResult result)
        {
            FunctionErrorCode bResult = FunctionErrorCode.Success;

            string rCode = "";
            try
            {
                // WebResponse를 받아옴
                HttpWebResponse webResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                // request redirect page(301→200)
                if (webResponse.StatusCode == HttpStatusCode.MovedPermanently || webResponse.StatusCode == HttpStatusCode.Found)
                {
                    string strnextUrl = GetRedirectLocation(webResponse);
                    webResponse.Close();
                    if (strnextUrl.Equals(""))
                    {
                        return;
                    }

                    SunapiWebRequest webRequest = new SunapiWebRequest(_device, strnextUrl, true);
                    ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseGetTlsVersion)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }

                string[] listlineStr = Regex.Split(new StreamReader(webResponse.GetResponseStream()).ReadToEnd(), "\r\n");

                // Key prefixes for the display list Network.TlsVersion. Each is followed by
                // ".Enable=", and all four prefixes are the same length.
                string[] tlsVersions = new string[] { 
                    "Version.TLSv1_0" ,
                    "Version.TLSv1_1" ,
                    "Version.TLSv1_2",
                    "Version.TLSv1_3" 
                };

                if (_device.Network.TlsVersion != null)
                    _device.Network.TlsVersion.Clear();

                // The cipher-mode lists and CipherMode are cleared only when version objects
                // already exist, so the rebuild below starts from an empty TLS model.
                if (_device.Network.TLS.TLSVersion.Count > 0)
                {
                    _device.Network.TLS.TLSVersion.Clear();
                    _device.Network.TLS.secureList.Clear();
                    _device.Network.TLS.compatibleList.Clear();
                    _device.Network.TLS.CipherMode = string.Empty;
                }

                // Example: "Version.TLSv1_2.Enable=True" gives group 1 "TLSv1_2", group 2 "Enable"
                // and result "True". "Version.TLSv1_3.SupportedCipherModes=..." with both words
                // present adds TLSv1_3 to compatibleList and secureList.
                var rx0 = new Regex(@"Version\.(TLSv1_\d|TLSv1_3)\.(Enable|SupportedCipherModes)=(?<result>.+)");
                var rx1 = new Regex(@"CipherMode[=](?<result>.+)");

                foreach (var listStr in listlineStr)
                {
                    bool isNew = false;
                    var match0 = rx0.Match(listStr);
                    if (match0.Success)
                    {
                        string versionName = match0.Groups[1].Value;
                        string typeName = match0.Groups[2].Value;
                        string val = match0.Groups["result"].Value;


                        // Looks up the version by name or creates it. A new object is added to
                        // TLSVersion once, so the Enable and SupportedCipherModes lines of one
                        // version fill the same object.
                        TlsVersion tlsObj = _device.Network.TLS.getTlsVerseion(versionName);
                        if (tlsObj == null)
                        {
                            tlsObj = new TlsVersion(versionName);
                            isNew = true;
                        }

                        if (typeName.Equals("Enable"))
                        {
                            // bool.Parse throws FormatException for anything but "True" or "False"
                            // in any letter case, and only WebException is caught here.
                            tlsObj.Enable = bool.Parse(val);
                        }else if (typeName.Equals("SupportedCipherModes"))
                        {
                            tlsObj.SupportedCipherModes = val;
                            if (val.Contains("Compatible")) { _device.Network.TLS.compatibleList.Add(versionName); }
                            if (val.Contains("Secure")) { _device.Network.TLS.secureList.Add(versionName); }
                        }
                        if (isNew) { _device.Network.TLS.TLSVersion.Add(tlsObj); }

                    }

                    // "CipherMode[=]" needs '=' right after "CipherMode". "SupportedCipherModes="
                    // has an "s" there, so the per-version lines never overwrite TLS.CipherMode.
                    var match1 = rx1.Match(listStr);
                    if (match1.Success)
                    {
                        string val = match1.Groups["result"].Value;
                        _device.Network.TLS.CipherMode = val;
                    }

                    // Builds the display list. Every prefix in tlsVersions is 23 characters with
                    // ".Enable=", so the tlsVersions[0] length cuts out the value for all four.
                    // Only an exact "True" adds "TLS1.0" through "TLS1.3".
                    if (listStr.Contains(tlsVersions[0] + ".Enable=") && listStr.Substring((tlsVersions[0] + ".Enable=").Length) == "True")
                    {
                        _device.Network.TlsVersion.Add("TLS1.0");
                    }else if (listStr.Contains(tlsVersions[1] + ".Enable=") && listStr.Substring((tlsVersions[0] + ".Enable=").Length) == "True")
                    {
                        _device.Network.TlsVersion.Add("TLS1.1");
                    }else if (listStr.Contains(tlsVersions[2] + ".Enable=") && listStr.Substring((tlsVersions[0] + ".Enable=").Length) == "True")
                    {
                        _device.Network.TlsVersion.Add("TLS1.2");                        
                    }else if (listStr.Contains(tlsVersions[3] + ".Enable=") && listStr.Substring((tlsVersions[0] + ".Enable=").Length) == "True")
                    {
                        _device.Network.TlsVersion.Add("TLS1.3");
                    }
                }
                webResponse.Close();
            }
            catch (WebException ex)
            {
                rCode = _device.StateChange(ex.Status, "");
                _callback.Invoke(_device, rCode, null);
                return;
            }

            if (bResult.Equals(FunctionErrorCode.Success))
            {
                // Parsed values are reported as "Success". Parse exceptions other than
                // WebException leave this handler before any callback.
                _callback.Invoke(_device, "Success", null);
            }
            else
            {
                rCode = "Fail";
                _callback.Invoke(_device, rCode, null);
            }            
        }


        /// <summary>
        /// Set Tls Version Response
        /// </summary>
        /// <param name="result"></param>
        public void ResponseSetTlsVersion(IAsyncResult result)
        {
            string rCode = "";
            try
            {
                // WebResponse를 받아옴
                HttpWebResponse webResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                // request redirect page(301→200)
                if (webResponse.StatusCode == HttpStatusCode.MovedPermanently || webResponse.StatusCode == HttpStatusCode.Found)
                {
                    string strnextUrl = GetRedirectLocation(webResponse);
                    webResponse.Close();
                    if (strnextUrl.Equals(""))
                    {
                        return;
                    }

                    SunapiWebRequest webRequest = new SunapiWebRequest(_device, strnextUrl, true);
                    ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseSetTlsVersion)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }

                if (webResponse.StatusCode == HttpStatusCode.OK)
                {
                    StreamReader sr = new StreamReader(webResponse.GetResponseStream());

                    rCode = _device.StateChange(WebExceptionStatus.Success, "");

                    // An exact "OK" body reports "Success" and anything else reports "Fail". The
                    // device's TLS model is not reread here, so a GetTlsVersion call is needed to
                    // see the applied state.
                    if (sr.ReadToEnd().Equals("OK"))
                    {
                        _callback.Invoke(_device, "Success", null);
                    }
                    else
                    {
                        _callback.Invoke(_device, "Fail", null);
                    }
                }
                webResponse.Close();
            }
            catch (WebException ex)
            {
                rCode = _device.StateChange(ex.Status, "");
                _callback.Invoke(_device, rCode, null);
            }
        }

        #endregion SunapiResponse

        #region CommonResponse

        /// <summary>
        /// Responses the get ports.
        /// </summary>
        /// <param name="result">The result.</param>
        public void ResponseGetPorts(IAsyncResult result)
        {
            FunctionErrorCode bResult = FunctionErrorCode.Success;

            string rCode = "";
            try
            {
                // WebResponse를 받아옴
                HttpWebResponse webResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                // request redirect page(301→200)
                if (webResponse.StatusCode == HttpStatusCode.MovedPermanently || webResponse.StatusCode == HttpStatusCode.Found)
                {
                    string strnextUrl = GetRedirectLocation(webResponse);
                    webResponse.Close();
                    if (strnextUrl.Equals(""))
                    {
                        return;
                    }
                        
                    SunapiWebRequest webRequest = new SunapiWebRequest(_device, strnextUrl, true);
                    ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseGetPorts)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }

                string[] responseStreams = Regex.Split(new StreamReader(webResponse.GetResponseStream()).ReadToEnd(), "\r\n");

                // The keys are distinct, since "HTTPSPort=" does not contain "HTTPPort=", so each
                // port line reaches only its own branch. int.Parse throws on text that is not a
                // number.
                const string tag0 = "HTTPPort=";
                const string tag1 = "HTTPSPort=";
                const string tag2 = "RTSPPort=";

                foreach (var ResponseStream in responseStreams)
                {
                    if (ResponseStream.Contains(tag0))
                    {
                        _device.Network.Http = int.Parse(ResponseStream.Substring(tag0.Length));
                    }
                    else if (ResponseStream.Contains(tag1))
                    {
                        _device.Network.Https = int.Parse(ResponseStream.Substring(tag1.Length));
                    }
                    else if (ResponseStream.Contains(tag2))
                    {
                        _device.Network.Rtsp = int.Parse(ResponseStream.Substring(tag2.Length));
                    }
                }

                webResponse.Close();
            }
            catch (WebException ex)
            {
                rCode = _device.StateCheck(ex.Status);
                _callback.Invoke(_device, rCode, null);
                return;
            }

            if (bResult.Equals(FunctionErrorCode.Success))
            {
                // Continues to the DNS and RTSP reads instead of reporting, so the final callback
                // carries tag "getRtsp".
                GetDNS(_device, _callback);
            }
            else
            {
                rCode = "Fail";
                _callback.Invoke(_device, rCode, null);
            }
        }

        /// <summary>
        /// Timeouts the specified object.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="bResult">if set to <c>true</c> [b result].</param>
        private void Timeout(object obj, bool bResult)
        {
            // timedOut is true only when 25000 ms pass before the request's wait handle signals.
            // Nothing here aborts the request, so a late reply still reaches its handler, which
            // can call the callback again.
            if (bResult)
            {
                _callback.Invoke(_device, "Timeout NotConnect", null);
            }
        }

        #endregion CommonResponse

        #region Responses

        /// <summary>
        /// Gets the UPnP asynchronous.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <returns></returns>
        public FunctionErrorCode GetUPnP(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // Stores the device and callback for ResponseGetUPnP and Timeout, then starts the
            // request. The same pattern applies to SetUPnP, GetBonjour and SetBonjour.
            _device = device;
            _callback = callback;
            return GetUPnPAsync(device);
        }

        /// <summary>
        /// Sets the UPnP asynchronous.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="isON">if set to <c>true</c> [is on].</param>
        /// <returns></returns>
        public FunctionErrorCode SetUPnP(RemoteDevice device, bool isON, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            return SetUPnPAsync(device, isON);
        }


        /// <summary>
        /// Get Bonjour.
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public FunctionErrorCode GetBonjour(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            return GetBonjourAsync(device);
        }

        /// <summary>
        /// Set Bonjour.
        /// </summary>
        /// <param name="device"></param>
        /// <param name="isON"></param>
        /// <returns></returns>
        public FunctionErrorCode SetBonjour(RemoteDevice device, bool isON, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            return SetBonjourAsync(device, isON);
        }

        /// <summary>
        /// Gets the UPnP asynchronous.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <returns></returns>
        private FunctionErrorCode GetUPnPAsync(RemoteDevice device)
        {
            FunctionErrorCode bResult = FunctionErrorCode.Success;
            string cmd;
            // SupportSunapi picks the request format. The stw-cgi path reads the "upnpdiscovery"
            // submenu, and the cgi-bin path reads "upnp". ReadDataStream handles both reply
            // styles.
            if (device.SupportSunapi)
            {
                cmd = "/stw-cgi/network.cgi?msubmenu=upnpdiscovery&action=view";
            }
            else
            {
                cmd = "/cgi-bin/network.cgi?msubmenu=upnp&action=view";
            }

            SunapiWebRequest webRequest = new SunapiWebRequest(device, cmd);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseGetUPnP)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                bResult = FunctionErrorCode.LoginFail;
                return bResult;
            }
            return bResult;
        }

        /// <summary>
        /// Sets the UPnP asynchronous.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="isON">if set to <c>true</c> [is on].</param>
        /// <returns></returns>
        private FunctionErrorCode SetUPnPAsync(RemoteDevice device, bool isON)
        {
            FunctionErrorCode bResult = FunctionErrorCode.Success;
            string cmd;

            if (device.SupportSunapi)
            {
                // The stw-cgi form sends Enable=True or False with action=set. The cgi-bin form
                // sends use=1 or 0 with action=apply.
                cmd = "/stw-cgi/network.cgi?msubmenu=upnpdiscovery&action=set&Enable=" + (isON ? "True" : "False");
            }
            else
            {
                cmd = "/cgi-bin/network.cgi?msubmenu=upnp&action=apply&use=" + (isON ? "1" : "0");
            }

            SunapiWebRequest webRequest = new SunapiWebRequest(device, cmd);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseSetUPnP)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                bResult = FunctionErrorCode.LoginFail;
                return bResult;
            }
            return bResult;
        }


        /// <summary>
        /// Get Bonjour.
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        private FunctionErrorCode GetBonjourAsync(RemoteDevice device)
        {
            FunctionErrorCode bResult = FunctionErrorCode.Success;
            string cmd;
            if (device.SupportSunapi)
            {
                cmd = "/stw-cgi/network.cgi?msubmenu=bonjour&action=view";
            }
            else
            {
                cmd = "/cgi-bin/network.cgi?msubmenu=bonjour&action=view";
            }

            SunapiWebRequest webRequest = new SunapiWebRequest(device, cmd);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseGetBonjour)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                bResult = FunctionErrorCode.LoginFail;
                return bResult;
            }
            return bResult;
        }

        /// <summary>
        /// Set Bonjour.
        /// </summary>
        /// <param name="device"></param>
        /// <param name="isON"></param>
        /// <returns></returns>
        private FunctionErrorCode SetBonjourAsync(RemoteDevice device, bool isON)
        {
            FunctionErrorCode bResult = FunctionErrorCode.Success;
            string cmd;

            if (device.SupportSunapi)
            {
                cmd = "/stw-cgi/network.cgi?msubmenu=bonjour&action=set&Enable=" + (isON ? "True" : "False");
            }
            else
            {
                // Same switch as UPnP: Enable=True or False for stw-cgi devices, and use=1 or 0
                // with action=apply for cgi-bin devices.
                cmd = "/cgi-bin/network.cgi?msubmenu=bonjour&action=apply&use=" + (isON ? "1" : "0");
            }

            SunapiWebRequest webRequest = new SunapiWebRequest(device, cmd);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseSetBonjour)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                bResult = FunctionErrorCode.LoginFail;
                return bResult;
            }
            return bResult;
        }

        /// <summary>
        /// Responses the get UPnP.
        /// </summary>
        /// <param name="result">The result.</param>
        public void ResponseGetUPnP(IAsyncResult result)
        {
            bool upnpvalue = false;

            string rCode = "";
            try
            {
                // WebResponse를 받아옴
                HttpWebResponse webResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                // request redirect page(301→200)
                if (webResponse.StatusCode == HttpStatusCode.MovedPermanently || webResponse.StatusCode == HttpStatusCode.Found)
                {
                    string strnextUrl = GetRedirectLocation(webResponse);
                    webResponse.Close();
                    if (strnextUrl.Equals(""))
                    {
                        return;
                    }

                    SunapiWebRequest webRequest = new SunapiWebRequest(_device, strnextUrl, true);
                    ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseGetUPnP)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }

                if (webResponse.StatusCode == HttpStatusCode.OK)
                {
                    // A 200 reply is decided by ReadDataStream. Any other status that does not
                    // throw leaves upnpvalue false and is reported as "Disabled".
                    upnpvalue = ReadDataStream(webResponse);
                }

                webResponse.Close();
            }
            catch (WebException ex)
            {
                rCode = _device.StateChange(ex.Status, "");
                _callback.Invoke(_device, rCode, null);
                return;
            }

            rCode = _device.StateChange(WebExceptionStatus.Success, "");

            if (upnpvalue)
            {
                rCode = "Enabled";
            }
            else
            {
                rCode = "Disabled";
            }

            _callback.Invoke(_device, rCode, null);
        }

        /// <summary>
        /// Responses the set UPnP.
        /// </summary>
        /// <param name="result">The result.</param>
        public void ResponseSetUPnP(IAsyncResult result)
        {
            string rCode = "";
            try
            {
                // With a null async state nothing is read, and the callback is not invoked.
                if (result.AsyncState != null)
                {
                    // WebResponse를 받아옴
                    HttpWebResponse webResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                    // request redirect page(301→200)
                    if (webResponse.StatusCode == HttpStatusCode.MovedPermanently || webResponse.StatusCode == HttpStatusCode.Found)
                    {
                        string strnextUrl = GetRedirectLocation(webResponse);
                        webResponse.Close();
                        if (strnextUrl.Equals(""))
                        {
                            return;
                        }

                        SunapiWebRequest webRequest = new SunapiWebRequest(_device, strnextUrl, true);
                        ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseSetUPnP)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                        return;
                    }

                    if (webResponse.StatusCode == HttpStatusCode.OK)
                    {
                        // The using blocks dispose the reader and stream. The explicit Close
                        // afterwards closes the response itself.
                        using (Stream strm = webResponse.GetResponseStream())
                        {
                            using (StreamReader sr = new StreamReader(strm))
                            {
                                rCode = _device.StateChange(WebExceptionStatus.Success, "");

                                if (sr.ReadToEnd().Equals("OK"))
                                {
                                    _callback.Invoke(_device, rCode, null);
                                }
                                else
                                {
                                    _callback.Invoke(_device, "Fail", null);
                                }
                            }
                        }
                    }
                    webResponse.Close();
                }
            }
            catch (WebException ex)
            {
                rCode = _device.StateChange(ex.Status, "");
                _callback.Invoke(_device, rCode, null);
            }
        }

        /// <summary>
        /// Responses the get Bonjour.
        /// </summary>
        /// <param name="result">The result.</param>
        public void ResponseGetBonjour(IAsyncResult result)
        {
            bool bonjourvalue = false;

            string rCode = "";
            try
            {
                // WebResponse를 받아옴
                HttpWebResponse webResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                // request redirect page(301→200)
                if (webResponse.StatusCode == HttpStatusCode.MovedPermanently || webResponse.StatusCode == HttpStatusCode.Found)
                {
                    string strnextUrl = GetRedirectLocation(webResponse);
                    webResponse.Close();
                    if (strnextUrl.Equals(""))
                    {
                        return;
                    }

                    SunapiWebRequest webRequest = new SunapiWebRequest(_device, strnextUrl, true);
                    ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseGetBonjour)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }

                if (webResponse.StatusCode == HttpStatusCode.OK)
                {
                    // Bonjour uses the same reply decoding as UPnP, so "Enable=" or "use:" lines
                    // give the reported "Enabled" or "Disabled".
                    bonjourvalue = ReadDataStream(webResponse);
                }

                webResponse.Close();
            }
            catch (WebException ex)
            {
                rCode = _device.StateChange(ex.Status, "");
                _callback.Invoke(_device, rCode, null);
                return;
            }

            rCode = _device.StateChange(WebExceptionStatus.Success, "");

            if (bonjourvalue)
            {
                rCode = "Enabled";
            }
            else
            {
                rCode = "Disabled";
            }

            _callback.Invoke(_device, rCode, null);
        }
        /// <summary>
        /// Responses the set Bonjour.
        /// </summary>
        /// <param name="result">The result.</param>
        public void ResponseSetBonjour(IAsyncResult result)
        {
            string rCode = "";
            try
            {
                if (result.AsyncState != null)
                {
                    // WebResponse를 받아옴
                    HttpWebResponse webResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                    // request redirect page(301→200)
                    if (webResponse.StatusCode == HttpStatusCode.MovedPermanently || webResponse.StatusCode == HttpStatusCode.Found)
                    {
                        string strnextUrl = GetRedirectLocation(webResponse);
                        webResponse.Close();
                        if (strnextUrl.Equals(""))
                        {
                            return;
                        }

                        SunapiWebRequest webRequest = new SunapiWebRequest(_device, strnextUrl, true);
                        ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseSetBonjour)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                        return;
                    }

                    if (webResponse.StatusCode == HttpStatusCode.OK)
                    {
                        using (Stream strm = webResponse.GetResponseStream())
                        {
                            using (StreamReader sr = new StreamReader(strm))
                            {
                                rCode = _device.StateChange(WebExceptionStatus.Success, "");

                                // An exact "OK" body reports the StateChange result for Success.
                                // Any other 200 body reports "Fail".
                                if (sr.ReadToEnd().Equals("OK"))
                                {
                                    _callback.Invoke(_device, rCode, null);
                                }
                                else
                                {
                                    _callback.Invoke(_device, "Fail", null);
                                }
                            }
                        }
                    }
                    webResponse.Close();
                }
            }
            catch (WebException ex)
            {
                rCode = _device.StateChange(ex.Status, "");
                _callback.Invoke(_device, rCode, null);
            }
        }

        /// <summary>
        /// Reads the data stream.
        /// stream으로 받아온 응답 메시지를 판단하고 그 결과를 bool로 반환함.
        /// </summary>
        /// <param name="httpWebResponse">The HTTP web response.</param>
        /// <returns></returns>
        private bool ReadDataStream(HttpWebResponse httpWebResponse)
        {
            try
            {
                string[] responseStreams = Regex.Split(new StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd(), "\r\n");

                foreach (var ResponseStream in responseStreams)
                {
                    // The first line with "Enable=" or "use:" decides the result. Example:
                    // "Enable=True" gives true, "Enable=False" gives false, and "use:1" gives
                    // true. The key must start its line, because the value is taken after its
                    // length.
                    if (ResponseStream.Contains("Enable="))
                    {
                        if (ResponseStream.Substring("Enable=".Length).Equals("True"))
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else if (ResponseStream.Contains("use:"))
                    {
                        if (ResponseStream.Substring("use:".Length).Equals("1"))
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            // A reply with neither key counts as enabled. A read failure counts as disabled.
            return true;
        }

        /// <summary>
        /// Responses the get data.
        /// </summary>
        /// <param name="result">The result.</param>
        public void ResponseGetData(IAsyncResult result)
        {
            string rCode = "";
            try
            {
                // WebResponse를 받아옴
                HttpWebResponse webResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                // request redirect page(301→200)
                if (webResponse.StatusCode == HttpStatusCode.MovedPermanently || webResponse.StatusCode == HttpStatusCode.Found)
                {
                    string strnextUrl = GetRedirectLocation(webResponse);
                    webResponse.Close();
                    if (strnextUrl.Equals(""))
                    {
                        return;
                    }

                    SunapiWebRequest webRequest = new SunapiWebRequest(_device, strnextUrl, true);
                    ThreadPool.RegisterWaitForSingleObject(webRequest.NoDigestBeginGetResponse(new AsyncCallback(ResponseGetData)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }

                string[] responseStreams = Regex.Split(new StreamReader(webResponse.GetResponseStream()).ReadToEnd(), "\r\n");

                Console.WriteLine(":: Get Init Sunapi :: " + _device.Network.IPAddress + " ::: ");

                foreach (var ResponseStream in responseStreams)
                {
                    // Each recognized key sets rCode to "Success". A reply without MaxChannel,
                    // Initialized or PublicKey leaves rCode empty, and the callback still gets "".
                    if (ResponseStream.Contains("MaxChannel="))
                    {
                        _device.Attributes.System.Limit.MaxChannel = int.Parse(ResponseStream.Substring("MaxChannel=".Length));

                        Console.WriteLine(":: Get Init Sunapi :: Max Channel :: " + _device.Network.IPAddress + " ::: " + ResponseStream);

                        rCode = "Success";
                    }
                    else if (ResponseStream.Contains("Initialized="))
                    {
                        // Inverted: "Initialized=False" sets IsNoPassword true, which means the
                        // device still needs its initial password.
                        _device.IsNoPassword = !bool.Parse(ResponseStream.Substring("Initialized=".Length));
                        rCode = "Success";
                    }
                    else if (ResponseStream.Contains("PublicKey="))
                    {
                        // Stored for SetinitCgiPW, which encrypts the new password with this key.
                        _device.PasswordRsaKey = ResponseStream.Substring("PublicKey=".Length);
                        rCode = "Success";
                    }
                }
                webResponse.Close();
            }
            catch (WebException ex)
            {
                Console.WriteLine(":: Get Init Sunapi :: Error ::" + _device.Network.IPAddress + " ::: "  + ex.Message);
                // Unlike the other handlers, a WebException here is reported as plain "Fail"
                // rather than through StateCheck, and the callback after the catch still runs.
                rCode = "Fail";
            }
            
            _callback.Invoke(_device, rCode, null);
        }

        /// <summary>
        /// Responses the initial password.
        /// </summary>
        /// <param name="result">The result.</param>
        public void ResponseInitialPW(IAsyncResult result)
        {
            string rCode = "";
            try
            {
                // WebResponse를 받아옴
                HttpWebResponse webResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                // request redirect page(301→200)
                if (webResponse.StatusCode == HttpStatusCode.MovedPermanently || webResponse.StatusCode == HttpStatusCode.Found)
                {
                    string strnextUrl = GetRedirectLocation(webResponse);
                    webResponse.Close();
                    if (strnextUrl.Equals(""))
                    {
                        return;
                    }

                    SunapiWebRequest webRequest = new SunapiWebRequest(_device, strnextUrl, true);
                    ThreadPool.RegisterWaitForSingleObject(webRequest.NoDigestBeginGetResponse(new AsyncCallback(ResponseInitialPW)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }

                string responseStreams = new StreamReader(webResponse.GetResponseStream()).ReadToEnd();

                // Checks for "OK" anywhere in the body rather than an exact match, so surrounding
                // text is allowed.
                if (responseStreams.Contains("OK"))
                {
                    rCode = "Success";
                }
                else
                {
                    rCode = "Fail";
                }

                webResponse.Close();
            }
            catch (WebException)
            {
            }
            _callback.Invoke(_device, rCode, null);
        }

        #endregion Responses
    }
}
