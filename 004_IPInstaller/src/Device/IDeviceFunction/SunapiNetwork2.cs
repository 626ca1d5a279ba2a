/*
 * Reads and changes a network device's interface, DNS, RTSP, port, SSL, CA certificate, TLS, UPnP,
 * Bonjour and initial-password settings over its CGI interface, copying parsed values onto the
 * RemoteDevice and reporting results through a callback. Each public method checks its arguments,
 * stores the device and callback in shared fields, queues an async worker and returns Success at
 * once. The worker sends one request with SunapiHttpClient, and a matching response processor
 * follows 301/302 redirects, splits the body into CRLF lines and matches key prefixes. Some
 * processors chain further requests, so several requests end in a single callback.
 */
using IP_Installer.Common;
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using IP_Installer.CommonEnum;

namespace IP_Installer.Device.IDeviceFunction
{
    /// <summary>
    /// Implements ISunapiNetwork with one request per operation. An instance keeps only the last
    /// device, callback and RTSP port it was given, so overlapping calls on the same instance share
    /// those three fields while each async chain carries its own device and callback parameters.
    /// </summary>
    class SunapiNetwork2 : ISunapiNetwork
    {
        /// <summary>
        /// Device of the most recent public call. HandleWebException, ResponseInitialPW and Timeout
        /// report against this field rather than against the device passed down the async chain, so
        /// a later call on the same instance changes which device their messages name.
        /// </summary>
        private RemoteDevice _device;
        /// <summary>
        /// Callback of the most recent public call, used together with _device by the shared error
        /// path and by the legacy password and timeout handlers.
        /// </summary>
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback;
        /// <summary>
        /// RTSP port stored by SetNetworkInfo before its worker starts and read back by
        /// ProcessSetDnsResponse once the DNS write has returned OK; nothing else in this class
        /// writes it.
        /// </summary>
        private int _rtspPort;

        #region Sunapi Response Constants
        /// <summary>
        /// Key prefixes found in response lines. Parsers test a line with Contains and then take
        /// Substring(prefix.Length), which only yields the value when the key begins the line:
        /// "HostName=cam1" gives "cam1", while the same key later in a line would give a wrong
        /// slice.
        /// </summary>
        private static class ResponseConstants
        {
            // Network Interface
            public const string IPv4Gateway = "IPv4Gateway=";
            public const string IPv4PrefixLength = "IPv4PrefixLength=";
            public const string HostName = "HostName=";
            public const string IPv4Type = "IPv4Type=";
            public const string InterfaceName = "InterfaceName=";
            public const string MACAddress = "MACAddress=";
            public const string IPv4Address = "IPv4Address=";
            public const string IPv4SubnetMask = "IPv4SubnetMask=";
            public const string LinkStatus = "LinkStatus=";

            // DNS
            public const string PrimaryDns = "PrimaryDNS=";
            public const string SecondaryDns = "SecondaryDNS=";
            public const string DnsType = "Type=";

            // RTSP
            public const string RtspPort = "Port=";
            public const string RtspMobilePort = "MobilePort=";
            public const string ProfileSessionPolicy = "ProfileSessionPolicy=";

            // Ports
            public const string HttpPort = "HTTPPort=";
            public const string HttpsPort = "HTTPSPort=";
            public const string RTSPPort = "RTSPPort=";

            // InitCgi
            public const string MaxChannel = "MaxChannel=";
            public const string Initialized = "Initialized=";
            public const string PublicKey = "PublicKey=";

            // UPnP/Bonjour
            public const string Enable = "Enable=";
            /// <summary>
            /// Colon-separated key used by the cgi-bin UPnP and Bonjour responses, whose value is 1
            /// or 0 rather than True or False.
            /// </summary>
            public const string Use = "use:";

            // SSL/TLS
            public const string Policy = "Policy=";
            public const string PublicCertificateInstalled = "PublicCertificateInstalled=";
            public const string SelfSignedCertificateInstalled = "SelfSignedCertificateInstalled=";
            public const string PublicCertificateName = "PublicCertificateName=";
            public const string UpdateDeviceHostname = "UpdateDeviceHostname=";
            public const string CertificateInUse = "CertificateInUse=";
            public const string ClientCertificateAuthenticationEnable = "ClientCertificateAuthenticationEnable=";
            public const string ClientCertificateAuthenticationMode = "ClientCertificateAuthenticationMode=";

            // Certificate
            public const string Certificate = "Certificate.";
        }
        #endregion

        #region Helper Methods

        /// <summary>
        /// HTTP 리다이렉트 처리 헬퍼
        /// </summary>
        private async System.Threading.Tasks.Task<bool> HandleRedirectionAsync(
            System.Net.Http.HttpResponseMessage response, 
            Func<System.Threading.Tasks.Task> redirectAction)
        {
            // Only 301 and 302 count as redirects here; any other status, including other 3xx
            // codes, falls through to normal parsing by the caller.
            if (response.StatusCode == System.Net.HttpStatusCode.MovedPermanently || 
                response.StatusCode == System.Net.HttpStatusCode.Found)
            {
                // A missing Location header becomes null through the null-conditional and is then
                // treated the same as an empty one.
                string redirectUrl = response.Headers.Location?.ToString();
                if (string.IsNullOrEmpty(redirectUrl))
                {
                    // Returning false lets the caller go on to parse this redirect response's body
                    // as though it were the real answer.
                    return false;
                }
                
                // The caller's action re-reads Location, opens a new client on it and runs the
                // same processor on the new response, so a chain of redirects is followed by
                // recursion; true then tells the caller the work is already done and it must not
                // parse this response.
                await redirectAction();
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// 응답 내용 읽기 헬퍼
        /// </summary>
        private async System.Threading.Tasks.Task<string> ReadResponseContentAsync(System.Net.Http.HttpResponseMessage response)
        {
            return await response.Content.ReadAsStringAsync();
        }

        /// <summary>
        /// 날짜 문자열 파싱 헬퍼
        /// </summary>
        private DateTime ParseDateTime(string datetime)
        {
            // Null or empty input yields DateTime.MinValue, the same value returned for any
            // unparsable date, so callers cannot tell a missing date from a malformed one.
            if (string.IsNullOrEmpty(datetime))
                return DateTime.MinValue;

            // One pass of Replace turns each pair of spaces into one, so a double space between
            // fields no longer produces an empty token; three spaces in a row still leave two.
            datetime = datetime.Replace("  ", " ");
            string[] arrayDatetime = datetime.Split(' ');
            // Exactly five tokens are required; any other count returns MinValue without calling
            // DateTime.Parse.
            if (arrayDatetime.Length != 5)
                return DateTime.MinValue;

            DateTime returnDateTime;
            try
            {
                // Tokens are reordered as 1 0 3 2 4, so an input "A B C D E" is parsed as "B A D C
                // E"; DateTime.Parse reads that with the current culture's rules.
                returnDateTime = DateTime.Parse(
                    arrayDatetime[1] + " " + arrayDatetime[0] + " " + 
                    arrayDatetime[3] + " " + arrayDatetime[2] + " " + arrayDatetime[4]);
                // ToUniversalTime treats a value of Unspecified kind as local time, so the stored
                // certificate dates are in UTC.
                returnDateTime = returnDateTime.ToUniversalTime();
            }
            catch
            {
                // A FormatException or any other parse failure becomes MinValue instead of
                // reaching the response processor, so one bad date does not stop the rest of the
                // certificate list from being read.
                returnDateTime = DateTime.MinValue;
            }
            
            return returnDateTime;
        }

        /// <summary>
        /// 예외 처리 헬퍼
        /// </summary>
        private void HandleWebException(Exception ex, string operation = null)
        {
            // An HttpRequestException is reported as "LoginFail"; every other exception type is
            // reported as whatever the device's StateCheck returns for ConnectFailure, whatever
            // the real cause was.
            string log = ex is System.Net.Http.HttpRequestException 
                ? "LoginFail" 
                : _device.StateCheck(WebExceptionStatus.ConnectFailure);
            // Reports through _device and _callback, the fields set by the latest public call, not
            // through the device and callback the failing chain was given. Only the DNS view
            // passes an operation tag ("getDns"); other callers leave it null.
            _callback(_device, log, operation);
        }

        /// <summary>
        /// Network Interface 응답 처리
        /// </summary>
        private async System.Threading.Tasks.Task ProcessNetworkInterfaceResponse(
            System.Net.Http.HttpResponseMessage response,
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                // For a 301/302 with a Location, the lambda fetches the new URL and re-enters this
                // method on that response, and this call returns without touching the device; the
                // same pattern opens every response processor below.
                if (await HandleRedirectionAsync(response, async () =>
                {
                    string redirectUrl = response.Headers.Location?.ToString();
                    // The third constructor argument marks the client as a redirect request, and
                    // disposal after the nested processor returns means the whole rest of the
                    // chain runs inside this using block.
                    using (var redirectClient = new SunapiHttpClient(device, redirectUrl, true))
                    {
                        var redirectResponse = await redirectClient.GetResponseAsync();
                        await ProcessNetworkInterfaceResponse(redirectResponse, device, callback);
                    }
                }))
                {
                    return;
                }

                string responseContent = await ReadResponseContentAsync(response);
                // The body is split on CRLF only, and each resulting line is handed to
                // ProcessNetworkInterfaceLine in order together with the running interface state.
                string[] send_line = Regex.Split(responseContent, "\r\n");
                
                // Reaching this point means the interface view answered, so the device is marked
                // as supporting IP installation even if no key in the body is recognised.
                device.IsSupportIpInstall = true;
                // Interfaces from any earlier read are dropped so the dictionary reflects only
                // this response.
                device.Network.InterfaceNetwork.Clear();

                // key and InterfaceNetwork carry state across lines: key names the interface being
                // filled and InterfaceNetwork collects its fields until the next InterfaceName
                // line flushes it into the dictionary.
                string key = "";
                var InterfaceNetwork = new InterfaceNetwork();

                foreach (string line in send_line)
                {
                    ProcessNetworkInterfaceLine(line, device, ref key, ref InterfaceNetwork);
                }

                // Flushes the last interface, which no following InterfaceName line would add. A
                // name already in the dictionary is skipped, and the empty catch swallows any Add
                // failure so the chain still continues.
                if (!string.IsNullOrEmpty(key) && !device.Network.InterfaceNetwork.ContainsKey(key))
                {
                    try
                    {
                        device.Network.InterfaceNetwork.Add(key, InterfaceNetwork);
                    }
                    catch { }
                }

                // Waits 150 ms before the next request of the chain; the interface result itself
                // is not sent to the callback at this point.
                await System.Threading.Tasks.Task.Delay(150);
                
                System.Console.WriteLine($"[{device.Network.IPAddress}] GetDnsInfo 요청");
                // Continues the chain with the DNS view, whose processor goes on to the RTSP view;
                // the RTSP processor makes the one success callback for the whole read.
                await GetDNSAsync(device, callback);
            }
            catch (Exception ex)
            {
                // Any failure that escapes parsing or the chained calls is logged with the device
                // address and reported through HandleWebException with no operation tag.
                System.Console.WriteLine($"[{device.Network.IPAddress}] Interface exception :: {ex}");
                HandleWebException(ex);
            }
        }

        /// <summary>
        /// Network Interface 응답 라인 처리
        /// </summary>
        private void ProcessNetworkInterfaceLine(
            string line, 
            RemoteDevice device, 
            ref string key, 
            ref InterfaceNetwork interfaceNetwork)
        {
            // Keys are tested in a fixed order and the first one a line contains wins, so a line
            // is never applied to two fields.
            if (line.Contains(ResponseConstants.IPv4Type))
            {
                device.Network.IPv4Type = line.Substring(ResponseConstants.IPv4Type.Length);
                // Maps the address type to NetworkMode: Manual gives Static, DHCP gives DHCP and
                // PPPoE gives Pppoe. Any other value is still stored as IPv4Type but leaves
                // NetworkMode as it was.
                switch (device.Network.IPv4Type)
                {
                    case "Manual":
                        device.NetworkMode = DeviceNetworkMode.Static;
                        break;
                    case "DHCP":
                        device.NetworkMode = DeviceNetworkMode.DHCP;
                        break;
                    case "PPPoE":
                        device.NetworkMode = DeviceNetworkMode.Pppoe;
                        break;
                }
            }
            else if (line.Contains(ResponseConstants.IPv4Gateway))
            {
                // Gateway, prefix length and host name go onto device.Network, not onto an
                // interface, so when several interfaces report them the last one in the response
                // wins.
                device.Network.Gateway = line.Substring(ResponseConstants.IPv4Gateway.Length);
            }
            else if (line.Contains(ResponseConstants.IPv4PrefixLength))
            {
                string prefixLength = line.Substring(ResponseConstants.IPv4PrefixLength.Length);
                // The prefix-length text is passed to DataDefine.ConvertSubnetToPrefix and the
                // result is stored as the device-wide SubnetMask; an IPv4SubnetMask= line only
                // fills the per-interface field below.
                device.Network.SubnetMask = DataDefine.ConvertSubnetToPrefix(prefixLength);
            }
            else if (line.Contains(ResponseConstants.HostName))
            {
                device.Network.HostName = line.Substring(ResponseConstants.HostName.Length);
            }
            else if (line.Contains(ResponseConstants.InterfaceName))
            {
                // A new InterfaceName line closes the interface being filled and starts the next
                // one; see ProcessInterfaceName for how the previous entry is stored.
                ProcessInterfaceName(line, device, ref key, ref interfaceNetwork);
            }
            else if (line.Contains(ResponseConstants.MACAddress))
            {
                // The MAC address is uppercased. This and the fields below go into the interface
                // currently being filled, including lines that arrive before the first
                // InterfaceName line.
                interfaceNetwork.MACAddress = line.Substring(ResponseConstants.MACAddress.Length).ToUpper();
            }
            else if (line.Contains(ResponseConstants.LinkStatus))
            {
                interfaceNetwork.LinkStatus = line.Substring(ResponseConstants.LinkStatus.Length);
            }
            else if (line.Contains(ResponseConstants.IPv4Address))
            {
                // IPv4Address= is stored only on the interface; device.Network.IPAddress is not
                // changed by this parse.
                interfaceNetwork.IPv4Address = line.Substring(ResponseConstants.IPv4Address.Length);
            }
            else if (line.Contains(ResponseConstants.IPv4SubnetMask))
            {
                interfaceNetwork.IPv4SubnetMask = line.Substring(ResponseConstants.IPv4SubnetMask.Length);
            }
        }

        /// <summary>
        /// Interface Name 처리
        /// </summary>
        private void ProcessInterfaceName(
            string line, 
            RemoteDevice device, 
            ref string key, 
            ref InterfaceNetwork interfaceNetwork)
        {
            // Before taking the new name, the object filled so far is added under the previous key
            // and a fresh object is started. On the first InterfaceName line key is still empty,
            // so nothing is added and the initial object, with any fields read before it, receives
            // this name.
            if (!string.IsNullOrEmpty(key) && !device.Network.InterfaceNetwork.ContainsKey(key))
            {
                device.Network.InterfaceNetwork.Add(key, interfaceNetwork);
                interfaceNetwork = new InterfaceNetwork();
            }
            // Example: for InterfaceName=eth0, LinkStatus=Connected, InterfaceName=eth1, the eth1
            // line adds eth0 with its link status and the fresh object takes eth1 as both its key
            // and its InterfaceName.
            key = line.Substring(ResponseConstants.InterfaceName.Length);
            interfaceNetwork.InterfaceName = key;
        }

        /// <summary>
        /// DNS 응답 처리
        /// </summary>
        private async System.Threading.Tasks.Task ProcessNetworkDnsResponse(
            System.Net.Http.HttpResponseMessage response,
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                if (await HandleRedirectionAsync(response, async () =>
                {
                    string redirectUrl = response.Headers.Location?.ToString();
                    using (var redirectClient = new SunapiHttpClient(device, redirectUrl, true))
                    {
                        var redirectResponse = await redirectClient.GetResponseAsync();
                        await ProcessNetworkDnsResponse(redirectResponse, device, callback);
                    }
                }))
                {
                    return;
                }

                string responseContent = await ReadResponseContentAsync(response);
                string[] send_line = Regex.Split(responseContent, "\r\n");
                
                foreach (string line in send_line)
                {
                    // Each recognised key also sets a flag under NetworkAttributes.Dns recording
                    // that the device reports it; SetNetworkInfo later uses IsType to decide
                    // whether to send a DNS type or skip the DNS write.
                    if (line.Contains(ResponseConstants.PrimaryDns))
                    {
                        device.Network.Dns1 = line.Substring(ResponseConstants.PrimaryDns.Length);
                        device.NetworkAttributes.Dns.IsPrimaryDNS = true;
                    }
                    else if (line.Contains(ResponseConstants.SecondaryDns))
                    {
                        device.Network.Dns2 = line.Substring(ResponseConstants.SecondaryDns.Length);
                        device.NetworkAttributes.Dns.IsSecondaryDNS = true;
                    }
                    else if (line.Contains(ResponseConstants.DnsType))
                    {
                        device.Network.DnsType = line.Substring(ResponseConstants.DnsType.Length);
                        device.NetworkAttributes.Dns.IsType = true;
                    }
                }
                
                // Next step of the chain is the RTSP view, reached through
                // GetProfileSessionPolicyAsync; the DNS values are not sent to the callback on
                // their own.
                System.Console.WriteLine($"[{device.Network.IPAddress}] GetRtspInfo 요청");
                await GetProfileSessionPolicyAsync(device, callback);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine($"[{device.Network.IPAddress}] Dns exception :: {ex}");
                // Only this stage tags its failure with "getDns", which lets the receiver tell a
                // failed DNS read from other network errors.
                HandleWebException(ex, "getDns");
            }
        }

