/*
 * Queries a network camera with HTTP CGI commands and stores the replies on a RemoteDevice as
 * capability, image, media and video profile settings. Each public request method saves the target
 * device and a result callback in fields, starts an asynchronous SunapiWebRequest, and registers
 * Timeout on the thread pool for 25 seconds. The matching Response handler follows a 301 or 302
 * redirect by starting a new request with itself as handler, then checks the status text, parses
 * the body and reports a state string through the saved callback. The attribute parser walks the
 * XML groups and sends each named section to a Get helper that fills device attribute objects.
 */
using System;
using System.Net;
using System.Threading;
using System.Xml.Linq;
using IP_Installer.Common;
using IP_Installer.Common.ModelInfo;
using IP_Installer.Common.NetWork;
using IP_Installer.Common.VideoSetup;

namespace IP_Installer.Device.IDeviceFunction
{
    /// <summary>
    /// SUNAPI2 문서를 참고하여 프로토콜 명령어 작성
    /// </summary>
    public partial class CgiDeviceSpecification : IDeviceSpec
    {
        /// <summary>
        /// Device for the request in flight. Every request method overwrites it, and the response
        /// handlers read it when they run instead of receiving it as an argument, so a reply is
        /// reported against whichever device was set last.
        /// </summary>
        private RemoteDevice device;
        /// <summary>
        /// Receives (device, state, null) when a handler finishes. Like device, each request method
        /// replaces it, and it is read later from the thread-pool completion.
        /// </summary>
        private DelegateCallback3RemoteDeviceAndStringAndObject callback;
        /// <summary>
        /// Profile number for per-profile codec requests. RequestVideoCodecInfo sets it directly; a
        /// successful profile list reply sets it to the device's MinProfileNumber before starting
        /// the per-profile request.
        /// </summary>
        private int currentProfileNumber = 0;
        /// <summary>
        /// 사용자가 검색 비디오 코덱 정보 버튼을 클릭해서 확인
        /// </summary>
        private bool userProfile = false;
        #region Event

        /// <summary>
        /// Saves the profile, device and callback, then delegates to GetVideoProfileInfoSunapi. The
        /// returned code is Success once the request is started, or LoginFail if starting it threw
        /// a WebException; parsed data arrives later through the reply handler.
        /// </summary>
        public FunctionErrorCode RequestVideoCodecInfo(RemoteDevice device, int profileNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            userProfile = true;
            currentProfileNumber = profileNumber;
            this.device = device;
            this.callback = callback;
            return GetVideoProfileInfoSunapi(profileNumber);
        }

