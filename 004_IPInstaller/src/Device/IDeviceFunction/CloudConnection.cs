/*
 * Sends cloud-connector and host-communication requests to one RemoteDevice over HTTP and reports
 * each outcome later through a DelegateCallback3RemoteDeviceAndStringAndObject. Each public method
 * first stores the device and callback in fields. It then builds a request, either an XML command
 * sent to /cgi-bin/stw.cgi or a plain accesscontrol.cgi URL, starts it, and registers a 25-second
 * thread-pool wait whose expiry calls Timeout. The matching Response method runs on completion,
 * follows 301/302 redirects, and parses XML or JSON. It writes the results into the device's
 * CloudConnection or AccessControl data and calls the stored callback with a state string. The
 * returned FunctionErrorCode only tells whether the request could be started.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using IP_Installer.Common;
using IP_Installer.Device;
using Newtonsoft.Json.Linq;

namespace IP_Installer.Device.IDeviceFunction
{
    class CloudConnection : ICloudConnection
    {
        /// <summary>
        /// Members are turned into text with ToString() and used both as the &lt;Command&gt; value
        /// in the XML and as the switch keys in MakeCommand, so renaming a member changes what the
        /// device receives and which template is chosen.
        /// </summary>
        private enum CloudConnectionCommand
        {
            GetDeviceStatus,
            GetDeviceConfig,
            ConnectCloud
        }
        /// <summary>
        /// Device, callback and connect settings from the most recent public call. The response
        /// handlers and Timeout read these fields rather than per-request state, so overlapping
        /// calls on one instance report to whatever was stored last.
        /// </summary>
        private RemoteDevice _device;
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback;
        private CloudConnectionObject _cloudConnectionObject = new CloudConnectionObject();

        #region public
        /// <summary>
        /// 클라우드 정보 가져오기(GET/CloudConnection, SET/CloudConnection)
        /// </summary>
        public FunctionErrorCode GetCloudConnection(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) {
            // The fields must be set before the request starts, because
            // ResponseCloudConnectionInfo and Timeout take the device and callback from them. The
            // real result arrives later through the callback.
            _device = device;
            _callback = callback;
            return GetCloudConnectionInfo(device);
        }

        /// <summary>
        /// 클라우드 상태 가져오기(GET/CloudConnection, SET/CloudConnection)
        /// </summary>
        public FunctionErrorCode GetCloudConnectionStatus(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) {
            // Same field setup as GetCloudConnection; the device's Claimed and MqttConnection
            // flags are filled in later by ResponseCloudConnectionStatus.
            _device = device;
            _callback = callback;
            return GetCloudConnectionStatus(_device);
        }

        /// <summary>
        /// 클라우드 정보 설정(GET/CloudConnection, SET/CloudConnection)
        /// </summary>
        public FunctionErrorCode SetCloudConnection(RemoteDevice device, CloudConnectionObject cloudConnectionObject, DelegateCallback3RemoteDeviceAndStringAndObject callback) {
            FunctionErrorCode result = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;
            _cloudConnectionObject = cloudConnectionObject;

            // ConnectCloud carries the organization id and short name from cloudConnectionObject
            // plus the device's username and password, so cloudConnectionObject must not be null
            // here. The 16-character random string becomes the start of the transaction id.
            string xml = MakeCommand(CloudConnectionCommand.ConnectCloud.ToString(), RandomString(16), device, cloudConnectionObject);
            
            SunapiWebRequest request = new SunapiWebRequest(device, "/cgi-bin/stw.cgi", "http://" + device.Network.IPAddress + "/home/setup/opensdk/html/CloudConnector/index.html?AppName=CloudConnector");
            try {
                // The started request's wait handle is watched for 25000 ms with executeOnlyOnce
                // true. If it is not signaled in time, Timeout reports "Timeout NotConnect";
                // otherwise ResponseSetCloudConnection passes the device's Data text to the
                // callback.
                ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponseRefer(ResponseSetCloudConnection, _callback, xml).AsyncWaitHandle, Timeout, null, 25000, true);

            } catch (WebException) {
                result = FunctionErrorCode.LoginFail;
                return result;
            }
            return result;
        }
        /// <summary>
        /// 클라우드 Host Communication설정 Get
        /// </summary>
        public FunctionErrorCode GetHostCommunication(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            return GetHostCommunication(_device);
        }
        /// <summary>
        /// Issues a view request for the host-communication settings; ReadDataStream reads the Mode
        /// value from the reply, and the outcome reaches the caller only through the callback.
        /// </summary>
        private FunctionErrorCode GetHostCommunication(RemoteDevice device)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;
            try
            {
                SunapiWebRequest request = new SunapiWebRequest(device, "/stw-cgi/accesscontrol.cgi?msubmenu=hostcommunication&action=view", false);
                ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(ResponseGetHostCommunication).AsyncWaitHandle, Timeout, null, 25000, true);

            }
            catch (WebException)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }
            return result;
        }

        /// <summary>
        /// 클라우드 Host Communication설정 Response
        /// </summary>
        public void ResponseGetHostCommunication(IAsyncResult result)
        {
            // Stays Success unless a 200 reply is parsed and ReadDataStream returns Fail, so any
            // other non-redirect status that reaches this point is reported as "Success".
            FunctionErrorCode result1 = FunctionErrorCode.Success;
            string state = "";
            try
            {
                // AsyncState carries the HttpWebRequest that began the call, so EndGetResponse can
                // finish it here. HTTP error statuses surface as WebException and go to the catch
                // below.
                HttpWebResponse httpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                // A 301 or 302 is not the answer. Its Location is requested again with this same
                // handler, so redirect chains are followed one hop per call, each hop with its own
                // 25-second timeout.
                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string location = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();

                    // With no Location nothing more can be requested, and the method returns
                    // without calling the callback.
                    if (location.Equals(""))
                    {
                        return;
                    }
                    SunapiWebRequest request = new SunapiWebRequest(_device, location, true);
                    ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(ResponseGetHostCommunication).AsyncWaitHandle, Timeout, null, 25000, true);
                    return;
                }

                if (HttpStatusCode.OK == httpWebResponse.StatusCode)
                {
                    result1 = ReadDataStream(httpWebResponse);
                }
                httpWebResponse.Close();
            }
            catch (WebException e)
            {
                state = _device.StateChange(e.Status, "");
                _callback(_device, state, null);
                return;
            }

            state = _device.StateChange(WebExceptionStatus.Success, "");
            
            // The StateChange result above is overwritten; only "Success" or "Fail", taken from
            // ReadDataStream's result, reaches the callback.
            if (result1.Equals(FunctionErrorCode.Success))
            {
                state = "Success";
            }
            else
            {
                state = "Fail";
            }
            _callback(_device, state, null);
        }
        /// <summary>
        /// Expects JSON such as {"HostCommunication":{"Mode":"..."}} and copies Mode into
        /// _device.AccessControl.Mode. Splitting on CRLF and joining with CRLF gives back the same
        /// text, so the whole body is parsed. A missing HostCommunication key or an empty Mode
        /// returns Fail. A parse error, or a missing Mode whose null token is dereferenced, throws
        /// inside the try and also returns Fail.
        /// </summary>
        private FunctionErrorCode ReadDataStream(HttpWebResponse httpWebResponse)
        {
            try
            {
                string line = new StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd();
                string[] lines = Regex.Split(line, "\r\n");
                
                JObject jObject = JObject.Parse(string.Join("\r\n", lines));
                
                string tmp = "";

                if (jObject.ContainsKey("HostCommunication"))
                {
                    tmp = jObject["HostCommunication"]["Mode"].ToString();
                    _device.AccessControl.Mode = tmp;
                }

                if (string.IsNullOrEmpty(tmp))
                {
                    return FunctionErrorCode.Fail;
                }
            }
            catch (Exception)
            {
                return FunctionErrorCode.Fail;
            }
            return FunctionErrorCode.Success;
        }
       

        /// <summary>
        /// 클라우드 Host Communication 설정 Set
        /// </summary>
        public FunctionErrorCode SetHostCommunication(RemoteDevice device, string mode, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            return SetHostCommunication(device, mode);
        }
        private FunctionErrorCode SetHostCommunication(RemoteDevice device, string mode)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;
            // The mode is appended to the query as given, e.g. "&Mode=" followed by the mode text;
            // ResponseSetHostCommunication checks the reply.
            string modeString = "&Mode=" + mode;
            SunapiWebRequest request = new SunapiWebRequest(device, "/stw-cgi/accesscontrol.cgi?msubmenu=hostcommunication&action=set" + modeString, false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(ResponseSetHostCommunication).AsyncWaitHandle, Timeout, null, 25000, true);

            }
            catch (WebException)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }
            return result;
        }

        /// <summary>
        /// 클라우드 Host Communication설정 Set Response
        /// </summary>
        public void ResponseSetHostCommunication(IAsyncResult result)
        {
            string state = "";
            try
            {
                HttpWebResponse httpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string location = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();

                    if (location.Equals(""))
                    {
                        return;
                    }
                    SunapiWebRequest request = new SunapiWebRequest(_device, location, true);
                    ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(ResponseSetHostCommunication).AsyncWaitHandle, Timeout, null, 25000, true);
                    return;
                }
                StreamReader subStreamReader = new StreamReader(httpWebResponse.GetResponseStream());
                state = _device.StateChange(WebExceptionStatus.Success, "");
                string line = subStreamReader.ReadToEnd();
                // A body of "OK" in any letter case counts as success; any other body, including
                // an empty one, reports "Fail". Redirects are followed the same way as in
                // ResponseGetHostCommunication.
                if (line.ToUpper().Equals("OK"))
                {
                    _callback(_device, "Success", null);
                }
                else
                {
                    _callback(_device, "Fail", null);
                }
                httpWebResponse.Close();
            }
            catch (WebException e)
            {
                state = _device.StateChange(e.Status, "");
                _callback(_device, state, null);
            }
        }
        #endregion
        #region private
        /// <summary>
        /// 클라우드 정보 가져오기
        /// </summary>
        private FunctionErrorCode GetCloudConnectionInfo(RemoteDevice device)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;
            
            // GetDeviceConfig uses the read-only template, so no credentials or organization data
            // are sent; ResponseCloudConnectionInfo takes the Organization Id and shortName from
            // the reply.
            string xml = MakeCommand(CloudConnectionCommand.GetDeviceConfig.ToString(), RandomString(16), device);

            SunapiWebRequest request = new SunapiWebRequest(device, "/cgi-bin/stw.cgi", "http://" + device.Network.IPAddress + "/home/setup/opensdk/html/CloudConnector/index.html?AppName=CloudConnector");
            try
            {
                ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponseRefer(ResponseCloudConnectionInfo, _callback, xml).AsyncWaitHandle, Timeout, null, 25000, true);

            }
            catch (WebException)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }
            return result;
        }

        /// <summary>
        /// 클라우드 상태 가져오기
        /// </summary>
        private FunctionErrorCode GetCloudConnectionStatus(RemoteDevice device)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;
            
            // GetDeviceStatus uses the same read-only template; the reply's Claimed and
            // MqttConnection values are parsed in ResponseCloudConnectionStatus.
            string xml = MakeCommand(CloudConnectionCommand.GetDeviceStatus.ToString(), RandomString(16), device);
            
            SunapiWebRequest request = new SunapiWebRequest(device, "/cgi-bin/stw.cgi", "http://" + device.Network.IPAddress + "/home/setup/opensdk/html/CloudConnector/index.html?AppName=CloudConnector");
            try
            {
                ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponseRefer(ResponseCloudConnectionStatus, _callback, xml).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }
            return result;
        }
        /// <summary>
        /// Reads the reply as XML. A reply that is not XML is closed and reported as "Error", and
        /// null is returned.
        /// </summary>
        private XDocument LoadReply(HttpWebResponse httpWebResponse)
        {
            try
            {
                return XDocument.Load(httpWebResponse.GetResponseStream());
            }
            catch (System.Xml.XmlException)
            {
                // The response is closed here because every caller returns at once on null and
                // never reaches its own Close; the callback gets "Error" so the caller still hears
                // of the failure.
                httpWebResponse.Close();
                _callback(_device, "Error", null);
                return null;
            }
        }
        private void ResponseCloudConnectionInfo(IAsyncResult result)
        {
            string state = "";
            try
            {
                HttpWebResponse httpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                XDocument xmlResponse = LoadReply(httpWebResponse);
                if (xmlResponse == null)
                    return;

                if (xmlResponse.Root != null)
                {
                    // A root whose name contains "Error" marks an error reply. Here its text, the
                    // error code, becomes the state, whereas the status and set handlers report
                    // the fixed word "Error".
                    if (xmlResponse.Root.Name.ToString().Contains("Error"))
                    {
                        string errorCode = xmlResponse.Root.Value;
                        Console.WriteLine(_device.Network.IPAddress + " ErrorCode :: " + errorCode);
                        state = errorCode;
                    }
                    else
                    {
                        // Only the first Response holding DeviceConfig/Organization is used, and
                        // its Id and shortName are stored even if one of them is missing (null).
                        // When no such element exists the device data is left unchanged, but the
                        // state is still "Success".
                        foreach (var element in xmlResponse.Descendants("Response"))
                        {
                            var first = element.Element("DeviceConfig")?.Element("Organization");
                            string temp = first?.Element("Id")?.Value;
                            string temp1 = first?.Element("shortName")?.Value;
                            if (first != null)
                            {
                                _device.CloudConnection.OrgID = temp;
                                _device.CloudConnection.OrgShortName = temp1;
                                break;
                            }
                        }
                        state = "Success";
                    }
                }
                httpWebResponse.Close();
            }
            catch (WebException e)
            {
                Console.WriteLine("[Exception][ResponseCloudConnectionInfo][" + _device.Network.IPAddress + "]" + e.Message);
                // StateCheck maps the WebException status to the state string; this handler passes
                // null as data on both paths, unlike the status and set handlers, which pass an
                // empty list on errors.
                state = _device.StateCheck(e.Status);
                _callback(_device, state, null);
                return;
            }
            _callback(_device, state, null);
        }
        private void ResponseCloudConnectionStatus(IAsyncResult result)
        {
            string state = "";
            List<string> addData = new List<string>();
            try
            {
                HttpWebResponse httpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                XDocument xmlResponse = LoadReply(httpWebResponse);
                if (xmlResponse == null)
                    return;

                if (xmlResponse.Root != null)
                {
                    if (xmlResponse.Root.Name.ToString().Contains("Error"))
                    {
                        string errorCode = xmlResponse.Root.Value;
                        Console.WriteLine("[ERROR][CloudConnectionStatusCGI]" + _device.Network.IPAddress + " ErrorCode :: " + errorCode);
                        state = "Error";
                    }
                    else
                    {
                        foreach (var element in xmlResponse.Descendants("Response"))
                        {
                            var first = element.Element("DeviceStatus");
                            string temp = first?.Element("Claimed")?.Value;
                            string temp1 = first?.Element("MqttConnection")?.Value;
                            if (first != null)
                            {
                                // Each flag changes only when its element has text, and only the
                                // exact lowercase "true" sets it. "True" or "1" store false, while
                                // a missing or empty value keeps the previous flag.
                                if (temp != null && temp != "") { 
                                    _device.CloudConnection.Claimed = temp.Equals("true");
                                }
                                if (temp1 != null && temp1 != "") { 
                                    _device.CloudConnection.MqttConnection = temp1.Equals("true");
                                }
                                break;
                            }
                        }

                        Console.WriteLine(string.Format("[OK][CloudConnectionStatusCGI][{0}][Claimed:{1}][MqttConnection:{2}]", _device.Network.IPAddress, _device.CloudConnection.Claimed, _device.CloudConnection.MqttConnection));
                        state = "Success";
                    }
                }
                httpWebResponse.Close();
            }
            catch (WebException e)
            {
                state = _device.StateCheck(e.Status);
                _callback(_device, state, addData);
                return;
            }
            _callback(_device, state, null);
        }
        private void ResponseSetCloudConnection(IAsyncResult result)
        {
            string state = "";
            List<string> addData = new List<string>();
            try
            {
                HttpWebResponse httpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                XDocument xmlResponse = LoadReply(httpWebResponse);
                if (xmlResponse == null)
                    return;

                if (xmlResponse.Root != null)
                {
                    if (xmlResponse.Root.Name.ToString().Contains("Error"))
                    {
                        string errorCode = xmlResponse.Root.Value;
                        Console.WriteLine(_device.Network.IPAddress + " ErrorCode :: " + errorCode);
                        state = "Error";
                    }
                    else
                    {
                        // Each Response_SetSDK_APP_DATA element overwrites state with its Data
                        // text, so when there are several the last one wins, and with none the
                        // state stays empty. The text is passed to the callback unchanged.
                        foreach (var element in xmlResponse.Descendants("Response_SetSDK_APP_DATA"))
                        {
                            string temp = element.Element("Data").Value;
                            if (temp != null)
                            {
                                state = temp;
                            }
                        }
                    }
                }
                httpWebResponse.Close();
            }
            catch (WebException e)
            {
                state = _device.StateCheck(e.Status);
                _callback(_device, state, addData);
                return;
            }
            _callback(_device, state, null);
        }
        /// <summary>
        /// 클라우드 get/set Command
        /// </summary>
        private string MakeCommand(string command, string tid, RemoteDevice device, CloudConnectionObject connectionObject = null)
        {
            // Seconds since the Unix epoch, measured from DateTime.Now. DateTime subtraction
            // ignores Kind, so the count follows local wall-clock time. It is placed after the
            // random tid as "tid#seconds".
            long epoch = (long)(DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;

            switch (command)
            {
                // ConnectCloud is the only command with settings in its body, and connectionObject
                // is dereferenced here. SecurityElement.Escape turns <, >, &, " and ' into XML
                // entities, so a password a<b arrives as a&lt;b inside <Password>.
                case "ConnectCloud":
                    const string cammand1 = "<SetSDK_APP_DATA><AppName>CloudConnector</AppName><Data><Request><Command>{0}</Command><Tid>{1}#{2}</Tid><DeviceConfig><Organization><Id>{3}</Id><shortName>{4}</shortName></Organization><DeviceCredentials><Username>{5}</Username><Password>{6}</Password></DeviceCredentials></DeviceConfig></Request></Data></SetSDK_APP_DATA>";
                    return string.Format(cammand1, command, tid, epoch, SecurityElement.Escape(connectionObject.OrgID), SecurityElement.Escape(connectionObject.OrgShortName), SecurityElement.Escape(device.UserName), SecurityElement.Escape(device.Password));
                case "GetDeviceStatus":
                case "GetDeviceConfig":
                // GetDeviceStatus, GetDeviceConfig and any unrecognized command share the
                // GetSDK_APP_DATA template, which carries only Command and Tid.
                default:
                    const string command1 = "<GetSDK_APP_DATA><AppName>CloudConnector</AppName><Data><Request><Command>{0}</Command><Tid>{1}#{2}</Tid></Request></Data></GetSDK_APP_DATA>";
                    return string.Format(command1, command, tid, epoch);
            }
        }
        /// <summary>
        /// 시스템 시간의 랜덤값
        /// </summary>
        private string RandomString(int length)
        {
            // Builds a string of the requested length from the 62 letters and digits, each
            // position drawn independently; in this class it serves only as the transaction id
            // prefix in MakeCommand.
            Random random = new Random();
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
            return new string(Enumerable.Repeat(chars, length).Select(s => s[random.Next(s.Length)]).ToArray());
        }
        /// <summary>
        /// TimeOut
        /// </summary>
        private void Timeout(object obj, bool bResult) {
            // bResult is true only when the 25-second wait expired before the request's handle was
            // signaled. A completed request calls this with false, and nothing is reported.
            if (bResult) {
                _callback(_device, "Timeout NotConnect", null);
            }
        }

        #endregion
    }
}