        /// <summary>
        /// RTSP 응답 처리
        /// </summary>
        private async System.Threading.Tasks.Task ProcessNetworkRtspResponse(
            System.Net.Http.HttpResponseMessage response,
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                if (await HandleRedirectionAsync(response, async () =>
                {
                    string redirectUrl = response.Headers.Location?.ToString();
                    using (var redirectClient = new SunapiHttpClient(device, redirectUrl, true))
                    {
                        var redirectResponse = await redirectClient.GetResponseAsync();
                        await ProcessNetworkRtspResponse(redirectResponse, device, callback);
                    }
                }))
                {
                    return;
                }

                string responseContent = await ReadResponseContentAsync(response);
                string[] send_line = Regex.Split(responseContent, "\r\n");
                
                foreach (string line in send_line)
                {
                    // A MobilePort= line also contains Port=, so it is skipped here; without this
                    // test its value would overwrite the RTSP port taken from the Port= line.
                    if (!line.Contains(ResponseConstants.RtspMobilePort))
                    {
                        if (line.Contains(ResponseConstants.RtspPort))
                        {
                            // Convert.ToInt32 throws on non-numeric text, which sends the whole
                            // step to the catch and HandleWebException instead of the success
                            // callback.
                            device.Network.Rtsp = Convert.ToInt32(line.Substring(ResponseConstants.RtspPort.Length));
                        }
                        else if (line.Contains(ResponseConstants.ProfileSessionPolicy))
                        {
                            device.Network.ProfileSessionPolicy = line.Substring(ResponseConstants.ProfileSessionPolicy.Length);
                            // Parsing stops at the ProfileSessionPolicy line, so a Port= line that
                            // appears after it is never read.
                            break;
                        }
                    }
                }
                // Final callback of every chain that reaches the RTSP view: GetNetworkInfo,
                // GetPorts, GetDNS, GetProfileSessionPolicy and the SetNetworkInfo write flow. By
                // now the interface, DNS and RTSP values are all stored on the device.
                callback(device, "Success", "getRtsp");
            }
            catch (Exception ex)
            {
                System.Console.WriteLine($"[{device.Network.IPAddress}] Rtsp exception :: {ex}");
                HandleWebException(ex);
            }
        }