        /// <summary>
        /// Starts the capability query. The return value only says whether the request could be
        /// started; the parsed result and the state string arrive later through the callback.
        /// </summary>
        public FunctionErrorCode RequestGetAttributes(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode errorCode = FunctionErrorCode.Success;
            this.device = device;
            this.callback = callback;

            string url;
            // SUNAPI devices get the attributes.cgi XML, which ResponseAllAttribute handles. Other
            // devices get the about.cgi capability page, which ResponseVideoCapability handles.
            // The URL chosen here and the handler chosen below must stay paired.
            if (device.SupportSunapi== true)
            {
                url = "/stw-cgi/attributes.cgi";
            }
            else
            {
                url = "/cgi-bin/about.cgi?msubmenu=capability&action=view";
            }
                
            // The third argument is false for first requests and true for the follow-up request
            // built after a redirect.
            var request = new SunapiWebRequest(this.device, url, false);
            try
            {
                IAsyncResult result;
                if (device.SupportSunapi == true)
                    result = request.BeginGetResponse(ResponseAllAttribute);
                else
                    result = request.BeginGetResponse(ResponseVideoCapability);
                // Runs Timeout once, when the wait handle signals or after 25000 ms (25 seconds),
                // whichever comes first. The null state means Timeout gets no per-request object.
                ThreadPool.RegisterWaitForSingleObject(result.AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                // A WebException while starting the request is mapped to LoginFail. No callback is
                // made on this path, so the caller has to act on the return value.
                errorCode = FunctionErrorCode.LoginFail;
                return errorCode;
            }

            return errorCode;
        }

        /// <summary>
        /// Requests codec information for all profiles. The reply goes through
        /// ResponseVideoCapability, the handler also used for the about.cgi page, so ReadDataStream
        /// reads it.
        /// </summary>
        public FunctionErrorCode GetVideoCodecInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode errorCode = FunctionErrorCode.Success;

            this.device = device;
            this.callback = callback;

            string url = "/stw-cgi/media.cgi?msubmenu=videocodecinfo&action=view&ViewMode=All"; 

            var request = new SunapiWebRequest(this.device, url, false);
            try
            {
                IAsyncResult result = request.BeginGetResponse(ResponseVideoCapability);
                ThreadPool.RegisterWaitForSingleObject(result.AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                errorCode = FunctionErrorCode.LoginFail;
                return errorCode;
            }

            return errorCode;
        }

        /// <summary>
        /// Requests the current video source settings. ResponseVideoSourceInfo parses them with
        /// ReadVideoSourceInfo and maps a non-Success result to the state "Fail".
        /// </summary>
        public FunctionErrorCode GetCurrentSensorCaptureInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode errorCode = FunctionErrorCode.Success;

            this.device = device;
            this.callback = callback;

            string url = "/stw-cgi/media.cgi?msubmenu=videosource&action=view";

            var request = new SunapiWebRequest(this.device, url, false);
            try
            {
                IAsyncResult result = request.BeginGetResponse(ResponseVideoSourceInfo);
                ThreadPool.RegisterWaitForSingleObject(result.AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                errorCode = FunctionErrorCode.LoginFail;
                return errorCode;
            }

            return errorCode;
        }
        #endregion

        #region Device 속성확인
        /// <summary>
        /// Completion handler for attributes.cgi, reached from RequestGetAttributes or from its own
        /// redirect follow-up. A redirect reply is not reported; the reply to the follow-up request
        /// triggers the callback.
        /// </summary>
        public void ResponseAllAttribute(IAsyncResult result)
        {
            string state = "";
            try
            {
                // AsyncState is the HttpWebRequest supplied when the request began. EndGetResponse
                // throws WebException for network failures and error status codes, and the outer
                // catch handles these.
                HttpWebResponse httpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                // A 301 or 302 is followed by requesting the Location value with this same method
                // as handler. Nothing is reported for the redirect reply itself.
                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode ||
                    HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    var url = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    // An empty redirect location ends the handler without calling the callback.
                    if (url.Equals(""))
                        return;

                    // The follow-up request uses true as its third argument and this method as its
                    // handler. A chain of redirects is therefore followed one reply at a time, and
                    // each hop registers its own 25-second Timeout.
                    var request = new SunapiWebRequest(device, url, true);
                    ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(ResponseAllAttribute).AsyncWaitHandle, Timeout, null, 25000, true);
                    return;
                }
                // The status text is lowercased and trimmed, so both "OK" and " ok " pass. Any
                // other text is reported as "Fail" before any parsing.
                if (!httpWebResponse.StatusDescription.ToLower().Trim().Equals("ok"))
                {
                    state = "Fail";
                    callback(device, state, null);
                    httpWebResponse.Close();
                    return;
                }

                // Parse errors other than WebException become the state "Fail" and still reach the
                // callback at the end. A WebException is rethrown so that the outer catch derives
                // the state from its Status.
                try
                {
                    ReadAllAttribute(httpWebResponse);

                    // StateCheck turns a WebExceptionStatus into the state string passed to the
                    // callback. Success here means ReadAllAttribute finished without throwing.
                    state = device.StateCheck(WebExceptionStatus.Success);
                }
                catch (WebException)
                {
                    throw;
                }
                catch (Exception)
                {
                    state = "Fail";
                }

                httpWebResponse.Close();
            }
            catch (WebException ex)
            {
                // Failure path: the state comes from the exception's Status and the callback fires
                // here. The return then skips the final callback.
                state = device.StateCheck(ex.Status);
                callback(device, state, null);
                return;
            }
            callback(device, state, null);

        }