        /// <summary>
        /// Ports 응답 처리
        /// </summary>
        private async System.Threading.Tasks.Task ProcessPortsResponse(
            System.Net.Http.HttpResponseMessage response,
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                if (await HandleRedirectionAsync(response, async () =>
                {
                    string redirectUrl = response.Headers.Location?.ToString();
                    using (var redirectClient = new SunapiHttpClient(device, redirectUrl, true))
                    {
                        var redirectResponse = await redirectClient.GetResponseAsync();
                        await ProcessPortsResponse(redirectResponse, device, callback);
                    }
                }))
                {
                    return;
                }

                string responseContent = await ReadResponseContentAsync(response);
                string[] send_line = Regex.Split(responseContent, "\r\n");
                
                foreach (string line in send_line)
                {
                    // Ports are read with int.Parse, so an empty or non-numeric value throws and
                    // the step ends in HandleWebException before the DNS and RTSP reads are made.
                    if (line.Contains(ResponseConstants.HttpPort))
                    {
                        device.Network.Http = int.Parse(line.Substring(ResponseConstants.HttpPort.Length));
                    }
                    else if (line.Contains(ResponseConstants.HttpsPort))
                    {
                        device.Network.Https = int.Parse(line.Substring(ResponseConstants.HttpsPort.Length));
                    }
                    else if (line.Contains(ResponseConstants.RTSPPort))
                    {
                        device.Network.Rtsp = int.Parse(line.Substring(ResponseConstants.RTSPPort.Length));
                    }
                }
                // After storing the ports the chain continues with the DNS and RTSP views, and the
                // callback fires once at the end with Success and "getRtsp".
                await GetDNSAsync(device, callback);
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        /// <summary>
        /// SSL Policy 응답 처리
        /// </summary>
        private async System.Threading.Tasks.Task ProcessSSLPolicyResponse(
            System.Net.Http.HttpResponseMessage response,
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // The client certificate list is replaced before the response is examined, so on any
            // failure the device is left with an empty list; a redirect hop resets it again before
            // the recursive call refills it.
            device.Security.SSL.ClientCertificateList = new List<HttpCertificateData>();
            
            try
            {
                if (await HandleRedirectionAsync(response, async () =>
                {
                    string redirectUrl = response.Headers.Location?.ToString();
                    using (var redirectClient = new SunapiHttpClient(device, redirectUrl, true))
                    {
                        var redirectResponse = await redirectClient.GetResponseAsync();
                        await ProcessSSLPolicyResponse(redirectResponse, device, callback);
                    }
                }))
                {
                    return;
                }

                string responseContent = await ReadResponseContentAsync(response);
                string[] send_line = Regex.Split(responseContent, "\r\n");
                List<HttpCertificateData> certList = new List<HttpCertificateData>();
                // Captures the index, the field name up to the first '=' (the lazy match) and the
                // rest of the line as value: "Certificate.1.Issuer=CN=X" gives num 1, key Issuer
                // and result "CN=X".
                Regex regex = new Regex(@"Certificate\.(?<num>\d+)\.(?<key>.+?)[=](?<result>.+)");
                // Passed by ref through every line so each certificate field lands on the entry
                // started by the most recent CertificateName line.
                HttpCertificateData httpCertificateData = null;
                
                foreach (string line in send_line)
                {
                    ProcessSSLPolicyLine(line, device, certList, regex, ref httpCertificateData);
                }

                // Entries are collected in a local list and appended only after every line parsed,
                // so a parse exception part way leaves ClientCertificateList empty.
                device.Security.SSL.ClientCertificateList.AddRange(certList);
                callback(device, "Success", null);
            }
            catch (WebException weberr)
            {
                // WebException is handled apart so that protocol errors report the HTTP status
                // name; every other exception type goes through HandleWebException.
                HandleSSLException(weberr, device, callback);
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        /// <summary>
        /// SSL Policy 라인 처리
        /// </summary>
        private void ProcessSSLPolicyLine(
            string line,
            RemoteDevice device,
            List<HttpCertificateData> certList,
            Regex regex,
            ref HttpCertificateData httpCertificateData)
        {
            // Policy= is tested first and any line containing it goes to ProcessSSLPolicy. Lines
            // matching none of the SSL keys fall through to the certificate parser at the end of
            // the chain.
            if (line.Contains("Policy="))
            {
                ProcessSSLPolicy(line, device);
            }
            else if (line.Contains("PublicCertificateInstalled="))
            {
                // Convert.ToBoolean accepts True or False in any case, with surrounding spaces;
                // other text throws and ends the whole SSL parse in the catch of
                // ProcessSSLPolicyResponse.
                device.Security.SSL.PublicCertificateInstalled = Convert.ToBoolean(line.Substring("PublicCertificateInstalled=".Length));
            }
            else if (line.Contains("SelfSignedCertificateInstalled="))
            {
                device.Security.SSL.SelfSignedCertificateInstalled = Convert.ToBoolean(line.Substring("SelfSignedCertificateInstalled=".Length));
            }
            else if (line.Contains("PublicCertificateName="))
            {
                device.Security.SSL.PublicCertificateName = line.Substring("PublicCertificateName=".Length);
            }
            else if (line.Contains("UpdateDeviceHostname="))
            {
                device.Security.SSL.UpdateDeviceHostname = Convert.ToBoolean(line.Substring("UpdateDeviceHostname=".Length));
            }
            else if (line.Contains("CertificateInUse="))
            {
                device.Security.SSL.CertificateInUse = line.Substring("CertificateInUse=".Length);
            }
            else if (line.Contains("ClientCertificateAuthenticationEnable="))
            {
                device.Security.SSL.ClientCertificateAuthenticationEnable = Convert.ToBoolean(line.Substring("ClientCertificateAuthenticationEnable=".Length));
            }
            else if (line.Contains("ClientCertificateAuthenticationMode="))
            {
                device.Security.SSL.ClientCertificateAuthenticationMode = line.Substring("ClientCertificateAuthenticationMode=".Length);
            }
            else
            {
                // Certificate lines and any unknown keys arrive here; lines that do not fit the
                // certificate pattern are ignored by ProcessCertificateData.
                ProcessCertificateData(line, certList, regex, ref httpCertificateData);
            }
        }

        /// <summary>
        /// SSL Policy 처리
        /// </summary>
        private void ProcessSSLPolicy(string line, RemoteDevice device)
        {
            // Each listed value sets both IsHttp and IsHttps; an unlisted value leaves the two
            // flags as they were, but is still stored as Policy below.
            string policyValue = line.Substring(ResponseConstants.Policy.Length);
            switch (policyValue)
            {
                // Example: HTTPandHTTPSPublic turns both flags on, HTTPSProprietary leaves only
                // HTTPS on, and HTTP leaves only HTTP on.
                case "HTTPandHTTPSPublic":
                case "HTTPandHTTPSProprietary":
                    device.Network.IsHttp = true;
                    device.Network.IsHttps = true;
                    break;
                case "HTTPSPublic":
                case "HTTPSProprietary":
                    device.Network.IsHttp = false;
                    device.Network.IsHttps = true;
                    break;
                case "HTTP":
                    device.Network.IsHttp = true;
                    device.Network.IsHttps = false;
                    break;
            }
            device.Security.SSL.Policy = policyValue;
        }

        /// <summary>
        /// 인증서 데이터 처리
        /// </summary>
        private void ProcessCertificateData(
            string line,
            List<HttpCertificateData> certList,
            Regex regex,
            ref HttpCertificateData httpCertificateData)
        {
            // A line that does not match the certificate pattern changes nothing.
            Match okResult = regex.Match(line);
            if (okResult.Success)
            {
                // The \d+ group always holds digits, so int.Parse can only fail when the index
                // exceeds int.MaxValue, which throws out to the response processor's catch.
                int num = int.Parse(okResult.Groups["num"].Value);
                string key = okResult.Groups["key"].Value;
                string result = okResult.Groups["result"].Value;
                
                // Entries are grouped by the order of lines: CertificateName creates a new entry
                // and appends it to the list at once, and every later key fills that entry until
                // the next CertificateName.
                switch (key)
                {
                    case "CertificateName":
                        httpCertificateData = new HttpCertificateData { CertificateName = result };
                        certList.Add(httpCertificateData);
                        break;
                    case "Type":
                        // Fields that arrive before any CertificateName line have no entry to fill
                        // and are dropped.
                        if (httpCertificateData != null) httpCertificateData.Type = result;
                        break;
                    case "Subject":
                        if (httpCertificateData != null) httpCertificateData.Subject = result;
                        break;
                    case "SubjectAlternativeName":
                        if (httpCertificateData != null) httpCertificateData.SubjectAlternativeName = result;
                        break;
                    case "Issuer":
                        if (httpCertificateData != null) httpCertificateData.Issuer = result;
                        break;
                    case "IssueDate":
                        // Dates go through ParseDateTime, so an unreadable date is stored as
                        // DateTime.MinValue instead of failing the whole parse.
                        if (httpCertificateData != null) httpCertificateData.IssueDate = ParseDateTime(result);
                        break;
                    case "ExpiryDate":
                        if (httpCertificateData != null) httpCertificateData.ExpiryDate = ParseDateTime(result);
                        break;
                    case "Version":
                        if (httpCertificateData != null) httpCertificateData.Version = result;
                        break;
                    case "SerialNumber":
                        if (httpCertificateData != null) httpCertificateData.SerialNumber = result;
                        break;
                    case "Signature":
                        if (httpCertificateData != null) httpCertificateData.Signature = result;
                        break;
                    case "Thumbprint":
                        if (httpCertificateData != null) httpCertificateData.Thumbprint = result;
                        break;
                    case "IsRemovable":
                        // Boolean fields use Convert.ToBoolean, which throws on anything but True
                        // or False text and aborts the whole SSL parse.
                        if (httpCertificateData != null) httpCertificateData.IsRemovable = Convert.ToBoolean(result);
                        break;
                    case "IsEncrypted":
                        if (httpCertificateData != null) httpCertificateData.IsEncrypted = Convert.ToBoolean(result);
                        break;
                }
            }
        }

        /// <summary>
        /// SSL 웹 예외 처리
        /// </summary>
        private void HandleSSLException(WebException e, RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // Starts from the device's own description of the WebException status, used as-is for
            // every non-protocol failure.
            string log = device.StateCheck(e.Status);
            // For HTTP errors that carry a response, the log becomes the status enum name, for
            // example "Unauthorized" for a 401, and the response is closed here after it is read.
            if (e.Status == WebExceptionStatus.ProtocolError)
            {
                HttpWebResponse response = e.Response as HttpWebResponse;
                if (response != null)
                {
                    System.Console.WriteLine($"{device.Network.IPAddress} :: Error : {response.StatusCode}");
                    log = response.StatusCode.ToString();
                    response.Close();
                }
            }
            // Unlike HandleWebException, this path reports through the device and callback it was
            // given, with a null tag.
            callback(device, log, null);
        }

        /// <summary>
        /// CA 인증서 응답 처리
        /// </summary>
        private async System.Threading.Tasks.Task ProcessCaCertificateResponse(
            System.Net.Http.HttpResponseMessage response,
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // The CA list is replaced up front, so any failure leaves it empty.
            device.Security.SSL.CACertificateList = new List<HttpCertificateData>();
            // isNG and sb collect the device's error text: once a line equal to NG is seen, that
            // line and every later one are gathered instead of parsed.
            bool isNG = false;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            
            try
            {
                if (await HandleRedirectionAsync(response, async () =>
                {
                    string redirectUrl = response.Headers.Location?.ToString();
                    using (var redirectClient = new SunapiHttpClient(device, redirectUrl, true))
                    {
                        var redirectResponse = await redirectClient.GetResponseAsync();
                        await ProcessCaCertificateResponse(redirectResponse, device, callback);
                    }
                }))
                {
                    return;
                }

                string responseContent = await ReadResponseContentAsync(response);
                string[] send_line = Regex.Split(responseContent, "\r\n");
                // certCount holds the certificate number being filled, starting at 1 to match the
                // one entry already placed in certList.
                int certCount = 1;
                // Starts with one blank entry for certificate 1, so with no certificate lines in
                // the body the list still holds that blank entry.
                List<HttpCertificateData> certList = new List<HttpCertificateData> { new HttpCertificateData() };
                
                foreach (string line in send_line)
                {
                    // Example: a body of "NG" followed by an error line sends both lines to sb,
                    // and the callback receives them joined with newlines instead of "Success".
                    if (line.Equals("NG") | isNG)
                    {
                        isNG = true;
                        sb.AppendLine(line);
                    }
                    else
                    {
                        ProcessCaCertificateLine(line, certList, ref certCount);
                    }
                }

                // Entries parsed before an NG line are still appended to the device before the
                // callback.
                device.Security.SSL.CACertificateList.AddRange(certList);
                string resultMessage = isNG ? sb.ToString() : "Success";
                callback(device, resultMessage, null);
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        /// <summary>
        /// CA 인증서 라인 처리
        /// </summary>
        private void ProcessCaCertificateLine(
            string line,
            List<HttpCertificateData> certList,
            ref int certCount)
        {
            // Lines without the Certificate. prefix are ignored. A prefixed line with no '.' after
            // the number makes IndexOf return -1 and Substring throw, which ends the parse in
            // HandleWebException.
            if (line.Contains(ResponseConstants.Certificate))
            {
                // Every digit up to the next '.' after "Certificate." is read. "Certificate.3.Type=X"
                // gives "3", and "Certificate.12.Type=X" gives "12".
                int numberStart = ResponseConstants.Certificate.Length;
                string tempCount = line.Substring(numberStart, line.IndexOf('.', numberStart) - numberStart);
                // A new entry is added only when the number changes and is not "1". Properties
                // always go to the newest entry, so gaps in the numbering do not matter.
                if (!tempCount.Equals("1") && certCount != int.Parse(tempCount))
                {
                    certCount = int.Parse(tempCount);
                    certList.Add(new HttpCertificateData());
                }
                
                ProcessCaCertificateProperty(line, certList, certList.Count, tempCount);
            }
        }

        /// <summary>
        /// CA 인증서 속성 처리
        /// </summary>
        private void ProcessCaCertificateProperty(
            string line,
            List<HttpCertificateData> certList,
            int certCount,
            string number)
        {
            // The caller passes the entry count, so this index is the newest entry, which holds
            // the certificate being read.
            var cert = certList[certCount - 1];
            
            // Each key is matched with the certificate's own number inside it, so
            // "Certificate.2.Type=" matches only when number is "2". Subject= is safely tested
            // before SubjectAlternativeName=, since the longer key has no '=' right after Subject.
            if (line.Contains($"Certificate.{number}.CertificateName="))
            {
                cert.CertificateName = line.Substring($"Certificate.{number}.CertificateName=".Length);
            }
            else if (line.Contains($"Certificate.{number}.Type="))
            {
                cert.Type = line.Substring($"Certificate.{number}.Type=".Length);
            }
            else if (line.Contains($"Certificate.{number}.Subject="))
            {
                cert.Subject = line.Substring($"Certificate.{number}.Subject=".Length);
            }
            else if (line.Contains($"Certificate.{number}.SubjectAlternativeName="))
            {
                cert.SubjectAlternativeName = line.Substring($"Certificate.{number}.SubjectAlternativeName=".Length);
            }
            else if (line.Contains($"Certificate.{number}.Issuer="))
            {
                cert.Issuer = line.Substring($"Certificate.{number}.Issuer=".Length);
            }
            else if (line.Contains($"Certificate.{number}.IssueDate="))
            {
                cert.IssueDate = ParseDateTime(line.Substring($"Certificate.{number}.IssueDate=".Length));
            }
            else if (line.Contains($"Certificate.{number}.ExpiryDate="))
            {
                cert.ExpiryDate = ParseDateTime(line.Substring($"Certificate.{number}.ExpiryDate=".Length));
            }
            else if (line.Contains($"Certificate.{number}.Version="))
            {
                cert.Version = line.Substring($"Certificate.{number}.Version=".Length);
            }
            else if (line.Contains($"Certificate.{number}.SerialNumber="))
            {
                cert.SerialNumber = line.Substring($"Certificate.{number}.SerialNumber=".Length);
            }
            else if (line.Contains($"Certificate.{number}.Signature="))
            {
                cert.Signature = line.Substring($"Certificate.{number}.Signature=".Length);
            }
            else if (line.Contains($"Certificate.{number}.Thumbprint="))
            {
                cert.Thumbprint = line.Substring($"Certificate.{number}.Thumbprint=".Length);
            }
            else if (line.Contains($"Certificate.{number}.IsRemovable="))
            {
                string isRemovable = line.Substring($"Certificate.{number}.IsRemovable=".Length);
                // A dash value is skipped and IsRemovable keeps its default; any other non-boolean
                // text throws in Convert.ToBoolean.
                if (!isRemovable.Equals("-"))
                {
                    cert.IsRemovable = Convert.ToBoolean(isRemovable);
                }
            }
        }

        /// <summary>
        /// TLS Version 응답 처리
        /// </summary>
        private async System.Threading.Tasks.Task ProcessTlsVersionResponse(
            System.Net.Http.HttpResponseMessage response,
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                if (await HandleRedirectionAsync(response, async () =>
                {
                    string redirectUrl = response.Headers.Location?.ToString();
                    using (var redirectClient = new SunapiHttpClient(device, redirectUrl, true))
                    {
                        var redirectResponse = await redirectClient.GetResponseAsync();
                        await ProcessTlsVersionResponse(redirectResponse, device, callback);
                    }
                }))
                {
                    return;
                }

                string responseContent = await ReadResponseContentAsync(response);
                string[] send_line = Regex.Split(responseContent, "\r\n");
                
                // Key stems for the legacy string list; all four have the same length, which
                // ProcessLegacyTlsVersions relies on when it slices off the value.
                string[] tlsVersions = new string[]
                {
                    "Version.TLSv1_0",
                    "Version.TLSv1_1",
                    "Version.TLSv1_2",
                    "Version.TLSv1_3"
                };

                // Clears the results of any earlier read before parsing, so versions and cipher
                // lists are rebuilt from this response.
                InitializeTlsVersions(device);

                // Group 1 is the version name and group 2 the field: "Version.TLSv1_2.Enable=True"
                // gives TLSv1_2, Enable and True. Other fields of a version do not match.
                Regex versionRegex = new Regex(@"Version\.(TLSv1_\d|TLSv1_3)\.(Enable|SupportedCipherModes)=(?<result>.+)");
                // Matches CipherMode= but not SupportedCipherModes= lines, because in the latter
                // an s stands between CipherMode and '='.
                Regex cipherModeRegex = new Regex(@"CipherMode[=](?<result>.+)");

                foreach (string line in send_line)
                {
                    ProcessTlsVersionLine(line, device, versionRegex, cipherModeRegex, tlsVersions);
                }

                // Success is reported once every line is parsed, whatever versions were found; a
                // bool.Parse failure on an Enable value instead ends in HandleWebException.
                callback(device, "Success", null);
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        /// <summary>
        /// TLS Version 초기화
        /// </summary>
        private void InitializeTlsVersions(RemoteDevice device)
        {
            // The flat TlsVersion string list is cleared whenever it exists. The structured TLS
            // lists and CipherMode are reset only when TLSVersion already holds entries.
            device.Network.TlsVersion?.Clear();
            if (device.Network.TLS.TLSVersion.Count > 0)
            {
                device.Network.TLS.TLSVersion.Clear();
                device.Network.TLS.secureList.Clear();
                device.Network.TLS.compatibleList.Clear();
                device.Network.TLS.CipherMode = string.Empty;
            }
        }

        /// <summary>
        /// TLS Version 라인 처리
        /// </summary>
        private void ProcessTlsVersionLine(
            string line,
            RemoteDevice device,
            Regex regex,
            Regex modeRegex,
            string[] tlsVersions)
        {
            // Each line is passed to all three parsers in turn rather than an if/else chain, so
            // the structured list, CipherMode and the flat string list are all filled in the same
            // pass.
            Match okResult = regex.Match(line);
            if (okResult.Success)
            {
                ProcessTlsVersionMatch(okResult, device);
            }

            Match cipherResult = modeRegex.Match(line);
            if (cipherResult.Success)
            {
                device.Network.TLS.CipherMode = cipherResult.Groups["result"].Value;
            }

            ProcessLegacyTlsVersions(line, device, tlsVersions);
        }

        /// <summary>
        /// TLS Version 매칭 결과 처리
        /// </summary>
        private void ProcessTlsVersionMatch(Match match, RemoteDevice device)
        {
            string readyVersionProtocol = match.Groups[1].Value;
            string key = match.Groups[2].Value;
            string result = match.Groups["result"].Value;

            // Looks up an entry already made for this version: the first field seen for a version
            // creates it, a second field updates the same object.
            TlsVersion tlsVersion = device.Network.TLS.getTlsVerseion(readyVersionProtocol);
            bool isList = false;
            
            if (tlsVersion == null)
            {
                tlsVersion = new TlsVersion(readyVersionProtocol);
                // isList defers adding the new entry until its field is set, so the list never
                // gains an entry without Enable or SupportedCipherModes filled.
                isList = true;
            }

            if (key.Equals("Enable"))
            {
                // bool.Parse accepts only True or False in any case; other text throws out of the
                // whole TLS parse.
                tlsVersion.Enable = bool.Parse(result);
            }
            else if (key.Equals("SupportedCipherModes"))
            {
                tlsVersion.SupportedCipherModes = result;
                // A value containing both words puts the version in both lists, so compatibleList
                // and secureList can overlap.
                if (result.Contains("Compatible"))
                {
                    device.Network.TLS.compatibleList.Add(readyVersionProtocol);
                }
                if (result.Contains("Secure"))
                {
                    device.Network.TLS.secureList.Add(readyVersionProtocol);
                }
            }
            
            if (isList)
            {
                device.Network.TLS.TLSVersion.Add(tlsVersion);
            }
        }

        /// <summary>
        /// 레거시 TLS Version 처리
        /// </summary>
        private void ProcessLegacyTlsVersions(string line, RemoteDevice device, string[] tlsVersions)
        {
            // Index i maps stem i to a display name, TLS1.0 to TLS1.3, which is added to the flat
            // list.
            for (int i = 0; i < tlsVersions.Length; i++)
            {
                // The value offset comes from entry 0 but fits all four, because each stem plus
                // ".Enable=" is 23 characters; the line must start with the key and its value must
                // be exactly "True".
                if (line.Contains(tlsVersions[i] + ".Enable=") &&
                    line.Substring((tlsVersions[0] + ".Enable=").Length) == "True")
                {
                    string tlsVersionString = null;
                    switch (i)
                    {
                        case 0: tlsVersionString = "TLS1.0"; break;
                        case 1: tlsVersionString = "TLS1.1"; break;
                        case 2: tlsVersionString = "TLS1.2"; break;
                        case 3: tlsVersionString = "TLS1.3"; break;
                    }
                    if (tlsVersionString != null)
                    {
                        device.Network.TlsVersion.Add(tlsVersionString);
                    }
                }
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Starts the network read chain of interface view, DNS view and RTSP view. On success the
        /// callback fires once with "Success" and "getRtsp"; otherwise the first stage that fails
        /// reports and the chain stops.
        /// </summary>
        public FunctionErrorCode GetNetworkInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // A null device or callback throws synchronously here, before the shared fields are
            // touched; every public method in this class starts this way.
            var safeDevice = device ?? throw new ArgumentNullException(nameof(device));
            var safeCallback = callback ?? throw new ArgumentNullException(nameof(callback));
            
            _device = safeDevice;
            _callback = safeCallback;

            // 비동기 작업 시작 — fire-and-forget 의도
            System.Threading.Tasks.Task.Run(async () => await GetNetworkInfoAsync(safeDevice, safeCallback));

            // Success only means the worker was queued; the real outcome arrives later through the
            // callback, on a thread-pool thread.
            return FunctionErrorCode.Success;
        }

        private async System.Threading.Tasks.Task GetNetworkInfoAsync(
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                var uri = "/stw-cgi/network.cgi?msubmenu=interface&action=view";
                
                // The client is disposed only after the processor returns, which includes the
                // nested DNS and RTSP requests of the chain.
                using (var client = new SunapiHttpClient(device, uri))
                {
                    var response = await client.GetResponseAsync();
                    await ProcessNetworkInterfaceResponse(response, device, callback);
                }
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        /// <summary>
        /// Reads the SSL policy, certificate flags and client certificate list; the callback
        /// receives Success with a null tag once parsing finishes.
        /// </summary>
        public FunctionErrorCode GetHttpInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            var safeDevice = device ?? throw new ArgumentNullException(nameof(device));
            var safeCallback = callback ?? throw new ArgumentNullException(nameof(callback));
            
            _device = safeDevice;
            _callback = safeCallback;

            // 비동기 작업 시작 — fire-and-forget 의도
            System.Threading.Tasks.Task.Run(async () => await GetHttpInfoAsync(safeDevice, safeCallback));

            return FunctionErrorCode.Success;
        }

        private async System.Threading.Tasks.Task GetHttpInfoAsync(
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                var uri = "/stw-cgi/security.cgi?msubmenu=ssl&action=view";
                
                using (var client = new SunapiHttpClient(device, uri))
                {
                    var response = await client.GetResponseAsync();
                    await ProcessSSLPolicyResponse(response, device, callback);
                }
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        /// <summary>
        /// Reads the CA certificates; the callback text is Success, or the NG error text the device
        /// returned.
        /// </summary>
        public FunctionErrorCode GetCaCertificateInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            var safeDevice = device ?? throw new ArgumentNullException(nameof(device));
            var safeCallback = callback ?? throw new ArgumentNullException(nameof(callback));
            
            _device = safeDevice;
            _callback = safeCallback;

            // 비동기 작업 시작 — fire-and-forget 의도
            System.Threading.Tasks.Task.Run(async () => await GetCaCertificateInfoAsync(safeDevice, safeCallback));

            return FunctionErrorCode.Success;
        }

        private async System.Threading.Tasks.Task GetCaCertificateInfoAsync(
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                var uri = "/stw-cgi/security.cgi?msubmenu=cacertificate&action=view";
                
                using (var client = new SunapiHttpClient(device, uri))
                {
                    var response = await client.GetResponseAsync();
                    await ProcessCaCertificateResponse(response, device, callback);
                }
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        /// <summary>
        /// Reads TLS versions and cipher mode. Run this before SetTlsVersion, which only sends
        /// versions already present in device.Network.TLS.
        /// </summary>
        public FunctionErrorCode GetTlsVersion(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            var safeDevice = device ?? throw new ArgumentNullException(nameof(device));
            var safeCallback = callback ?? throw new ArgumentNullException(nameof(callback));
            
            _device = safeDevice;
            _callback = safeCallback;

            // 비동기 작업 시작 — fire-and-forget 의도
            System.Threading.Tasks.Task.Run(async () => await GetTlsVersionAsync(safeDevice, safeCallback));

            return FunctionErrorCode.Success;
        }

        private async System.Threading.Tasks.Task GetTlsVersionAsync(
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                var uri = "/stw-cgi/security.cgi?msubmenu=tlsversion&action=view";
                
                using (var client = new SunapiHttpClient(device, uri))
                {
                    var response = await client.GetResponseAsync();
                    await ProcessTlsVersionResponse(response, device, callback);
                }
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }
        public FunctionErrorCode SetTlsVersion(RemoteDevice device, TlsData tlsData, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            var safeDevice = device ?? throw new ArgumentNullException(nameof(device));
            var safeCallback = callback ?? throw new ArgumentNullException(nameof(callback));
            
            _device = safeDevice;
            _callback = safeCallback;

            // A null tlsData returns Success with no request and no callback, so the caller gets
            // no completion notice in that case.
            if (tlsData == null)
            {
                return FunctionErrorCode.Success;
            }

            // 비동기 작업 시작 — fire-and-forget 의도
            System.Threading.Tasks.Task.Run(async () => await SetTlsVersionAsync(safeDevice, tlsData, safeCallback));

            return FunctionErrorCode.Success;
        }

        private async System.Threading.Tasks.Task SetTlsVersionAsync(
            RemoteDevice device,
            TlsData tlsData,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                // A failure while building the query, such as a null TLSVersion list in tlsData,
                // is caught below and reported like a network error.
                string uri = BuildTlsVersionQuery(device, tlsData);
                
                using (var client = new SunapiHttpClient(device, uri))
                {
                    var response = await client.GetResponseAsync();
                    await ProcessSetTlsVersionResponse(response, device, callback);
                }
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        /// <summary>
        /// TLS Version 쿼리 생성
        /// </summary>
        private string BuildTlsVersionQuery(RemoteDevice device, TlsData tlsData)
        {
            // CipherMode is always sent, and each version from tlsData only when the device
            // reported it earlier. Example: CipherMode Secure with TLSv1_2 enabled gives
            // "...&CipherMode=Secure&Version.TLSv1_2.Enable=True".
            string uri = "/stw-cgi/security.cgi?msubmenu=tlsversion&action=set" +
                         "&CipherMode=" + tlsData.CipherMode;
            
            foreach (TlsVersion recommend in tlsData.TLSVersion)
            {
                if (device.Network.TLS.getTlsVerseion(recommend.VersionName) != null)
                {
                    string enable = recommend.Enable ? "True" : "False";
                    uri += "&Version." + recommend.VersionName + ".Enable=" + enable;
                }
            }
            return uri;
        }

        /// <summary>
        /// TLS Version 설정 응답 처리
        /// </summary>
        private async System.Threading.Tasks.Task ProcessSetTlsVersionResponse(
            System.Net.Http.HttpResponseMessage response,
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                if (await HandleRedirectionAsync(response, async () =>
                {
                    string redirectUrl = response.Headers.Location?.ToString();
                    using (var redirectClient = new SunapiHttpClient(device, redirectUrl, true))
                    {
                        var redirectResponse = await redirectClient.GetResponseAsync();
                        await ProcessSetTlsVersionResponse(redirectResponse, device, callback);
                    }
                }))
                {
                    return;
                }

                // Only a 200 reaches the callback, with Success for a body of exactly OK and Fail
                // for anything else; other statuses end with no callback.
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    string responseContent = await ReadResponseContentAsync(response);
                    if (responseContent.Equals("OK"))
                    {
                        callback(device, "Success", null);
                    }
                    else
                    {
                        callback(device, "Fail", null);
                    }
                }
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        /// <summary>
        /// Reads the HTTP, HTTPS and RTSP ports, then continues into the DNS and RTSP views; the
        /// final callback is the RTSP step's Success with "getRtsp".
        /// </summary>
        public FunctionErrorCode GetPorts(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            var safeDevice = device ?? throw new ArgumentNullException(nameof(device));
            var safeCallback = callback ?? throw new ArgumentNullException(nameof(callback));
            
            _device = safeDevice;
            _callback = safeCallback;

            // 비동기 작업 시작 — fire-and-forget 의도
            System.Threading.Tasks.Task.Run(async () => await GetPortsAsync(safeDevice, safeCallback));

            return FunctionErrorCode.Success;
        }

        private async System.Threading.Tasks.Task GetPortsAsync(
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                var uri = "/stw-cgi/network.cgi?msubmenu=portconf&action=view";
                
                using (var client = new SunapiHttpClient(device, uri))
                {
                    var response = await client.GetResponseAsync();
                    await ProcessPortsResponse(response, device, callback);
                }
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        /// <summary>
        /// Writes DNS, then the RTSP port, then re-reads DNS and RTSP. The port is kept in
        /// _rtspPort because the DNS response handler reads it from there, not from a parameter.
        /// </summary>
        public FunctionErrorCode SetNetworkInfo(RemoteDevice device, int port, string dns1, string dns2, bool isDnsDhcp, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            var safeDevice = device ?? throw new ArgumentNullException(nameof(device));
            var safeCallback = callback ?? throw new ArgumentNullException(nameof(callback));
            
            _device = safeDevice;
            _callback = safeCallback;
            _rtspPort = port;

            // 비동기 작업 시작 — fire-and-forget 의도
            System.Threading.Tasks.Task.Run(async () => await SetNetworkInfoAsync(safeDevice, port, dns1, dns2, isDnsDhcp, safeCallback));

            return FunctionErrorCode.Success;
        }

        private async System.Threading.Tasks.Task SetNetworkInfoAsync(
            RemoteDevice device,
            int port,
            string dns1,
            string dns2,
            bool isDnsDhcp,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                // IsType comes from an earlier DNS read. If it was never set, a DHCP request skips
                // the DNS write and goes straight to the RTSP port step.
                if (isDnsDhcp && !device.NetworkAttributes.Dns.IsType)
                {
                    await SetRtspPortAsync(device, port, callback);
                    return;
                }

                string uri = BuildDnsQuery(device, dns1, dns2, isDnsDhcp);
                
                using (var client = new SunapiHttpClient(device, uri))
                {
                    var response = await client.GetResponseAsync();
                    await ProcessSetDnsResponse(response, device, callback);
                }
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        /// <summary>
        /// DNS 쿼리 생성
        /// </summary>
        private string BuildDnsQuery(RemoteDevice device, string dns1, string dns2, bool isDnsDhcp)
        {
            // The literal "..." is sent as an empty value. A null dns1 or dns2 throws here, and
            // the caller's catch reports it.
            string primaryDns = dns1.Equals("...") ? "" : dns1;
            string secondaryDns = dns2.Equals("...") ? "" : dns2;
            
            if (isDnsDhcp)
            {
                // DHCP sends only Type=DHCP, and the address arguments are ignored.
                return "/stw-cgi/network.cgi?msubmenu=dns&action=set&Type=DHCP";
            }
            
            string uri = "/stw-cgi/network.cgi?msubmenu=dns&action=set" +
                         "&PrimaryDNS=" + primaryDns +
                         "&SecondaryDNS=" + secondaryDns;
            
            // Type=Manual is added only for devices whose DNS view reported a Type. Example: dns1
            // and dns2 both "..." give "&PrimaryDNS=&SecondaryDNS=", followed by "&Type=Manual"
            // when IsType is set.
            if (device.NetworkAttributes.Dns.IsType)
            {
                uri += "&Type=Manual";
            }
            
            return uri;
        }

        /// <summary>
        /// DNS 설정 응답 처리
        /// </summary>
        private async System.Threading.Tasks.Task ProcessSetDnsResponse(
            System.Net.Http.HttpResponseMessage response,
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                if (await HandleRedirectionAsync(response, async () =>
                {
                    string redirectUrl = response.Headers.Location?.ToString();
                    using (var redirectClient = new SunapiHttpClient(device, redirectUrl, true))
                    {
                        var redirectResponse = await redirectClient.GetResponseAsync();
                        await ProcessSetDnsResponse(redirectResponse, device, callback);
                    }
                }))
                {
                    return;
                }

                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    string responseContent = await ReadResponseContentAsync(response);
                    // On exactly OK the flow moves on to the RTSP port using _rtspPort; any other
                    // body reports Fail tagged "setDns" and stops. A non-200 status ends with no
                    // callback.
                    if (responseContent.Equals("OK"))
                    {
                        await SetRtspPortAsync(device, _rtspPort, callback);
                    }
                    else
                    {
                        callback(device, "Fail", "setDns");
                    }
                }
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        /// <summary>
        /// RTSP Port 설정
        /// </summary>
        private FunctionErrorCode SetRtspPort(RemoteDevice device, int port, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            var safeDevice = device ?? throw new ArgumentNullException(nameof(device));
            var safeCallback = callback ?? throw new ArgumentNullException(nameof(callback));
            
            _device = safeDevice;
            _callback = safeCallback;

            // 비동기 작업 시작 — fire-and-forget 의도
            System.Threading.Tasks.Task.Run(async () => await SetRtspPortAsync(safeDevice, port, safeCallback));

            return FunctionErrorCode.Success;
        }

        private async System.Threading.Tasks.Task SetRtspPortAsync(
            RemoteDevice device,
            int port,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                // The port is appended as a decimal integer; no range check is made here.
                string uri = "/stw-cgi/network.cgi?msubmenu=rtsp&action=set&Port=" + port;
                
                using (var client = new SunapiHttpClient(device, uri))
                {
                    var response = await client.GetResponseAsync();
                    await ProcessSetRtspPortResponse(response, device, callback);
                }
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        private async System.Threading.Tasks.Task ProcessSetRtspPortResponse(
            System.Net.Http.HttpResponseMessage response,
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                if (await HandleRedirectionAsync(response, async () =>
                {
                    string redirectUrl = response.Headers.Location?.ToString();
                    using (var redirectClient = new SunapiHttpClient(device, redirectUrl, true))
                    {
                        var redirectResponse = await redirectClient.GetResponseAsync();
                        await ProcessSetRtspPortResponse(redirectResponse, device, callback);
                    }
                }))
                {
                    return;
                }

                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    string responseContent = await ReadResponseContentAsync(response);
                    // An OK body leads to a DNS and RTSP re-read so the device object shows the
                    // new values; other bodies report Fail tagged "setRtsp".
                    if (responseContent.Equals("OK"))
                    {
                        await GetDNSAsync(device, callback);
                    }
                    else
                    {
                        callback(device, "Fail", "setRtsp");
                    }
                }
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        /// <summary>
        /// Sets the HTTPS port through the https submenu and reports Success or Fail through
        /// ProcessSimpleSetResponse.
        /// </summary>
        public FunctionErrorCode SetHttpsPort(RemoteDevice device, int port, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            var safeDevice = device ?? throw new ArgumentNullException(nameof(device));
            var safeCallback = callback ?? throw new ArgumentNullException(nameof(callback));
            
            _device = safeDevice;
            _callback = safeCallback;

            // 비동기 작업 시작 — fire-and-forget 의도
            System.Threading.Tasks.Task.Run(async () => await SetHttpsPortAsync(safeDevice, port, safeCallback));

            return FunctionErrorCode.Success;
        }

        private async System.Threading.Tasks.Task SetHttpsPortAsync(
            RemoteDevice device,
            int port,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                string uri = "/stw-cgi/network.cgi?msubmenu=https&action=set&Port=" + port;
                
                using (var client = new SunapiHttpClient(device, uri))
                {
                    var response = await client.GetResponseAsync();
                    await ProcessSimpleSetResponse(response, device, callback);
                }
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        /// <summary>
        /// Sends only the ports that differ from the values on device.Network, so GetPorts should
        /// run first to have current values to compare with.
        /// </summary>
        public FunctionErrorCode SetPorts(RemoteDevice device, int http, int https, int rtsp, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            var safeDevice = device ?? throw new ArgumentNullException(nameof(device));
            var safeCallback = callback ?? throw new ArgumentNullException(nameof(callback));
            
            _device = safeDevice;
            _callback = safeCallback;

            // 비동기 작업 시작 — fire-and-forget 의도
            System.Threading.Tasks.Task.Run(async () => await SetPortsAsync(safeDevice, http, https, rtsp, safeCallback));

            return FunctionErrorCode.Success;
        }

        private async System.Threading.Tasks.Task SetPortsAsync(
            RemoteDevice device,
            int http,
            int https,
            int rtsp,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                string query = BuildPortsQuery(device, http, https, rtsp);
                string uri = "/stw-cgi/network.cgi?msubmenu=portconf&action=set" + query;
                
                using (var client = new SunapiHttpClient(device, uri))
                {
                    var response = await client.GetResponseAsync();
                    await ProcessSimpleSetResponse(response, device, callback);
                }
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        /// <summary>
        /// 포트 쿼리 생성
        /// </summary>
        private string BuildPortsQuery(RemoteDevice device, int http, int https, int rtsp)
        {
            string query = "";
            // Example: current ports 80, 443 and 554 with arguments 8080, 443 and 554 give
            // "&HTTPPort=8080". With nothing changed the query is empty and a bare set request is
            // still sent.
            if (device.Network.Http != http)
            {
                query += "&HTTPPort=" + http;
            }
            if (device.Network.Https != https)
            {
                query += "&HTTPSPort=" + https;
            }
            if (device.Network.Rtsp != rtsp)
            {
                query += "&RTSPPort=" + rtsp;
            }
            return query;
        }

        /// <summary>
        /// 단순 설정 응답 처리 (OK/Fail)
        /// </summary>
        private async System.Threading.Tasks.Task ProcessSimpleSetResponse(
            System.Net.Http.HttpResponseMessage response,
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                if (await HandleRedirectionAsync(response, async () =>
                {
                    string redirectUrl = response.Headers.Location?.ToString();
                    using (var redirectClient = new SunapiHttpClient(device, redirectUrl, true))
                    {
                        var redirectResponse = await redirectClient.GetResponseAsync();
                        await ProcessSimpleSetResponse(redirectResponse, device, callback);
                    }
                }))
                {
                    return;
                }

                // A non-200 status ends here with no callback.
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    string responseContent = await ReadResponseContentAsync(response);
                    // Requires the body to be exactly OK; the interface, DNS and password setters
                    // below accept any body that contains OK.
                    string result = responseContent.Equals("OK") ? "Success" : "Fail";
                    callback(device, result, null);
                }
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        public FunctionErrorCode SetNetworkInterface(RemoteDevice device, NetworkInfo networkInfo, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            var safeDevice = device ?? throw new ArgumentNullException(nameof(device));
            var safeCallback = callback ?? throw new ArgumentNullException(nameof(callback));
            
            _device = safeDevice;
            _callback = safeCallback;

            // 비동기 작업 시작 — fire-and-forget 의도
            System.Threading.Tasks.Task.Run(async () => await SetNetworkInterfaceAsync(safeDevice, networkInfo, safeCallback));

            return FunctionErrorCode.Success;
        }

        private async System.Threading.Tasks.Task SetNetworkInterfaceAsync(
            RemoteDevice device,
            NetworkInfo networkInfo,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                string query = BuildSetNetworkInterfaceQuery(device, networkInfo);
                string uri = "/stw-cgi/network.cgi?msubmenu=interface&action=set" + query;
                
                using (var client = new SunapiHttpClient(device, uri))
                {
                    var response = await client.GetResponseAsync();
                    await ProcessSetNetworkInterfaceResponse(response, device, callback);
                }
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        /// <summary>
        /// 네트워크 인터페이스 설정 쿼리 생성
        /// </summary>
        private string BuildSetNetworkInterfaceQuery(RemoteDevice device, NetworkInfo networkInfo)
        {
            string query = "";
            // Each field is sent only when it is non-empty and differs from the current device
            // value; with nothing to send, the bare set request still goes out.
            if (device.Network.IPAddress != networkInfo.IPv4Address && !string.IsNullOrEmpty(networkInfo.IPv4Address))
            {
                query += "&IPv4Address=" + networkInfo.IPv4Address;
            }
            if (device.Network.Gateway != networkInfo.IPv4Gateway && !string.IsNullOrEmpty(networkInfo.IPv4Gateway))
            {
                query += "&IPv4Gateway=" + networkInfo.IPv4Gateway;
            }
            // device.Network.SubnetMask holds the value derived from IPv4PrefixLength in the
            // interface view, so that is what the new mask is compared with.
            if (device.Network.SubnetMask != networkInfo.IPv4SubnetMask && !string.IsNullOrEmpty(networkInfo.IPv4SubnetMask))
            {
                query += "&IPv4SubnetMask=" + networkInfo.IPv4SubnetMask;
            }
            if (device.Network.HostName != networkInfo.HostName && !string.IsNullOrEmpty(networkInfo.HostName))
            {
                query += "&HostName=" + networkInfo.HostName;
            }
            return query;
        }

        /// <summary>
        /// 네트워크 인터페이스 설정 응답 처리
        /// </summary>
        private async System.Threading.Tasks.Task ProcessSetNetworkInterfaceResponse(
            System.Net.Http.HttpResponseMessage response,
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                if (await HandleRedirectionAsync(response, async () =>
                {
                    string redirectUrl = response.Headers.Location?.ToString();
                    using (var redirectClient = new SunapiHttpClient(device, redirectUrl, true))
                    {
                        var redirectResponse = await redirectClient.GetResponseAsync();
                        await ProcessSetNetworkInterfaceResponse(redirectResponse, device, callback);
                    }
                }))
                {
                    return;
                }

                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    string responseContent = await ReadResponseContentAsync(response);
                    // Any body containing OK counts as Success, and unlike
                    // ProcessSimpleSetResponse a non-200 status also reports Fail.
                    string result = responseContent.Contains("OK") ? "Success" : "Fail";
                    callback(device, result, null);
                }
                else
                {
                    callback(device, "Fail", null);
                }
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        public FunctionErrorCode SetDNS(RemoteDevice device, NetworkInfo networkInfo, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            var safeDevice = device ?? throw new ArgumentNullException(nameof(device));
            var safeCallback = callback ?? throw new ArgumentNullException(nameof(callback));
            
            _device = safeDevice;
            _callback = safeCallback;

            // 비동기 작업 시작 — fire-and-forget 의도
            System.Threading.Tasks.Task.Run(async () => await SetDNSAsync(safeDevice, networkInfo, safeCallback));

            return FunctionErrorCode.Success;
        }

        private async System.Threading.Tasks.Task SetDNSAsync(
            RemoteDevice device,
            NetworkInfo networkInfo,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                string query = BuildSetDNSQuery(device, networkInfo);
                string uri = "/stw-cgi/network.cgi?msubmenu=dns&action=set" + query;
                
                using (var client = new SunapiHttpClient(device, uri))
                {
                    var response = await client.GetResponseAsync();
                    await ProcessSetDNSResponse(response, device, callback);
                }
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        /// <summary>
        /// DNS 설정 쿼리 생성
        /// </summary>
        private string BuildSetDNSQuery(RemoteDevice device, NetworkInfo networkInfo)
        {
            string query = "";
            
            // DHCP sends Type=DHCP alone; otherwise each address and the type go only when
            // non-empty and changed.
            if (!string.IsNullOrEmpty(networkInfo.DnsType) && networkInfo.DnsType.Equals("DHCP"))
            {
                query += "&Type=" + networkInfo.DnsType;
            }
            else
            {
                if (!string.IsNullOrEmpty(networkInfo.Dns1) && device.Network.Dns1 != networkInfo.Dns1)
                {
                    query += "&PrimaryDNS=" + networkInfo.Dns1;
                }
                if (!string.IsNullOrEmpty(networkInfo.Dns2) && device.Network.Dns2 != networkInfo.Dns2)
                {
                    query += "&SecondaryDNS=" + networkInfo.Dns2;
                }
                if (!string.IsNullOrEmpty(networkInfo.DnsType) && device.Network.DnsType != networkInfo.DnsType)
                {
                    // Example: an unchanged first DNS, a new second DNS and DnsType Manual where
                    // the device had DHCP give "&SecondaryDNS=<new>&Type=Manual".
                    query += "&Type=" + networkInfo.DnsType;
                }
            }
            return query;
        }

        /// <summary>
        /// DNS 설정 응답 처리
        /// </summary>
        private async System.Threading.Tasks.Task ProcessSetDNSResponse(
            System.Net.Http.HttpResponseMessage response,
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                if (await HandleRedirectionAsync(response, async () =>
                {
                    string redirectUrl = response.Headers.Location?.ToString();
                    using (var redirectClient = new SunapiHttpClient(device, redirectUrl, true))
                    {
                        var redirectResponse = await redirectClient.GetResponseAsync();
                        await ProcessSetDNSResponse(redirectResponse, device, callback);
                    }
                }))
                {
                    return;
                }

                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    string responseContent = await ReadResponseContentAsync(response);
                    string result = responseContent.Contains("OK") ? "Success" : "Fail";
                    callback(device, result, null);
                }
                else
                {
                    callback(device, "Fail", null);
                }
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        public FunctionErrorCode SetHostName(RemoteDevice device, string hostname, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            var safeDevice = device ?? throw new ArgumentNullException(nameof(device));
            var safeCallback = callback ?? throw new ArgumentNullException(nameof(callback));
            
            _device = safeDevice;
            _callback = safeCallback;

            // 비동기 작업 시작 — fire-and-forget 의도
            System.Threading.Tasks.Task.Run(async () => await SetHostNameAsync(safeDevice, hostname, safeCallback));

            return FunctionErrorCode.Success;
        }

        private async System.Threading.Tasks.Task SetHostNameAsync(
            RemoteDevice device,
            string hostname,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                // The host name is appended to the query as given, with no encoding.
                string uri = "/stw-cgi/network.cgi?msubmenu=interface&action=set&HostName=" + hostname;
                
                using (var client = new SunapiHttpClient(device, uri))
                {
                    var response = await client.GetResponseAsync();
                    await ProcessSimpleSetResponse(response, device, callback);
                }
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        /// <summary>
        /// Reads DNS and then the RTSP view; the callback gets Success with "getRtsp" at the end,
        /// or the "getDns" tag when the DNS read fails.
        /// </summary>
        public FunctionErrorCode GetDNS(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            var safeDevice = device ?? throw new ArgumentNullException(nameof(device));
            var safeCallback = callback ?? throw new ArgumentNullException(nameof(callback));
            
            _device = safeDevice;
            _callback = safeCallback;

            // 비동기 작업 시작 — fire-and-forget 의도
            System.Threading.Tasks.Task.Run(async () => await GetDNSAsync(safeDevice, safeCallback));

            return FunctionErrorCode.Success;
        }

        private async System.Threading.Tasks.Task GetDNSAsync(
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                var uri = "/stw-cgi/network.cgi?msubmenu=dns&action=view";
                
                using (var client = new SunapiHttpClient(device, uri))
                {
                    var response = await client.GetResponseAsync();
                    await ProcessNetworkDnsResponse(response, device, callback);
                }
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        /// <summary>
        /// Reads the RTSP view only, filling the RTSP port and ProfileSessionPolicy, then reports
        /// Success with "getRtsp".
        /// </summary>
        public FunctionErrorCode GetProfileSessionPolicy(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            var safeDevice = device ?? throw new ArgumentNullException(nameof(device));
            var safeCallback = callback ?? throw new ArgumentNullException(nameof(callback));
            
            _device = safeDevice;
            _callback = safeCallback;

            // 비동기 작업 시작 — fire-and-forget 의도
            System.Threading.Tasks.Task.Run(async () => await GetProfileSessionPolicyAsync(safeDevice, safeCallback));

            return FunctionErrorCode.Success;
        }

        private async System.Threading.Tasks.Task GetProfileSessionPolicyAsync(
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                var uri = "/stw-cgi/network.cgi?msubmenu=rtsp&action=view";
                
                using (var client = new SunapiHttpClient(device, uri))
                {
                    var response = await client.GetResponseAsync();
                    await ProcessNetworkRtspResponse(response, device, callback);
                }
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        /// <summary>
        /// Asks the attribute endpoint whether ProfileSessionPolicy is supported; this answer is
        /// XML, not key=value lines.
        /// </summary>
        public FunctionErrorCode GetAttributeVideoProfilePolicy(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            var safeDevice = device ?? throw new ArgumentNullException(nameof(device));
            var safeCallback = callback ?? throw new ArgumentNullException(nameof(callback));
            
            _device = safeDevice;
            _callback = safeCallback;

            // 비동기 작업 시작 — fire-and-forget 의도
            System.Threading.Tasks.Task.Run(async () => await GetAttributeVideoProfilePolicyAsync(safeDevice, safeCallback));

            return FunctionErrorCode.Success;
        }

        private async System.Threading.Tasks.Task GetAttributeVideoProfilePolicyAsync(
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                var uri = "/stw-cgi/attributes.cgi/network/rtsp";
                
                using (var client = new SunapiHttpClient(device, uri))
                {
                    var response = await client.GetResponseAsync();
                    await ProcessAttributeVideoProfilePolicyResponse(response, device, callback);
                }
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        public FunctionErrorCode SetProfileSessionPolicy(RemoteDevice device, bool bSet, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            var safeDevice = device ?? throw new ArgumentNullException(nameof(device));
            var safeCallback = callback ?? throw new ArgumentNullException(nameof(callback));
            
            _device = safeDevice;
            _callback = safeCallback;

            // 비동기 작업 시작 — fire-and-forget 의도
            System.Threading.Tasks.Task.Run(async () => await SetProfileSessionPolicyAsync(safeDevice, bSet, safeCallback));

            return FunctionErrorCode.Success;
        }

        private async System.Threading.Tasks.Task SetProfileSessionPolicyAsync(
            RemoteDevice device,
            bool bSet,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                // true maps to Continue and false to Disconnect.
                string answerPolicy = bSet ? "Continue" : "Disconnect";
                string uri = "/stw-cgi/network.cgi?msubmenu=rtsp&action=set&ProfileSessionPolicy=" + answerPolicy;
                
                using (var client = new SunapiHttpClient(device, uri))
                {
                    var response = await client.GetResponseAsync();
                    await ProcessSetProfileSessionPolicyResponse(response, device, callback);
                }
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        /// <summary>
        /// InitCgi Status 조회
        /// </summary>
        public FunctionErrorCode GetinitCgiStatus(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            var safeDevice = device ?? throw new ArgumentNullException(nameof(device));
            var safeCallback = callback ?? throw new ArgumentNullException(nameof(callback));
            
            _device = safeDevice;
            _callback = safeCallback;

            // 비동기 작업 시작 — fire-and-forget 의도
            System.Threading.Tasks.Task.Run(async () => await GetinitCgiStatusAsync(safeDevice, safeCallback));

            return FunctionErrorCode.Success;
        }

        private async System.Threading.Tasks.Task GetinitCgiStatusAsync(
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                // Status check that fills MaxChannel, the initialisation state and PasswordRsaKey;
                // SetinitCgiPW needs the key from this call.
                var uri = "/init-cgi/pw_init.cgi?msubmenu=statuscheck&action=view";
                
                using (var client = new SunapiHttpClient(device, uri))
                {
                    var response = await client.GetResponseAsync();
                    await ProcessGetDataResponse(response, device, callback);
                }
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        /// <summary>
        /// InitCgi 초기 비밀번호 설정
        /// </summary>
        public FunctionErrorCode SetinitCgiPW(RemoteDevice device, string password, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            var safeDevice = device ?? throw new ArgumentNullException(nameof(device));
            var safeCallback = callback ?? throw new ArgumentNullException(nameof(callback));
            
            _device = safeDevice;
            _callback = safeCallback;

            // 비동기 작업 시작 — fire-and-forget 의도
            System.Threading.Tasks.Task.Run(async () => await SetinitCgiPWAsync(safeDevice, password, safeCallback));

            return FunctionErrorCode.Success;
        }

        private async System.Threading.Tasks.Task SetinitCgiPWAsync(
            RemoteDevice device,
            string password,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                // EncryptPW uses device.PasswordRsaKey, which ProcessGetDataResponse stores from
                // the PublicKey= line, so the status check must complete before this call.
                Encription encription = new Encription("");
                string encryptPw = encription.EncryptPW(password, device.PasswordRsaKey);
                
                // The encrypted text is sent as the UTF-8 POST body, and its byte length is given
                // to the client before the stream is written.
                byte[] encryptPwData = System.Text.Encoding.UTF8.GetBytes(encryptPw);
                var uri = "/init-cgi/pw_init.cgi?msubmenu=setinitpassword&action=set&IsPasswordEncrypted=True";
                
                using (var client = new SunapiHttpClient(device, uri, encryptPwData.Length))
                {
                    client.SetRequestStream(encryptPwData);
                    var response = await client.PostResponseAsync();
                    await ProcessInitialPWResponse(response, device, callback);
                }
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        private async System.Threading.Tasks.Task ProcessAttributeVideoProfilePolicyResponse(
            System.Net.Http.HttpResponseMessage response,
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                if (await HandleRedirectionAsync(response, async () =>
                {
                    string redirectUrl = response.Headers.Location?.ToString();
                    using (var redirectClient = new SunapiHttpClient(device, redirectUrl, true))
                    {
                        var redirectResponse = await redirectClient.GetResponseAsync();
                        await ProcessAttributeVideoProfilePolicyResponse(redirectResponse, device, callback);
                    }
                }))
                {
                    return;
                }

                string responseContent = await ReadResponseContentAsync(response);
                // ProcessVideoProfilePolicyData returns Fail or NotInitialize for anything but a
                // confirmed flag, and both are reported here as "Fail".
                string result = ProcessVideoProfilePolicyData(responseContent) == FunctionErrorCode.Success
                    ? "Success" 
                    : "Fail";
                callback(device, result, null);
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        /// <summary>
        /// Video Profile Policy 데이터 처리
        /// </summary>
        private FunctionErrorCode ProcessVideoProfilePolicyData(string responseContent)
        {
            try
            {
                // XDocument.Parse throws on non-XML text, which returns Fail; valid XML without a
                // true flag reaches NotInitialize at the end.
                var xDocument = XDocument.Parse(responseContent);
                var ProSessionPolicyNodes = xDocument.Descendants("parameter");

                foreach (var node in ProSessionPolicyNodes)
                {
                    var nameAttr = node.Attribute("name");
                    var responseAttr = node.Attribute("response");
                    
                    // Returns Success at the first ProfileSessionPolicy parameter whose response
                    // attribute is exactly lowercase "true"; any other value keeps the scan going.
                    if (nameAttr?.Value == "ProfileSessionPolicy")
                    {
                        if (responseAttr?.Value == "true")
                        {
                            return FunctionErrorCode.Success;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return FunctionErrorCode.Fail;
            }
            return FunctionErrorCode.NotInitialize; // 명확하지 않은 경우 NotInitialize 반환
        }
        
        private async System.Threading.Tasks.Task ProcessSetProfileSessionPolicyResponse(
            System.Net.Http.HttpResponseMessage response,
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                if (await HandleRedirectionAsync(response, async () =>
                {
                    string redirectUrl = response.Headers.Location?.ToString();
                    using (var redirectClient = new SunapiHttpClient(device, redirectUrl, true))
                    {
                        var redirectResponse = await redirectClient.GetResponseAsync();
                        await ProcessSetProfileSessionPolicyResponse(redirectResponse, device, callback);
                    }
                }))
                {
                    return;
                }

                // Any 200 counts as Success without reading the body.
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    callback(device, "Success", null);
                }
                else
                {
                    callback(device, "Fail", null);
                }
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }
        
        private DateTime ConvertDateTime(string datetime)
        {
            return ParseDateTime(datetime);
        }

        /// <summary>
        /// Completion handler for the HttpWebRequest-based password request. It follows a redirect
        /// through SunapiWebRequest with a 25-second wait, and otherwise reports Success or Fail
        /// from the body text.
        /// </summary>
        public void ResponseInitialPW(IAsyncResult result)
        {
            string log = "";
            try
            {
                HttpWebResponse response = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                if (System.Net.HttpStatusCode.MovedPermanently == response.StatusCode
                    || System.Net.HttpStatusCode.Found == response.StatusCode)
                {
                    string redirectUrl = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    // An empty redirect location returns with no callback at all.
                    if (redirectUrl.Equals(""))
                        return;
                    SunapiWebRequest ChannelCount = new SunapiWebRequest(this._device, redirectUrl, true);
                    // Registers Timeout on the redirected request's wait handle with a 25000 ms
                    // limit, run once; the redirected response comes back into this same method.
                    ThreadPool.RegisterWaitForSingleObject(ChannelCount.NoDigestBeginGetResponse(new AsyncCallback(ResponseInitialPW)).AsyncWaitHandle,
                        new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }
                else
                {
                    string html = new System.IO.StreamReader(response.GetResponseStream()).ReadToEnd();
                    if (html.Contains("OK"))
                        log = "Success";
                    else
                        log = "Fail";
                }
                response.Close();
            }
            catch (WebException) { }
            // Also reached after a swallowed WebException, in which case log is still the empty
            // string.
            _callback(this._device, log, null);
        }

        private void Timeout(object obj, bool bResult)
        {
            // bResult is true only when the 25000 ms wait ran out before the request completed.
            if (bResult)
            {
                _callback(this._device, "Timeout NotConnect", null);
            }
        }
        
        /// <summary>
        /// Reads UPnP state; the callback text is Enabled or Disabled rather than Success.
        /// </summary>
        public FunctionErrorCode GetUPnP(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            var safeDevice = device ?? throw new ArgumentNullException(nameof(device));
            var safeCallback = callback ?? throw new ArgumentNullException(nameof(callback));
            
            _device = safeDevice;
            _callback = safeCallback;

            System.Threading.Tasks.Task.Run(async () => await GetUPnPAsync(safeDevice, safeCallback));

            return FunctionErrorCode.Success;
        }

        public FunctionErrorCode SetUPnP(RemoteDevice device, bool isON, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            var safeDevice = device ?? throw new ArgumentNullException(nameof(device));
            var safeCallback = callback ?? throw new ArgumentNullException(nameof(callback));
            
            _device = safeDevice;
            _callback = safeCallback;

            System.Threading.Tasks.Task.Run(async () => await SetUPnPAsync(safeDevice, isON, safeCallback));

            return FunctionErrorCode.Success;
        }
        
        public FunctionErrorCode GetBonjour(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            var safeDevice = device ?? throw new ArgumentNullException(nameof(device));
            var safeCallback = callback ?? throw new ArgumentNullException(nameof(callback));
            
            _device = safeDevice;
            _callback = safeCallback;
 
            System.Threading.Tasks.Task.Run(async () => await GetBonjourAsync(safeDevice, safeCallback));
            
            return FunctionErrorCode.Success;
        }

        public FunctionErrorCode SetBonjour(RemoteDevice device, bool isON, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            var safeDevice = device ?? throw new ArgumentNullException(nameof(device));
            var safeCallback = callback ?? throw new ArgumentNullException(nameof(callback));
            
            _device = safeDevice;
            _callback = safeCallback;
            
            System.Threading.Tasks.Task.Run(async () => await SetBonjourAsync(safeDevice, isON, safeCallback));
            
            return FunctionErrorCode.Success;
        }

        private async System.Threading.Tasks.Task GetUPnPAsync(
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                // SupportSunapi chooses the endpoint family: stw-cgi uses upnpdiscovery with
                // Enable=True/False, cgi-bin uses upnp with use=1/0.
                string uri = device.SupportSunapi
                    ? "/stw-cgi/network.cgi?msubmenu=upnpdiscovery&action=view"
                    : "/cgi-bin/network.cgi?msubmenu=upnp&action=view";
                
                using (var client = new SunapiHttpClient(device, uri))
                {
                    var response = await client.GetResponseAsync();
                    await ProcessGetUPnPResponse(response, device, callback);
                }
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        private async System.Threading.Tasks.Task SetUPnPAsync(
            RemoteDevice device,
            bool isON,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                // isON becomes Enable=True or False with action set on stw-cgi, and use=1 or 0
                // with action apply on cgi-bin.
                string uri = device.SupportSunapi
                    ? "/stw-cgi/network.cgi?msubmenu=upnpdiscovery&action=set&Enable=" + (isON ? "True" : "False")
                    : "/cgi-bin/network.cgi?msubmenu=upnp&action=apply&use=" + (isON ? "1" : "0");
                
                using (var client = new SunapiHttpClient(device, uri))
                {
                    var response = await client.GetResponseAsync();
                    await ProcessSetUPnPResponse(response, device, callback);
                }
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        private async System.Threading.Tasks.Task GetBonjourAsync(
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                string uri = device.SupportSunapi
                    ? "/stw-cgi/network.cgi?msubmenu=bonjour&action=view"
                    : "/cgi-bin/network.cgi?msubmenu=bonjour&action=view";
                
                using (var client = new SunapiHttpClient(device, uri))
                {
                    var response = await client.GetResponseAsync();
                    await ProcessGetBonjourResponse(response, device, callback);
                }
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        private async System.Threading.Tasks.Task SetBonjourAsync(
            RemoteDevice device,
            bool isON,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                // Same split as UPnP: stw-cgi takes Enable=True/False with set, cgi-bin takes
                // use=1/0 with apply, both on the bonjour submenu.
                string uri = device.SupportSunapi
                    ? "/stw-cgi/network.cgi?msubmenu=bonjour&action=set&Enable=" + (isON ? "True" : "False")
                    : "/cgi-bin/network.cgi?msubmenu=bonjour&action=apply&use=" + (isON ? "1" : "0");
                
                using (var client = new SunapiHttpClient(device, uri))
                {
                    var response = await client.GetResponseAsync();
                    await ProcessSetBonjourResponse(response, device, callback);
                }
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        /// <summary>
        /// UPnP/Bonjour 상태 확인
        /// </summary>
        private async System.Threading.Tasks.Task ProcessGetUPnPResponse(
            System.Net.Http.HttpResponseMessage response,
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                if (await HandleRedirectionAsync(response, async () =>
                {
                    string redirectUrl = response.Headers.Location?.ToString();
                    using (var redirectClient = new SunapiHttpClient(device, redirectUrl, true))
                    {
                        var redirectResponse = await redirectClient.GetResponseAsync();
                        await ProcessGetUPnPResponse(redirectResponse, device, callback);
                    }
                }))
                {
                    return;
                }

                string responseContent = await ReadResponseContentAsync(response);
                // A missing key or an unreadable body is also reported as Disabled, because
                // CheckUPnPBonjourStatus returns false in those cases.
                string result = CheckUPnPBonjourStatus(responseContent) ? "Enabled" : "Disabled";
                callback(device, result, null);
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        private async System.Threading.Tasks.Task ProcessSetUPnPResponse(
            System.Net.Http.HttpResponseMessage response,
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                if (await HandleRedirectionAsync(response, async () =>
                {
                    string redirectUrl = response.Headers.Location?.ToString();
                    using (var redirectClient = new SunapiHttpClient(device, redirectUrl, true))
                    {
                        var redirectResponse = await redirectClient.GetResponseAsync();
                        await ProcessSetUPnPResponse(redirectResponse, device, callback);
                    }
                }))
                {
                    return;
                }

                // A non-200 status ends without a callback; a 200 reports Success only for a body
                // of exactly OK.
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    string responseContent = await ReadResponseContentAsync(response);
                    callback(device, responseContent.Equals("OK") ? "Success" : "Fail", null);
                }
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        private async System.Threading.Tasks.Task ProcessGetBonjourResponse(
            System.Net.Http.HttpResponseMessage response,
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                if (await HandleRedirectionAsync(response, async () =>
                {
                    string redirectUrl = response.Headers.Location?.ToString();
                    using (var redirectClient = new SunapiHttpClient(device, redirectUrl, true))
                    {
                        var redirectResponse = await redirectClient.GetResponseAsync();
                        await ProcessGetBonjourResponse(redirectResponse, device, callback);
                    }
                }))
                {
                    return;
                }

                string responseContent = await ReadResponseContentAsync(response);
                string result = CheckUPnPBonjourStatus(responseContent) ? "Enabled" : "Disabled";
                callback(device, result, null);
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        private async System.Threading.Tasks.Task ProcessSetBonjourResponse(
            System.Net.Http.HttpResponseMessage response,
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                if (await HandleRedirectionAsync(response, async () =>
                {
                    string redirectUrl = response.Headers.Location?.ToString();
                    using (var redirectClient = new SunapiHttpClient(device, redirectUrl, true))
                    {
                        var redirectResponse = await redirectClient.GetResponseAsync();
                        await ProcessSetBonjourResponse(redirectResponse, device, callback);
                    }
                }))
                {
                    return;
                }

                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    string responseContent = await ReadResponseContentAsync(response);
                    callback(device, responseContent.Equals("OK") ? "Success" : "Fail", null);
                }
            }
            catch (Exception ex)
            {
                HandleWebException(ex);
            }
        }

        /// <summary>
        /// UPnP/Bonjour 상태 확인 헬퍼
        /// </summary>
        private bool CheckUPnPBonjourStatus(string responseMessage)
        {
            try
            {
                string[] lines = Regex.Split(responseMessage, "\r\n");
                foreach (string line in lines)
                {
                    // The first line with either key decides: Enable=True or use:1 give true, any
                    // other value false. With neither key present the result is false.
                    if (line.Contains("Enable="))
                    {
                        // The comparison is exact and case-sensitive, so Enable=TRUE gives false.
                        return line.Substring("Enable=".Length).Equals("True");
                    }
                    if (line.Contains("use:"))
                    {
                        return line.Substring("use:".Length).Equals("1");
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }
        
        private async System.Threading.Tasks.Task ProcessGetDataResponse(
            System.Net.Http.HttpResponseMessage response,
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                if (await HandleRedirectionAsync(response, async () =>
                {
                    string redirectUrl = response.Headers.Location?.ToString();
                    using (var redirectClient = new SunapiHttpClient(device, redirectUrl, true))
                    {
                        var redirectResponse = await redirectClient.GetResponseAsync();
                        await ProcessGetDataResponse(redirectResponse, device, callback);
                    }
                }))
                {
                    return;
                }

                string responseContent = await ReadResponseContentAsync(response);
                string[] lines = Regex.Split(responseContent, "\r\n");
                // Starts as Fail and becomes Success if any of the three keys is found, even when
                // the others are missing.
                string result = "Fail";

                Console.WriteLine($":: Get Init Sunapi :: {device.Network.IPAddress} ::: ");

                foreach (string line in lines)
                {
                    if (line.Contains(ResponseConstants.MaxChannel))
                    {
                        // int.Parse throws on a non-numeric MaxChannel, and the catch below then
                        // reports Fail without going through HandleWebException.
                        device.Attributes.System.Limit.MaxChannel = int.Parse(line.Substring(ResponseConstants.MaxChannel.Length));
                        Console.WriteLine($":: Get Init Sunapi :: Max Channel :: {device.Network.IPAddress} ::: {line}");
                        result = "Success";
                    }
                    else if (line.Contains(ResponseConstants.Initialized))
                    {
                        // IsNoPassword is the inverse of Initialized, so Initialized=False marks
                        // the device as having no password yet; bool.Parse throws on other text.
                        device.IsNoPassword = !bool.Parse(line.Substring(ResponseConstants.Initialized.Length));
                        result = "Success";
                    }
                    else if (line.Contains(ResponseConstants.PublicKey))
                    {
                        // Stored for SetinitCgiPW, which encrypts the new password with this key.
                        device.PasswordRsaKey = line.Substring(ResponseConstants.PublicKey.Length);
                        result = "Success";
                    }
                }

                callback(device, result, null);
            }
            catch (Exception ex)
            {
                Console.WriteLine($":: Get Init Sunapi :: Error :: {device.Network.IPAddress} ::: {ex.Message}");
                // This path reports through its own device and callback, not the shared fields.
                callback(device, "Fail", null);
            }
        }
        
        private async System.Threading.Tasks.Task ProcessInitialPWResponse(
            System.Net.Http.HttpResponseMessage response,
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                if (await HandleRedirectionAsync(response, async () =>
                {
                    string redirectUrl = response.Headers.Location?.ToString();
                    using (var redirectClient = new SunapiHttpClient(device, redirectUrl, true))
                    {
                        var redirectResponse = await redirectClient.GetResponseAsync();
                        await ProcessInitialPWResponse(redirectResponse, device, callback);
                    }
                }))
                {
                    return;
                }

                string responseContent = await ReadResponseContentAsync(response);
                // Any body containing OK counts as Success; an error at any point reports Fail
                // directly to this call's callback.
                string result = responseContent.Contains("OK") ? "Success" : "Fail";
                callback(device, result, null);
            }
            catch (Exception)
            {
                callback(device, "Fail", null);
            }
        }
        /// <summary>
        /// 네트워크 정보 조회 (빠른 조회용 - 3초 타임아웃)
        /// </summary>
        public FunctionErrorCode GetNetworkInfoFast(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            var safeDevice = device ?? throw new ArgumentNullException(nameof(device));
            var safeCallback = callback ?? throw new ArgumentNullException(nameof(callback));
            
            _device = safeDevice;
            _callback = safeCallback;
            
            System.Threading.Tasks.Task.Run(async () => await GetNetworkInfoFastAsync(safeDevice, safeCallback));
            
            return FunctionErrorCode.Success;
        }
        
        private async System.Threading.Tasks.Task GetNetworkInfoFastAsync(
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                var uri = "/stw-cgi/network.cgi?msubmenu=interface&action=view";
                
                // Same interface read as GetNetworkInfo but with the client's Fast timeout mode;
                // the DNS and RTSP requests later in the chain are made with default client
                // settings.
                using (var client = new SunapiHttpClient(device, uri, SunapiHttpClient.TimeoutMode.Fast))
                {
                    var response = await client.GetResponseAsync();
                    await ProcessNetworkInterfaceResponse(response, device, callback);
                }
            }
            catch (TimeoutException)
            {
                // Only errors that escape the response processors arrive here, since the
                // processors catch their own and report through HandleWebException. Timeouts and
                // other failures are reported with this call's callback, the message in the third
                // argument.
                callback(device, "Timeout", null);
            }
            catch (Exception ex)
            {
                callback(device, "Fail", ex.Message);
            }
        }
        
        /// <summary>
        /// 취소 가능한 네트워크 정보 조회
        /// </summary>
        public FunctionErrorCode GetNetworkInfoCancellable(RemoteDevice device, 
            DelegateCallback3RemoteDeviceAndStringAndObject callback,
            System.Threading.CancellationToken cancellationToken = default)
        {
            var safeDevice = device ?? throw new ArgumentNullException(nameof(device));
            var safeCallback = callback ?? throw new ArgumentNullException(nameof(callback));
            
            _device = safeDevice;
            _callback = safeCallback;
            
            // The token is also passed to Task.Run, so a token already cancelled keeps the worker
            // from starting and no callback is made.
            System.Threading.Tasks.Task.Run(async () => await GetNetworkInfoCancellableAsync(safeDevice, safeCallback, cancellationToken), cancellationToken);
            
            return FunctionErrorCode.Success;
        }
        
        private async System.Threading.Tasks.Task GetNetworkInfoCancellableAsync(
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback,
            System.Threading.CancellationToken cancellationToken)
        {
            try
            {
                // The token is checked once before the request and is not passed to the client, so
                // cancelling after this point does not stop the chain.
                cancellationToken.ThrowIfCancellationRequested();
                
                var uri = "/stw-cgi/network.cgi?msubmenu=interface&action=view";
                
                using (var client = new SunapiHttpClient(device, uri))
                {
                    var response = await client.GetResponseAsync();
                    await ProcessNetworkInterfaceResponse(response, device, callback);
                }
            }
            catch (OperationCanceledException)
            {
                // Cancelled is reported only for a cancellation seen by the check above.
                callback(device, "Cancelled", null);
            }
            catch (TimeoutException)
            {
                callback(device, "Timeout", null);
            }
            catch (Exception ex)
            {
                callback(device, "Fail", ex.Message);
            }
        }

        /// <summary>
        /// HTTP 정보 조회 (타임아웃 모드 지정)
        /// </summary>
        public FunctionErrorCode GetHttpInfoWithTimeout(RemoteDevice device, 
            DelegateCallback3RemoteDeviceAndStringAndObject callback,
            SunapiHttpClient.TimeoutMode timeoutMode = SunapiHttpClient.TimeoutMode.Normal)
        {
            var safeDevice = device ?? throw new ArgumentNullException(nameof(device));
            var safeCallback = callback ?? throw new ArgumentNullException(nameof(callback));
            
            _device = safeDevice;
            _callback = safeCallback;
            
            // 비동기 작업 시작 — fire-and-forget 의도
            System.Threading.Tasks.Task.Run(async () => await GetHttpInfoWithTimeoutAsync(safeDevice, safeCallback, timeoutMode));
            
            return FunctionErrorCode.Success;
        }
        
        private async System.Threading.Tasks.Task GetHttpInfoWithTimeoutAsync(
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback,
            SunapiHttpClient.TimeoutMode timeoutMode)
        {
            try
            {
                var uri = "/stw-cgi/security.cgi?msubmenu=ssl&action=view";
                
                // Same SSL read as GetHttpInfo but with the caller's timeout mode, Normal by
                // default.
                using (var client = new SunapiHttpClient(device, uri, timeoutMode))
                {
                    var response = await client.GetResponseAsync();
                    await ProcessSSLPolicyResponse(response, device, callback);
                }
            }
            catch (TimeoutException)
            {
                // The timeout text names the mode, for example "Timeout (Fast)".
                callback(device, $"Timeout ({timeoutMode})", null);
            }
            catch (Exception ex)
            {
                callback(device, "Fail", ex.Message);
            }
        }
        /// <summary>
        /// TLS Version 조회 (빠른 조회용 - 3초 타임아웃)
        /// </summary>
        public FunctionErrorCode GetTlsVersionFast(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            var safeDevice = device ?? throw new ArgumentNullException(nameof(device));
            var safeCallback = callback ?? throw new ArgumentNullException(nameof(callback));
            
            _device = safeDevice;
            _callback = safeCallback;
            
            System.Threading.Tasks.Task.Run(async () => await GetTlsVersionFastAsync(safeDevice, safeCallback));
            
            return FunctionErrorCode.Success;
        }
        
        private async System.Threading.Tasks.Task GetTlsVersionFastAsync(
            RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                var uri = "/stw-cgi/security.cgi?msubmenu=tlsversion&action=view";
                
                // TLS read with the Fast timeout; parsing and Success reporting are the same as in
                // GetTlsVersion.
                using (var client = new SunapiHttpClient(device, uri, SunapiHttpClient.TimeoutMode.Fast))
                {
                    var response = await client.GetResponseAsync();
                    await ProcessTlsVersionResponse(response, device, callback);
                }
            }
            catch (TimeoutException)
            {
                callback(device, "Timeout", null);
            }
            catch (Exception ex)
            {
                callback(device, "Fail", ex.Message);
            }
        }
        #endregion
    }
}