        #endregion
        #region VideoProfileInfo
        /// <summary>
        /// Requests codec info for one profile by appending Profile to the all-profiles URL. For
        /// example, profileNumber 3 gives ...&amp;ViewMode=All&amp;Profile=3.
        /// ResponseVideoProfileInfo handles the reply.
        /// </summary>
        private FunctionErrorCode GetVideoProfileInfoSunapi(int profileNumber)
        {
            FunctionErrorCode errorCode = FunctionErrorCode.Success;

            string url = "/stw-cgi/media.cgi?msubmenu=videocodecinfo&action=view&ViewMode=All" + "&Profile=" + profileNumber.ToString();

            var request = new SunapiWebRequest(device, url, false);
            try
            {
                IAsyncResult result = request.BeginGetResponse(ResponseVideoProfileInfo);
                ThreadPool.RegisterWaitForSingleObject(result.AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                errorCode = FunctionErrorCode.LoginFail;
                return errorCode;
            }

            return errorCode;
        }

        /// <summary>
        /// Completion handler for the video source query. Redirects and transport errors are
        /// handled as in ResponseAllAttribute.
        /// </summary>
        public void ResponseVideoSourceInfo(IAsyncResult result)
        {
            string state = "";
            try
            {
                HttpWebResponse httpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode ||
                    HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    var url = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    if (url.Equals(""))
                        return;

                    var request = new SunapiWebRequest(device, url, true);
                    ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(ResponseVideoSourceInfo).AsyncWaitHandle, Timeout, null, 25000, true);
                    return;
                }

                // Here a status text other than ok closes the response and returns without any
                // callback, whereas the attribute handler reports "Fail".
                if (!httpWebResponse.StatusDescription.ToLower().Trim().Equals("ok"))
                {
                    httpWebResponse.Close();
                    return;
                }

                // ReadVideoSourceInfo returns a FunctionErrorCode. Anything other than Success
                // becomes "Fail", and that state is still sent to the callback below.
                if (!ReadVideoSourceInfo(httpWebResponse).Equals(FunctionErrorCode.Success))
                {
                    state = "Fail";
                }
                else
                {
                    state = device.StateCheck(WebExceptionStatus.Success);
                }

                httpWebResponse.Close();
            }
            catch (WebException ex)
            {
                state = device.StateCheck(ex.Status);
                callback(device, state, null);
                return;
            }
            callback(device, state, null);

        }
        #endregion
        #region Video Profile
        #region get video profile
        /// <summary>
        /// Starts the profile list query. The reply handler can chain into a per-profile codec
        /// request, so this one call can produce more than one request before any callback fires.
        /// </summary>
        private FunctionErrorCode GetVideoProfileListSunapi()
        {
            FunctionErrorCode errorCode = FunctionErrorCode.Success;

            string url = "/stw-cgi/media.cgi?msubmenu=videoprofile&action=view";

            var request = new SunapiWebRequest(device, url, false);
            try
            {
                IAsyncResult result = request.BeginGetResponse(ResponseVideoProfileListSunapi);
                ThreadPool.RegisterWaitForSingleObject(result.AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                errorCode = FunctionErrorCode.LoginFail;
                return errorCode;
            }

            return errorCode;
        }

        /// <summary>
        /// Handles the profile list reply. On success it either reports through the callback or,
        /// when the device supports per-profile codec info, starts the request for the lowest
        /// profile instead.
        /// </summary>
        public void ResponseVideoProfileListSunapi(IAsyncResult result)
        {
            string state = "";
            try
            {
                HttpWebResponse httpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode ||
                    HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    var url = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    if (url.Equals(""))
                        return;

                    var request = new SunapiWebRequest(device, url, true);
                    ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(ResponseVideoProfileListSunapi).AsyncWaitHandle, Timeout, null, 25000, true);
                    return;
                }

                // The status text is lowercased but not trimmed here. Any text other than exactly
                // ok closes the response and returns without a callback.
                if (!httpWebResponse.StatusDescription.ToLower().Equals("ok"))
                {
                    httpWebResponse.Close();
                    return;
                }
                // ReadVideoProfileListSunapi's result decides between "Fail" and the state
                // StateCheck derives from Success.
                if (!ReadVideoProfileListSunapi(httpWebResponse).Equals(FunctionErrorCode.Success))
                {
                    state = "Fail";
                }
                else
                {
                    state = device.StateCheck(WebExceptionStatus.Success);
                }
                httpWebResponse.Close();
            }
            catch (WebException ex)
            {
                // A transport failure ends the flow here with a callback, so no per-profile
                // request is started.
                state = device.StateCheck(ex.Status);
                callback(device, state, null);
                return;
            }

            //프로파일별 코덱값 정보 읽어옴
            if (device.DeviceVideoSpec.SupportVideoCodecInfoProfileNumber)
            {
                // The per-profile chain starts at MinProfileNumber. The state computed above is
                // not used in this branch. The return code of GetVideoProfileInfoSunapi is
                // ignored, so a failure to start that request produces no callback from here.
                currentProfileNumber = device.DeviceVideoSpec.MinProfileNumber;
                GetVideoProfileInfoSunapi(currentProfileNumber);
            }
            else
                callback(device, state, null);
        }
        #endregion
        #endregion

        #region VideoCodecInfo
        /// <summary>
        /// Shared completion handler for the about.cgi capability page and the all-profiles
        /// videocodecinfo query. ReadDataStream reads the body, and the state is derived as Success
        /// once the try block completes without a WebException.
        /// </summary>
        public void ResponseVideoCapability(IAsyncResult result)
        {
            string state = "";
            try
            {
                HttpWebResponse httpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode ||
                    HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    var url = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    if (url.Equals(""))
                        return;

                    var request = new SunapiWebRequest(device, url, true);
                    ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(ResponseVideoCapability).AsyncWaitHandle, Timeout, null, 25000, true);
                    return;
                }

                // A status text other than exactly ok closes the response and returns without a
                // callback.
                if (!httpWebResponse.StatusDescription.ToLower().Equals("ok"))
                {
                    httpWebResponse.Close();
                    return;
                }

                // The outcome of ReadDataStream is not checked, so reaching the next line leads to
                // a Success state being reported.
                ReadDataStream(httpWebResponse);
                httpWebResponse.Close();
            }
            catch (WebException ex)
            {
                state = device.StateCheck(ex.Status);
                callback(device, state, null);
                return;
            }

            state = device.StateCheck(WebExceptionStatus.Success);
            callback(device, state, null);
        }
        #endregion
        /// <summary>
        /// Synchronous variant. It sets the device and blocks in RequestSync2 until the capability
        /// reply has been handled, then returns that code instead of using the callback.
        /// </summary>
        public FunctionErrorCode RequestDeviceSpec2(RemoteDevice device)
        {
            this.device = device;
            return RequestSync2();
        }

        /// <summary>
        /// Asynchronous handler that reads the body with ReadDataStream and ignores WebException. A
        /// failure therefore sets no state and makes no callback.
        /// </summary>
        public void ResponseAsync(IAsyncResult result)
        {
            try
            {
                HttpWebResponse httpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                ReadDataStream(httpWebResponse);
                httpWebResponse.Close();
            }
            catch (WebException)
            {
            }
        }

        /// <summary>
        /// Fetches the capability page on the calling thread. The result is NoSupport for an empty
        /// redirect location or a status text other than ok, LoginFail for any WebException, and
        /// otherwise whatever ReadDataStream2 returns.
        /// </summary>
        private FunctionErrorCode RequestSync2()
        {
            FunctionErrorCode errorCode = FunctionErrorCode.Success;

            var request = new SunapiWebRequest(device, "/cgi-bin/about.cgi?msubmenu=capability&action=view", false);

            // CommandResult is emptied before sending. After a failed request it therefore holds
            // an empty string rather than the value from an earlier command.
            device.CommandResult = "";
            try
            {
                HttpWebResponse httpWebResponse = request.GetResponse();
                // Only one redirect is followed here. If the second reply is also a redirect, its
                // status text (for example Found) fails the ok check below and the result is
                // NoSupport.
                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode ||
                    HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    var url = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    if (url.Equals(""))
                        return FunctionErrorCode.NoSupport;

                    request = new SunapiWebRequest(device, url, true);
                    httpWebResponse = request.GetResponse();
                }
                if (!httpWebResponse.StatusDescription.ToLower().Equals("ok"))
                {
                    httpWebResponse.Close();
                    return FunctionErrorCode.NoSupport;
                }

                errorCode = ReadDataStream2(httpWebResponse);
                httpWebResponse.Close();
            }
            catch (WebException)
            {
                errorCode = FunctionErrorCode.LoginFail;
                return errorCode;
            }

            return errorCode;
        }

        /// <summary>
        /// Walks the attributes.cgi XML. Each group is chosen by its name attribute, and each child
        /// of a group is sent to a Get helper by its own name. Group or child names without a
        /// matching case are skipped.
        /// </summary>
        private FunctionErrorCode ReadAllAttribute(HttpWebResponse httpWebResponse)
        {
//            SUNAPI.csv 참고
            try
            {
                // Elements().Elements() yields the children of the root element, not the root
                // itself. A group or child without a name attribute throws NullReferenceException,
                // which is rethrown below and becomes "Fail" in ResponseAllAttribute.
                foreach (var rootElement in XDocument.Load(httpWebResponse.GetResponseStream()).Elements().Elements())
                {
                    #region System
                    // The system group is matched in any letter case, while the video group below
                    // must be exactly lowercase. Child names in every switch are case-sensitive.
                    if (rootElement.Attribute("name").Value.ToLower() == "system")
                    {
                        foreach (XElement childElement in rootElement.Elements())
                        {
                            switch (childElement.Attribute("name").Value)
                            {
                                case "Limit":
                                    GetSystemLimit(childElement);
                                    break;
                                case "Property":
                                    GetSystemProperty(childElement);
                                    break;
                                case "Support":
                                    GetSystemSupport(childElement);
                                    break;
                                case "powermode":
                                    GetPowerMode(childElement);
                                    break;
                                case "usbconfig":
                                    GetUsbConfig(childElement);
                                    break;
                            }
                        }
                    }
                    #endregion
                    #region Video
                    else if (rootElement.Attribute("name").Value == "video")
                    {
                        foreach (XElement childElement in rootElement.Elements())
                        {
                            switch (childElement.Attribute("name").Value)
                            {
                                case "stream":
                                    GetVideoStream(childElement);
                                    break;
                                case "snapshot":
                                    // Snapshot needs no detail parsing: the child being present is
                                    // enough to mark snapshot support.
                                    device.DeviceVideoSpec.IsSupportSnapshot = true;
                                    break;
                            }
                        }
                    }
                    #endregion
                    #region Image
                    else if (rootElement.Attribute("name").Value == "image" || rootElement.Attribute("name").Value.ToLower() == "image")
                    {
                        foreach (XElement childElement in rootElement.Elements())
                        {
                            switch (childElement.Attribute("name").Value)
                            {
                                case "Support":
                                    GetImageSupport(childElement);
                                    break;
                                case "Limit":
                                    GetImageLimit(childElement);
                                    break;
                                case "flip":
                                    GetFlip(childElement);
                                    break;
                                case "camera":
                                    GetImageAttributeCamera(childElement);
                                    break;
                                case "thermalpalettesetting":
                                    GetThermalPaletteSetting(childElement);
                                    break;
                            }
                        }
                    }
                    #endregion
                    #region Media
                    else if (rootElement.Attribute("name").Value == "media" || rootElement.Attribute("name").Value.ToLower() == "media")
                    {
                        foreach (XElement childElement in rootElement.Elements())
                        {
                            switch (childElement.Attribute("name").Value)
                            {
                                case "Limit":
                                    GetMediaLimit(childElement);
                                    break;
                                case "Support":
                                    GetMediaSupport(childElement);
                                    break;
                                case "videosource":
                                    GetVideoSource(childElement);
                                    break;
                                case "videoprofilepolicy":
                                    GetVideoProfilePolicy(childElement);
                                    break;
                                case "videoprofile":
                                    GetVideoProfile(childElement);
                                    // A videoprofile child is parsed twice from the same element,
                                    // first by GetVideoProfile and then by GetVideoProfile_YCM.
                                    GetVideoProfile_YCM(childElement);
                                    break;
                                case "videooutput":
                                    GetVideoOutput(childElement);
                                    break;
                                case "videocodecinfo":
                                    GetVideoCodecInfo(childElement);
                                    break;
                                case "audiooutput":
                                    GetAudioOutputInfo(childElement);
                                    break;
                                case "audioinput":
                                    GetAudioInputInfo(childElement);
                                    break;
                                case "wisestream":
                                    GetWiseStreamInfo(childElement);
                                    break;
                            }
                        }
                    }
                    #endregion
                    #region Security
                    else if (rootElement.Attribute("name").Value == "Security")
                    {
                        // The group named exactly Security supplies its Limit and Support children
                        // here. The lowercase security group goes to the next branch with the
                        // detail helpers, and each spelling is parsed separately.
                        foreach (XElement childElement in rootElement.Elements())
                        {
                            switch (childElement.Attribute("name").Value)
                            {
                                case "Limit":
                                    GetSecurityAttribute(childElement);
                                    break;
                                case "Support":
                                    GetSecurityAttributeSupport(childElement);
                                    break;
                            }
                        }
                    }
                    else if (rootElement.Attribute("name").Value == "Security".ToLower())
                    {
                        // "Security".ToLower() is security, so this branch takes the lowercase
                        // group. The cacertificate and tlsversion children only set their
                        // UseAttribute flags.
                        foreach (XElement childElement in rootElement.Elements())
                        {
                            switch (childElement.Attribute("name").Value)
                            {
                                case "802Dot1x":
                                    GetSecurityAttributeDetail802Dot1x(childElement);
                                    break;
                                case "ssl":
                                    GetSecurityAttributeDetailSsl(childElement);
                                    break;
                                case "cacertificate":
                                    device.SecurityAttributes.Attributecacertificate.UseAttribute = true;
                                    break;
                                case "tlsversion":
                                    device.SecurityAttributes.TLS.UseAttribute = true;
                                    break;
                                case "users":
                                    GetSecurityAttributeUsers(childElement);
                                    break;
                            }
                        }
                    }
                    #endregion
                    #region Network
                    else if (rootElement.Attribute("name").Value == "Network".ToLower())
                    {
                        // The group name is compared with network. bonjour and upnpdiscovery share
                        // one helper, which takes the service name as its first argument.
                        foreach (XElement childElement in rootElement.Elements())
                        {
                            switch (childElement.Attribute("name").Value)
                            {
                                case "snmp":
                                    GetSnmpAttributeDetail(childElement);
                                    break;
                                case "snmptrap":
                                    GetNetworkAttributeDetail(childElement);
                                    break;
                                case "bonjour":
                                    GetIpConfigureAttributeDetail("bonjour", childElement);
                                    break;
                                case "upnpdiscovery":
                                    GetIpConfigureAttributeDetail("upnpdiscovery", childElement);
                                    break;
                                case "rtsp":
                                    GetRtspAttributeDetail(childElement);
                                    break;
                                case "dns":
                                    GetDnsAttribute(childElement);
                                    break;
                            }
                        }
                    }
                    #endregion
                    #region PTZ
                    else if (rootElement.Attribute("name").Value == "PTZSupport")
                    {
                        // The PTZSupport and Eventsource groups must match these exact
                        // capitalisations to be read.
                        foreach (XElement childElement in rootElement.Elements())
                        {
                            switch (childElement.Attribute("name").Value)
                            {
                                case "Support":
                                    GetPTZSupport(childElement);
                                    break;
                                case "Limit":
                                    GetPTZLimit(childElement);
                                    break;
                            }
                        }
                    }
                    #endregion
                    #region Eventsource
                    else if (rootElement.Attribute("name").Value == "Eventsource")
                    {
                        foreach (XElement childElement in rootElement.Elements())
                        {
                            switch (childElement.Attribute("name").Value)
                            {
                                case "Support":
                                    GetEventsourceSupport(childElement);
                                    break;
                                case "Limit":
                                    GetEventsourceLimit(childElement);
                                    break;
                            }
                        }
                    }
                    #endregion
                    #region Video analysis
                    else if (rootElement.Attribute("name").Value == "eventsources")
                    {
                        // The eventsources group feeds the video analytics helpers. Each case
                        // reads its own child by name, and children with other names are ignored.
                        foreach (XElement childElement in rootElement.Elements())
                        {
                            switch (childElement.Attribute("name").Value)
                            {
                                case "videoanalysis":
                                    GetVideoanalysisAttribute(childElement);
                                    break;
                                case "videoanalysis2":
                                    GetVideoanalysis2Attribute(childElement);
                                    break;
                                //2018.05.02 objectdetection 추가
                                case "objectdetection":
                                    GetObjectdetectionAttribute(childElement);
                                    break;
                                //2018.11.07 TamperingDetection 추가
                                case "tamperingdetection":
                                    GetTamperingdetectionAttribute(childElement);
                                    break;
                                //2018.11.14 DefocusDetection 추가
                                case "defocusdetection":
                                    GetDefocusdetectionAttribute(childElement);
                                    break;
                                //2018.07.12 sourceoptions추가
                                case "sourceoptions":
                                    GetSourceOptionsAttribute(childElement);
                                    break;
                                //2018.07.18 metaimagetransfer추가
                                case "metaimagetransfer":
                                    GetMetaimageAttribute(childElement);
                                    break;
                            }
                        }
                    }
                    #endregion
                    #region Hostcommunication
                    else if (rootElement.Attribute("name").Value == "accesscontrol")
                    {
                        foreach (XElement childElement in rootElement.Elements())
                        {
                            // Only the hostcommunication child of accesscontrol is read.
                            if (childElement.Attribute("name").Value == "hostcommunication")
                            {
                                GetHostcommunication(childElement);
                            }
                        }
                    }

                }
                #endregion
                // Success is returned once every group has been walked without an exception.
                // GetFlip, GetVideoOutput, GetVideoSource and GetVideoProfilePolicy catch their
                // own errors, so a bad detail inside them is printed and the walk continues.
                return FunctionErrorCode.Success;

            }
            catch (Exception ex)
            {
                // Any exception goes back to the caller, where ResponseAllAttribute maps it to
                // "Fail".
                throw ex;
            }
        }

        /// <summary>
        /// 2018. 02. 08 추가 
        /// FLIP정보 추가
        /// </summary>
        /// <param name="rootElement"></param>
        private void GetFlip(XElement rootElement)
        {
            // Reads the set children of the flip element. HorizontalFlipEnable and
            // VerticalFlipEnable set the ImageAttributes flip flag and, when a Support record
            // exists, fill its flip flag if it is still null.
            device.MediaAttributes.Videooutput.UseAttribute = true;
            // Entry elements are looked up in the namespace of the passed element, so entries in
            // any other namespace are not found.
            XNamespace ms = rootElement.Name.Namespace;

            try
            {
                foreach (XElement childElement in rootElement.Elements())
                {
                    if (childElement.Attribute("name").Value.Equals("set"))
                    {
                        foreach (XElement element in childElement.Elements())
                        {
                            string name = element.Attribute("name").Value;
                            switch (name)
                            {
                                case "HorizontalFlipEnable":
                                    // Support[0].HorizontalFlip is written only when it is null,
                                    // so an existing true or false is kept. When there is no
                                    // Support record, only the Flip flag changes.
                                    if (device.Attributes.Image.Support.Count > 0)
                                    {
                                        var support = device.Attributes.Image.Support[0].HorizontalFlip;
                                        if (support == null)
                                        {
                                            device.Attributes.Image.Support[0].HorizontalFlip = true;
                                        }
                                    }
                                    device.ImageAttributes.Flip.HorizontalFlipEnable = true;
                                    break;
                                case "VerticalFlipEnable":
                                    if (device.Attributes.Image.Support.Count > 0)
                                    {
                                        var support = device.Attributes.Image.Support[0].VerticalFlip;
                                        if (support == null)
                                        {
                                            device.Attributes.Image.Support[0].VerticalFlip = true;
                                        }
                                    }
                                    device.ImageAttributes.Flip.VerticalFlipEnable = true;
                                    break;
                                case "Rotate":
                                    // Descendants of the child elements collect every entry under
                                    // Rotate. For example, three entry elements give three strings
                                    // in Rotate, in document order.
                                    var enumEntry = element.Elements().Descendants(ms + "entry");
                                    // Clearing the list first means a repeated parse replaces the
                                    // rotate values instead of appending to them.
                                    device.ImageAttributes.Flip.Rotate.Clear();
                                    SensorCaptureData data = new SensorCaptureData();
                                    foreach (XElement entry in enumEntry)
                                    {
                                        device.ImageAttributes.Flip.Rotate.Add(entry.Attribute("value").Value);
                                    }

                                    // Any rotate value sets the VerticalFlip support flag to true,
                                    // even over a false kept in the step above, as long as a
                                    // Support record exists.
                                    if ((device.ImageAttributes.Flip.Rotate.Count>0)   && (device.Attributes.Image.Support.Count > 0))
                                    {
                                        device.Attributes.Image.Support[0].VerticalFlip = true;
                                    }
                                    break;

                            }
                        }
                    }
                }
            }
            catch (Exception w)
            {
                // Errors are printed to the console and swallowed. Values set before the failure
                // stay in place.
                Console.WriteLine(w);
            }
        }

        /// <summary>
        /// Reads video output settings from the set children. An Enable entry turns on the Enable
        /// flag, and a Type entry replaces the Type list with the value of each entry element.
        /// Errors are printed and swallowed, and UseAttribute stays true.
        /// </summary>
        private void GetVideoOutput(XElement rootElement)
        {
            device.MediaAttributes.Videooutput.UseAttribute = true;
            XNamespace ms = rootElement.Name.Namespace;

            try
            {
                foreach (XElement childElement in rootElement.Elements())
                {
                    if (childElement.Attribute("name").Value.Equals("set"))
                    {
                        foreach (XElement element in childElement.Elements())
                        {
                            string name = element.Attribute("name").Value;
                            switch (name)
                            {
                                case "Enable":
                                    device.MediaAttributes.Videooutput.Enable = true;
                                    break;
                                case "Type":
                                    var enumEntry = element.Elements().Descendants(ms + "entry");
                                    device.MediaAttributes.Videooutput.Type.Clear();
                                    SensorCaptureData data = new SensorCaptureData();
                                    foreach (XElement entry in enumEntry)
                                    {
                                        device.MediaAttributes.Videooutput.Type.Add(entry.Attribute("value").Value);
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception w)
            {
                Console.WriteLine(w);
            }
        }

        /// <summary>
        /// Reads the supported sensor capture frame rates and sizes from the set children. It skips
        /// elements without a name attribute and resets UseAttribute to false when an exception
        /// occurs.
        /// </summary>
        private void GetVideoSource(XElement rootElement)
        {
            device.MediaAttributes.Videosource.UseAttribute = true;
            XNamespace ms = rootElement.Name.Namespace;

            try
            {
                foreach (XElement childElement in rootElement.Elements())
                {
                    if (childElement.Attribute("name").Value.Equals("set"))
                    {
                        foreach (XElement element in childElement.Elements())
                        {
                            if (element.Attribute("name") != null)
                            {
                                string name = element.Attribute("name").Value;
                                switch (name)
                                {
                                    case "SensorCaptureFrameRate":
                                        var enumEntry = element.Elements().Descendants(ms + "entry");
                                        // The frame rate list is cleared before filling, so it
                                        // holds only the entries from this reply.
                                        device.MediaAttributes.Videosource.SensorCaptureFrameRate.Clear();
                                        foreach (XElement entry in enumEntry)
                                        {
                                            device.MediaAttributes.Videosource.SensorCaptureFrameRate.Add(entry.Attribute("value").Value);
                                        }
                                        break;
                                    case "SensorCaptureSize":
                                        enumEntry = element.Elements().Descendants(ms + "entry");
                                        device.MediaAttributes.Videosource.SensorCaptureSize.Clear();
                                        // A new SensorCaptureData is filled alongside the size
                                        // list, so each size ends up in both SensorCaptureSize and
                                        // MegaModeList. For example, two entry elements give two
                                        // strings in each.
                                        SensorCaptureData data = new SensorCaptureData();
                                        foreach (XElement entry in enumEntry)
                                        {
                                            device.MediaAttributes.Videosource.SensorCaptureSize.Add(entry.Attribute("value").Value);
                                            data.MegaModeList.Add(entry.Attribute("value").Value);
                                        }
                                        // This assignment happens only after every entry has been
                                        // read, so an exception inside the loop leaves the
                                        // device's previous SensorCaptureData in place.
                                        device.SensorCaptureData = data;
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception w)
            {
                // The flag set at the start is undone on failure. Lists that were already cleared
                // or partly filled keep their contents.
                device.MediaAttributes.Videosource.UseAttribute = false;
                Console.WriteLine(w);
            }
        }
        /// <summary>
        /// Reads which profile roles the device supports. For each of DefaultProfile, EventProfile
        /// and RecordProfile, it stores the option text and marks the role as usable when any int
        /// descendant has a min or max attribute.
        /// </summary>
        private void GetVideoProfilePolicy(XElement rootElement)
        {
            device.MediaAttributes.Videoprofilepolicy.UseAttribute = true;
            XNamespace ms = rootElement.Name.Namespace;

            try
            {
                foreach (XElement childElement in rootElement.Elements())
                {
                    if (childElement.Attribute("name").Value == "set")
                    {
                        foreach (XElement element in childElement.Elements())
                        {
                            string name = element.Attribute("name").Value;
                            switch (name)
                            {
                                case "DefaultProfile":
                                    // The option string is set as soon as the entry exists,
                                    // whether or not the min/max test below succeeds.
                                    device.DeviceVideoSpec.DefaultProfile = "Disable,Enable";
                                    // The inner break leaves only this foreach after the first int
                                    // with a bound, and the break after the loop then ends the
                                    // switch case. For example, an int with a max attribute but no
                                    // min is enough to set DefaultProfileUse.
                                    foreach (XElement minMaxElement in element.Elements().Descendants(ms + "int"))
                                    {
                                        if (minMaxElement.Attribute("min") != null || minMaxElement.Attribute("max") != null)
                                        {
                                            device.MediaAttributes.Videoprofilepolicy.DefaultProfileUse = true;
                                            break;
                                        }
                                    }
                                    break;
                                case "EventProfile":
                                    // EventProfile fills EmailFtpProfile, not a field named after
                                    // the event role.
                                    device.DeviceVideoSpec.EmailFtpProfile = "Disable,Enable";
                                    foreach (XElement minMaxElement in element.Elements().Descendants(ms + "int"))
                                    {
                                        if (minMaxElement.Attribute("min") != null || minMaxElement.Attribute("max") != null)
                                        {
                                            device.MediaAttributes.Videoprofilepolicy.EventProfileUse = true;
                                            break;
                                        }
                                    }
                                    break;
                                case "RecordProfile":
                                    device.DeviceVideoSpec.RecordProfile = "Disable,Enable";
                                    foreach (XElement minMaxElement in element.Elements().Descendants(ms + "int"))
                                    {
                                        if (minMaxElement.Attribute("min") != null || minMaxElement.Attribute("max") != null)
                                        {
                                            device.MediaAttributes.Videoprofilepolicy.RecordProfileUse = true;
                                            break;
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception w)
            {
                // On failure UseAttribute is reset, but option strings and Use flags set before
                // the exception are kept.
                device.MediaAttributes.Videoprofilepolicy.UseAttribute = false;
                Console.WriteLine(w);
            }
        }
    }
}
