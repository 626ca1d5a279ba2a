/*
 * Builds HTTP requests for one device, either on the /stw-cgi and /init-cgi paths or on the
 * /opensdk/WiseAI paths, and turns the replies into device updates and callback calls. Each
 * request method stores its arguments in fields, creates a SunapiHttpWebRequest, starts it with a
 * matching ResponseXxx handler, and registers a one-shot 25-second wait that only logs. Each
 * handler follows a 301 or 302 by sending the request again to the Location header. On a 200 reply
 * it either parses key=value lines or JSON into the FensafenDevice or passes the raw body on.
 * Results go either to the single _callback or to a delegate in _listCallback, chosen by the name
 * of its method. The WiseAI calls mostly go through CallAPI and ResponseAPI, while the file upload
 * and the channel PUT go through CallAPIWithHttpClient, which awaits the reply and calls the
 * callback directly.
 */
using Cyotek.Windows.Forms;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using static AlvaLix.Common.EnumList;

namespace AlvaLix.Common
{
    /// <summary>
    /// Sends HTTP requests to one camera and turns the replies into updates on a FensafenDevice and
    /// calls to registered callbacks. The fields _device, _callback, _channel and _profile are
    /// overwritten by every request method and read back by the response handlers. Because of that,
    /// one instance can only keep one request of each kind in flight. If a second request starts
    /// before the first reply arrives, the first reply is applied to the second request's device,
    /// channel and callback.
    /// </summary>
    class SunapiFunc : ISunapiRequest
    {
        /// <summary>
        /// The device that the next reply is applied to. Every request method overwrites it, and
        /// every handler reads it, including handlers that start after a redirect.
        /// </summary>
        FensafenDevice _device;
        /// <summary>
        /// The single callback used by the RTSP URL and profile handlers. The other handlers look
        /// up their callback in _listCallback by method name instead.
        /// </summary>
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback;
        /// <summary>
        /// The channel of the last profile request. The profile handlers pass it back to the
        /// callback as the object argument, and ResponseUpdateProfile also uses it to find the
        /// cached profile.
        /// </summary>
        private int _channel;
        /// <summary>
        /// The profile number of the last UpdateProfile call. ResponseUpdateProfile uses it to find
        /// the cached profile whose frame rate it sets, and reports it back as a string.
        /// </summary>
        private int _profile;
        /// <summary>
        /// Created by the first method that registers a callback. A delegate is added only when
        /// Contains does not already find it, and nothing here removes one. Handlers select an
        /// entry by the name of its target method, so the caller's method must have exactly the
        /// name the handler searches for, such as UpdatedDeviceInfo or
        /// ConfigurationChannelGetCallBack.
        /// </summary>
        private List<DelegateCallback3RemoteDeviceAndStringAndObject> _listCallback;
        
        /// <summary>
        /// Body text of the last reply read by CallAPIWithHttpClient. It is reset to empty before
        /// each read and is also passed to the callback as the string argument.
        /// </summary>
        public string strResult;
        /// <summary>
        /// Requests attributes.cgi. The callback argument is not stored, and the reply goes to
        /// ResponseGetDeviceInfo. That handler parses the reply as key=value lines and reports
        /// through an UpdatedDeviceInfo delegate only if one was registered by an earlier call.
        /// </summary>
        public EnumList.FuncResult GetAttribute(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;

            SunapiHttpWebRequest httpWebRequest = new SunapiHttpWebRequest("/stw-cgi/attributes.cgi", device);
            try
            {
                // Starts the request and registers a single wait of 25000 ms on its wait handle.
                // Timeout only logs, so the request keeps running and the handler still runs
                // whenever the reply arrives. Success here means the request was started, not that
                // the camera accepted it.
                ThreadPool.RegisterWaitForSingleObject(httpWebRequest.BeginGetResponse(new AsyncCallback(ResponseGetDeviceInfo)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException e)
            {
                // A WebException raised while starting the request is logged and returned as Fail.
                // No callback is invoked on this path.
                Debug.Write(e.Message);
                return EnumList.FuncResult.Fail;
            }
            return EnumList.FuncResult.Success;
        }
        /// <summary>
        /// Asks the WiseAI capability endpoint which channels support the detector.
        /// ResponseGetOpenApp writes the answer into each listed channel's IsSupportDetector and
        /// calls no callback, so the caller cannot tell from this method when the flags are ready.
        /// </summary>
        public EnumList.FuncResult GetAttributesOpenApp(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;

            SunapiHttpWebRequest httpWebRequest = new SunapiHttpWebRequest("/opensdk/WiseAI/configuration/capability", device);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(httpWebRequest.BeginGetResponse(new AsyncCallback(ResponseGetOpenApp)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException e)
            {
                Debug.Write(e.Message);
                return EnumList.FuncResult.Fail;
            }
            return EnumList.FuncResult.Success;
        }
        /// <summary>
        /// Registers the callback, then requests deviceinfo. The reply fills the model, serial
        /// number, CGI version, device name and device type on the device. The callback is reached
        /// only if its method is named UpdatedDeviceInfo, because that is the name
        /// ResponseGetDeviceInfo looks for.
        /// </summary>
        public EnumList.FuncResult GetDeviceInfo(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;

            // Creates the list if needed and adds the callback if absent. This same step appears
            // in every registering method. Contains compares delegates, so the same method on the
            // same target is registered only once.
            if (_listCallback == null)
            {
                _listCallback = new List<DelegateCallback3RemoteDeviceAndStringAndObject>();
            }
            if (!_listCallback.Contains(callback))
            {
                _listCallback.Add(callback);
            }

            SunapiHttpWebRequest httpWebRequest = new SunapiHttpWebRequest("/stw-cgi/system.cgi?msubmenu=deviceinfo&action=view", device);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(httpWebRequest.BeginGetResponse(new AsyncCallback(ResponseGetDeviceInfo)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException e)
            {
                Debug.Write(e.Message);
                return EnumList.FuncResult.Fail;
            }
            return EnumList.FuncResult.Success;
        }
        /// <summary>
        /// Requests the password-initialisation status check. ResponseGetinitInfo reads MaxChannel
        /// from the reply and reports through the registered delegate whose method is named Update.
        /// </summary>
        public EnumList.FuncResult GetinitInfo(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;

            if (_listCallback == null)
            {
                _listCallback = new List<DelegateCallback3RemoteDeviceAndStringAndObject>();
            }
            if (!_listCallback.Contains(callback))
            {
                _listCallback.Add(callback);
            }

            SunapiHttpWebRequest httpWebRequest = new SunapiHttpWebRequest("/init-cgi/pw_init.cgi?msubmenu=statuscheck&action=view", device);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(httpWebRequest.BeginGetResponse(new AsyncCallback(ResponseGetinitInfo)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException e)
            {
                Debug.Write(e.Message);
                return EnumList.FuncResult.Fail;
            }
            return EnumList.FuncResult.Success;
        }
        /// <summary>
        /// Requests the live stream URI for a channel and profile, using channel 0 and profile 2 by
        /// default. ResponseGetRtspUrl hands the URI itself to the callback as the string argument.
        /// </summary>
        public EnumList.FuncResult GetRtspUrl(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int channel = 0, int profile = 2)
        {
            _device = device;
            _callback = callback;

            // Asks for unicast RTP over TCP with RTSP over HTTP turned off. Channel and profile
            // are inserted into the query unchanged.
            SunapiHttpWebRequest httpWebRequest = new SunapiHttpWebRequest($"/stw-cgi/media.cgi?msubmenu=streamuri&action=view&Channel={channel}&MediaType=Live&Mode=Full&StreamType=RTPUnicast&TransportProtocol=TCP&RTSPOverHTTP=False&Profile={profile}", device);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(httpWebRequest.BeginGetResponse(new AsyncCallback(ResponseGetRtspUrl)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException e)
            {
                Debug.Write(e.Message);
                return EnumList.FuncResult.Fail;
            }
            return EnumList.FuncResult.Success;
        }
        /// <summary>
        /// Requests a channel's video profiles as JSON. ResponseGetProfile rebuilds that channel's
        /// Profiles collection from the reply and then reports OK with the channel.
        /// </summary>
        public EnumList.FuncResult GetProfile(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int channel = 0)
        {
            _device = device;
            _callback = callback;
            _channel = channel;

            // The extra argument is the same one that ResponseGetProfile passes when it follows a
            // redirect, so the second request is built the same way as this one.
            SunapiHttpWebRequest httpWebRequest = new SunapiHttpWebRequest($"/stw-cgi/media.cgi?msubmenu=videoprofile&action=view&Channel={channel}", device, "application/json;");
            try
            {
                ThreadPool.RegisterWaitForSingleObject(httpWebRequest.BeginGetResponse(new AsyncCallback(ResponseGetProfile)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException e)
            {
                Debug.Write(e.Message);
                return EnumList.FuncResult.Fail;
            }
            return EnumList.FuncResult.Success;
        }
        /// <summary>
        /// Adds a fixed H264 1080p, 15 fps, GOV 15 profile named AlvaLix. The callback
        /// receives the last reply line that matched, such as a Profile= line, an NG line or a List
        /// Full line.
        /// </summary>
        public EnumList.FuncResult SetProfile(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int channel = 0)
        {
            _device = device;
            _callback = callback;
            _channel = channel;

            // video profile의 최대 개수가 10개이므로 이름 겹칠 가능성 적을듯 해서 하드코딩 했습니다.
            SunapiHttpWebRequest httpWebRequest = new SunapiHttpWebRequest($"/stw-cgi/media.cgi?msubmenu=videoprofile&action=add&Name={"AlvaLix"}&EncodingType=H264&Resolution=1920x1080&FrameRate=15&H264.GOVLength=15&Channel={channel}", device);
            try
            {
                // ResponseSetProfile only reports the reply line and leaves the cached Profiles
                // unchanged. A caller that needs the new profile in Profiles has to call
                // GetProfile again.
                ThreadPool.RegisterWaitForSingleObject(httpWebRequest.BeginGetResponse(new AsyncCallback(ResponseSetProfile)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException e)
            {
                Debug.Write(e.Message);
                return EnumList.FuncResult.Fail;
            }
            return EnumList.FuncResult.Success;
        }

        /// <summary>
        /// Sets FrameRate 10 and GOV length 10 on an existing profile. Channel and profile are
        /// stored so that ResponseUpdateProfile can update the cached profile and tell the caller
        /// which one changed. The cached entry is indexed directly by those two numbers.
        /// </summary>
        public EnumList.FuncResult UpdateProfile(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int channel = 0, int profile = 2)
        {
            _device = device;
            _callback = callback;
            _channel = channel;
            _profile = profile;

            SunapiHttpWebRequest httpWebRequest = new SunapiHttpWebRequest($"/stw-cgi/media.cgi?msubmenu=videoprofile&action=update&FrameRate=10&H264.GOVLength=10&Channel={channel}&Profile={profile}", device);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(httpWebRequest.BeginGetResponse(new AsyncCallback(ResponseUpdateProfile)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException e)
            {
                Debug.Write(e.Message);
                return EnumList.FuncResult.Fail;
            }
            return EnumList.FuncResult.Success;
        }

        /// <summary>
        /// Registers the callback, then requests the flip settings as JSON. ResponseGetFlip stores
        /// each channel's Rotate value and calls the registered delegate named UpdatedFlip.
        /// </summary>
        public EnumList.FuncResult GetFlip(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            if (_listCallback == null)
            {
                _listCallback = new List<DelegateCallback3RemoteDeviceAndStringAndObject>();
            }
            if (!_listCallback.Contains(callback))
            {
                _listCallback.Add(callback);
            }

            SunapiHttpWebRequest httpWebRequest = new SunapiHttpWebRequest("/stw-cgi/image.cgi?msubmenu=flip&action=view", device, "application/json;");
            try
            {
                ThreadPool.RegisterWaitForSingleObject(httpWebRequest.BeginGetResponse(new AsyncCallback(ResponseGetFlip)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException e)
            {
                Debug.Write(e.Message);
                return EnumList.FuncResult.Fail;
            }
            return EnumList.FuncResult.Success;
        }
        /// <summary>
        /// Handles the capability reply. On 200 it parses the JSON and sets IsSupportDetector for
        /// each listed channel. Any exception, including a JSON parse error, is logged and
        /// swallowed, and no callback is invoked in any case.
        /// </summary>
        public void ResponseGetOpenApp(IAsyncResult result)
        {
            try
            {
                // Continues only when the async state carries the HttpWebRequest; otherwise the
                // method returns without touching the device.
                if (result.AsyncState is HttpWebRequest request)
                {
                    if (request.EndGetResponse(result) is HttpWebResponse response)
                    {
                        if (HttpStatusCode.Moved == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                        {
                            // An empty location means no Location header was found. In that case
                            // the reply is dropped without another attempt.
                            string newUrl = GetRedirectLocation(response);
                            response.Close();
                            if (newUrl.Equals(""))
                            {
                                return;
                            }

                            SunapiHttpWebRequest httpWebRequest = new SunapiHttpWebRequest(newUrl, _device, true);
                            // The redirect is followed with ResponseGetDeviceInfo as the handler.
                            // The redirected reply is therefore read as key=value device-info
                            // lines, not as capability JSON.
                            ThreadPool.RegisterWaitForSingleObject(httpWebRequest.BeginGetResponse(new AsyncCallback(ResponseGetDeviceInfo)).AsyncWaitHandle, Timeout, null, 25000, true);
                            return;
                        }
                        else if (HttpStatusCode.OK == response.StatusCode)
                        {
                            StreamReader Reader = new StreamReader(response.GetResponseStream());
                            string resData = Reader.ReadToEnd();
                            // Wrapping the body in a one-element array and joining it with CRLF
                            // gives back the body unchanged. JObject.Parse then needs the whole
                            // body to be a single JSON object, or it throws.
                            string[] lines = new string[] {
                                        resData
                                    };
                            JObject json = JObject.Parse(string.Join("\r\n", lines));
                            if (json.ContainsKey("capabilities") == true)
                            {
                                // The token type is compared by its name. A capabilities value
                                // that is an object or a string is skipped without error.
                                if (json["capabilities"].Type.ToString().Equals("Array"))
                                {
                                    foreach (JObject item in (JArray)json["capabilities"])
                                    {
                                        // The cast throws if an item has no channel or a
                                        // non-numeric one. That ends the loop, and the exception
                                        // is caught below, so later items are not applied.
                                        int channel = (int)item["channel"];
                                        // A missing alvalix flag, or one that is not "true"
                                        // or "false", counts as unsupported. The channel must also
                                        // be below Channel.Count for the flag to be used.
                                        if (item["alvalix"] != null && bool.TryParse(item["alvalix"].ToString(), out bool temp) && channel < _device.Channel.Count)
                                        {
                                            _device.Channel[channel].IsSupportDetector = temp;
                                        }
                                        else
                                        {
                                            _device.Channel[channel].IsSupportDetector = false;
                                        }


                                    }
                                }
                            }
                        }
                        // Reached for every status that is not a redirect. A status other than 200
                        // leaves the device unchanged.
                        response.Close();
                    }
                }
            }
            catch (WebException e)
            {
                Debug.Write(e.Message);
            }
            catch (Exception e)
            {
                Debug.Write(e.Message);
            }
        }
        /// <summary>
        /// Handles the video-profile JSON. For each channel entry it clears that channel's Profiles
        /// and then adds one ProfileObject per listed profile, keyed by its Profile number. A
        /// redirect is followed with the same JSON request and the same handler.
        /// </summary>
        public void ResponseGetProfile(IAsyncResult result)
        {
            try
            {
                if (result.AsyncState is HttpWebRequest request)
                {
                    if (request.EndGetResponse(result) is HttpWebResponse response)
                    {
                        if (HttpStatusCode.Moved == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                        {
                            string newUrl = GetRedirectLocation(response);
                            response.Close();
                            if (newUrl.Equals(""))
                            {
                                return;
                            }

                            SunapiHttpWebRequest httpWebRequest = new SunapiHttpWebRequest(newUrl, _device, "application/json;", true);
                            ThreadPool.RegisterWaitForSingleObject(httpWebRequest.BeginGetResponse(new AsyncCallback(ResponseGetProfile)).AsyncWaitHandle, Timeout, null, 25000, true);
                            return;
                        }
                        else if (HttpStatusCode.OK == response.StatusCode)
                        {
                            // The using block disposes the reader on every path out of the parse,
                            // including when JObject.Parse or a cast throws.
                            using (StreamReader Reader = new StreamReader(response.GetResponseStream()))
                            {
                                string resData = Reader.ReadToEnd();
                                string[] lines = new string[] {
                                        resData
                                    };
                                JObject json = JObject.Parse(string.Join("\r\n", lines));
                                if (json.ContainsKey("VideoProfiles") == true)
                                {
                                    if (json["VideoProfiles"].Type.ToString().Equals("Array"))
                                    {
                                        foreach (JObject item in (JArray)json["VideoProfiles"])
                                        {
                                            // A channel number at or above Channel.Count skips
                                            // both the clear and the add. Its profiles are still
                                            // parsed, so a malformed profile on such a channel
                                            // still aborts the rest of the reply.
                                            int channel = (int)item["Channel"];
                                            if (_device.Channel.Count > channel)
                                            {
                                                _device.Channel[channel].Profiles.Clear();
                                            }
                                            foreach (JObject profile in (JArray)item["Profiles"])
                                            {
                                                int index = (int)profile["Profile"];
                                                // Every field is cast directly from the JSON. A
                                                // missing Profile, FrameRate or Bitrate throws,
                                                // which leaves the channel with only the profiles
                                                // added before it and reports Fail.
                                                FensafenDevice.ProfileObject temp = new FensafenDevice.ProfileObject { Profile = index, Name = (string)profile["Name"], EncodingType = (string)profile["EncodingType"], Resolution = (string)profile["Resolution"], FrameRate = (int)profile["FrameRate"], Bitrate = (int)profile["Bitrate"] };
                                                if (_device.Channel.Count > channel)
                                                {
                                                    _device.Channel[channel].Profiles.Add(index, temp);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        response.Close();
                    }
                }
            }
            catch (WebException e)
            {
                Debug.Write(e.Message);
                // A failed request or an unreadable reply reports "Fail". If the request completed, "OK" is reported
                // with the channel, even when the status was not 200 and nothing was parsed.
                _callback.Invoke(_device, "Fail", null);
                return;
            }
            catch (Exception e)
            {
                Debug.Write(e.Message);
                _callback.Invoke(_device, "Fail", null);
                return;
            }
            // Redirects return before this line, so only the handler that sees the final reply
            // reports. A redirect without a Location header reports nothing at all.
            _callback.Invoke(_device, "OK", _channel);
        }
        /// <summary>
        /// Handles the deviceinfo and attributes replies. The body is split into lines and each
        /// line is matched against known keys. Afterwards it calls the registered delegate named
        /// UpdatedDeviceInfo, with OK, or with Fail after a WebException.
        /// </summary>
        public void ResponseGetDeviceInfo(IAsyncResult result)
        {
            try
            {
                if (result.AsyncState is HttpWebRequest request)
                {
                    if (request.EndGetResponse(result) is HttpWebResponse response)
                    {
                        if (HttpStatusCode.Moved == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                        {
                            string newUrl = GetRedirectLocation(response);
                            response.Close();
                            if (newUrl.Equals(""))
                            {
                                return;
                            }

                            SunapiHttpWebRequest httpWebRequest = new SunapiHttpWebRequest(newUrl, _device, true);
                            ThreadPool.RegisterWaitForSingleObject(httpWebRequest.BeginGetResponse(new AsyncCallback(ResponseGetDeviceInfo)).AsyncWaitHandle, Timeout, null, 25000, true);
                            return;
                        }
                        else if (HttpStatusCode.OK == response.StatusCode)
                        {
                            StreamReader Reader = new StreamReader(response.GetResponseStream());
                            string resData = Reader.ReadToEnd();
                            // Lines are split on CRLF only, so each key is expected at the start
                            // of its own CRLF-terminated line.
                            string[] lines = Regex.Split(resData, "\r\n");

                            foreach (string line in lines)
                            {
                                // Each line is tested with Contains, in this order, and the first
                                // matching key wins for that line. The value is cut at a fixed
                                // offset, so the key must start the line; for example, Model=ABC
                                // gives ModelName ABC.
                                if (line.Contains("Model="))
                                {
                                    _device.ModelName = line.Substring("Model=".Length);
                                }
                                else if (line.Contains("SerialNumber="))
                                {
                                    _device.SerialNumber = line.Substring("SerialNumber=".Length);
                                }
                                else if (line.Contains("CGIVersion="))
                                {
                                    // The version is split on dots and each part is parsed as an
                                    // int, so CGIVersion=2.5.10 gives [2, 5, 10]. A non-numeric
                                    // part throws FormatException, which is not a WebException and
                                    // so is not handled by the catch below.
                                    _device.SunapiVersion = Array.ConvertAll(line.Substring("CGIVersion=".Length).Split('.'), int.Parse);
                                }
                                else if (line.Contains("DeviceName="))
                                {
                                    _device.DeviceName = line.Substring("DeviceName=".Length);
                                }
                                else if (line.Contains("DeviceType="))
                                {
                                    string deviceType = line.Substring("DeviceType=".Length);
                                    // Values are matched case-sensitively. Anything not listed,
                                    // including an empty value, becomes DeviceType.Unknown.
                                    switch (deviceType)
                                    {
                                        case "NWC":
                                            _device.DeviceType = EnumList.DeviceType.NWC;
                                            break;
                                        case "NVR":
                                            _device.DeviceType = EnumList.DeviceType.NVR;
                                            break;
                                        case "DVR":
                                            _device.DeviceType = EnumList.DeviceType.DVR;
                                            break;
                                        case "Encoder":
                                            _device.DeviceType = EnumList.DeviceType.Encoder;
                                            break;
                                        case "Decoder":
                                            _device.DeviceType = EnumList.DeviceType.Decoder;
                                            break;
                                        case "Hybrid":
                                            _device.DeviceType = EnumList.DeviceType.Hybrid;
                                            break;
                                        case "IOBox":
                                            _device.DeviceType = EnumList.DeviceType.IOBox;
                                            break;
                                        case "NWSM":
                                            _device.DeviceType = EnumList.DeviceType.NWSM;
                                            break;
                                        case "NWM":
                                            _device.DeviceType = EnumList.DeviceType.NWM;
                                            break;
                                        default:
                                            _device.DeviceType = EnumList.DeviceType.Unknown;
                                            break;
                                    }
                                }
                            }
                        }
                        response.Close();
                    }
                }

                // Looks up the first delegate whose method is named UpdatedDeviceInfo; if there is
                // none, nothing is called. OK is also sent when the status was neither 200 nor a
                // redirect and nothing was parsed.
                DelegateCallback3RemoteDeviceAndStringAndObject callback = _listCallback.FirstOrDefault(c => c?.Method.Name == "UpdatedDeviceInfo");
                callback?.Invoke(_device, "OK", null);
            }
            catch (WebException e)
            {
                // HttpWebRequest raises WebException for error statuses such as 401 or 404, so
                // those replies end here and are reported as Fail.
                Debug.Write(e.Message);
                DelegateCallback3RemoteDeviceAndStringAndObject callback = _listCallback.FirstOrDefault(c => c?.Method.Name == "UpdatedDeviceInfo");
                callback?.Invoke(_device, "Fail", null);
            }

        }
        /// <summary>
        /// Handles the stream URI reply and passes the URI to _callback as the string argument,
        /// with a null object. The string is empty when the status was not 200 or no URI= line was
        /// present. It is Fail after a WebException, so callers must tell these cases apart from a
        /// real URI.
        /// </summary>
        public void ResponseGetRtspUrl(IAsyncResult result)
        {
            string data = string.Empty;
            try
            {
                if (result.AsyncState is HttpWebRequest request)
                {
                    if (request.EndGetResponse(result) is HttpWebResponse response)
                    {
                        if (HttpStatusCode.Moved == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                        {
                            string newUrl = GetRedirectLocation(response);
                            response.Close();
                            if (newUrl.Equals(""))
                            {
                                return;
                            }

                            SunapiHttpWebRequest httpWebRequest = new SunapiHttpWebRequest(newUrl, _device, true);
                            ThreadPool.RegisterWaitForSingleObject(httpWebRequest.BeginGetResponse(new AsyncCallback(ResponseGetRtspUrl)).AsyncWaitHandle, Timeout, null, 25000, true);
                            return;
                        }
                        else if (HttpStatusCode.OK == response.StatusCode)
                        {
                            StreamReader Reader = new StreamReader(response.GetResponseStream());
                            string resData = Reader.ReadToEnd();
                            string[] lines = Regex.Split(resData, "\r\n");

                            foreach (string line in lines)
                            {
                                // The last URI= line wins, and the value is everything after the
                                // key; for example, URI=abc gives abc.
                                if (line.Contains("URI="))
                                {
                                    data = line.Substring("URI=".Length);
                                }
                            }
                        }
                        response.Close();
                    }
                }
            }
            catch (WebException e)
            {
                Debug.Write(e.Message);
                _callback.Invoke(_device, "Fail", null);
                return;
            }
            _callback.Invoke(_device, data, null);
        }
        /// <summary>
        /// Handles the initialisation status check. It reads MaxChannel into the device and then
        /// calls the registered delegate named Update, with OK, or with Fail after a WebException.
        /// </summary>
        public void ResponseGetinitInfo(IAsyncResult result)
        {
            try
            {
                if (result.AsyncState is HttpWebRequest request)
                {
                    if (request.EndGetResponse(result) is HttpWebResponse response)
                    {
                        if (HttpStatusCode.Moved == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                        {
                            string newUrl = GetRedirectLocation(response);
                            response.Close();
                            if (newUrl.Equals(""))
                            {
                                return;
                            }

                            SunapiHttpWebRequest httpWebRequest = new SunapiHttpWebRequest(newUrl, _device, true);
                            ThreadPool.RegisterWaitForSingleObject(httpWebRequest.BeginGetResponse(new AsyncCallback(ResponseGetinitInfo)).AsyncWaitHandle, Timeout, null, 25000, true);
                            return;
                        }
                        else if (HttpStatusCode.OK == response.StatusCode)
                        {
                            StreamReader Reader = new StreamReader(response.GetResponseStream());
                            string resData = Reader.ReadToEnd();
                            string[] lines = Regex.Split(resData, "\r\n");

                            foreach (string line in lines)
                            {
                                if (line.Contains("MaxChannel="))
                                {
                                    // Convert.ToInt32 throws FormatException on a non-numeric
                                    // value. That exception is not a WebException, so it leaves
                                    // this handler and the Update callback is not called.
                                    _device.MaxChannel = Convert.ToInt32(line.Substring("MaxChannel=".Length));
                                }
                            }
                        }
                        response.Close();
                    }
                }

                // Only the first registered delegate whose method is named Update is called; if
                // there is none, nothing is called.
                DelegateCallback3RemoteDeviceAndStringAndObject callback = _listCallback.FirstOrDefault(c => c?.Method.Name == "Update");
                callback?.Invoke(_device, "OK", null);
            }
            catch (WebException e)
            {
                Debug.Write(e.Message);
                DelegateCallback3RemoteDeviceAndStringAndObject callback = _listCallback.FirstOrDefault(c => c?.Method.Name == "Update");
                callback?.Invoke(_device, "Fail", null);
            }
        }
        /// <summary>
        /// Handles the reply to adding a profile. data starts empty, so a 200 reply containing none
        /// of the three markers reports an empty string together with the channel.
        /// </summary>
        public void ResponseSetProfile(IAsyncResult result)
        {
            string data = "";
            try
            {
                if (result.AsyncState is HttpWebRequest request)
                {
                    if (request.EndGetResponse(result) is HttpWebResponse response)
                    {
                        if (HttpStatusCode.Moved == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                        {
                            string newUrl = GetRedirectLocation(response);
                            response.Close();
                            if (newUrl.Equals(""))
                            {
                                return;
                            }

                            SunapiHttpWebRequest httpWebRequest = new SunapiHttpWebRequest(newUrl, _device, true);
                            ThreadPool.RegisterWaitForSingleObject(httpWebRequest.BeginGetResponse(new AsyncCallback(ResponseSetProfile)).AsyncWaitHandle, Timeout, null, 25000, true);
                            return;
                        }
                        else if (HttpStatusCode.OK == response.StatusCode)
                        {
                            using (StreamReader Reader = new StreamReader(response.GetResponseStream()))
                            {
                                string resData = Reader.ReadToEnd();
                                string[] lines = Regex.Split(resData, "\r\n");
                                foreach (string line in lines)
                                {
                                    // Within one line, Profile= is checked before NG, and NG
                                    // before List Full, so a line that contains both Profile= and
                                    // NG counts as the Profile= line. Each later matching line
                                    // replaces the earlier value of data.
                                    if (line.Contains("Profile="))
                                    {
                                        data = line;
                                    }
                                    else if (line.Contains("NG"))
                                    {
                                        data = line;
                                    }
                                    else if (line.Contains("List Full"))
                                    {
                                        data = line;
                                    }
                                }
                            }
                        }
                        response.Close();
                    }
                }
            }
            catch (WebException e)
            {
                Debug.Write(e.Message);
                _callback.Invoke(_device, "Fail", null);
                return;
            }

            // Passes _channel as the object argument. On this path the object is never null, while
            // the Fail path passes null.
            _callback.Invoke(_device, data, _channel);
        }

        /// <summary>
        /// Handles the reply to updating a profile. A success line updates the cached frame rate.
        /// The caller receives Fail, or the profile number and the channel.
        /// </summary>
        public void ResponseUpdateProfile(IAsyncResult result)
        {
            string data = "";
            try
            {
                if (result.AsyncState is HttpWebRequest request)
                {
                    if (request.EndGetResponse(result) is HttpWebResponse response)
                    {
                        if (HttpStatusCode.Moved == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                        {
                            string newUrl = GetRedirectLocation(response);
                            response.Close();
                            if (newUrl.Equals(""))
                            {
                                return;
                            }

                            SunapiHttpWebRequest httpWebRequest = new SunapiHttpWebRequest(newUrl, _device, true);
                            ThreadPool.RegisterWaitForSingleObject(httpWebRequest.BeginGetResponse(new AsyncCallback(ResponseUpdateProfile)).AsyncWaitHandle, Timeout, null, 25000, true);
                            return;
                        }
                        else if (HttpStatusCode.OK == response.StatusCode)
                        {
                            StreamReader Reader = new StreamReader(response.GetResponseStream());
                            string resData = Reader.ReadToEnd();
                            string[] lines = Regex.Split(resData, "\r\n");
                            foreach (string line in lines)
                            {
                                // Any line containing OK counts as success and sets the cached
                                // profile's FrameRate to 10 to match the request. The lookup uses
                                // _channel and _profile from the last UpdateProfile call.
                                if (line.Contains("OK"))
                                {
                                    data = "OK";
                                    _device.Channel[_channel].Profiles[_profile].FrameRate = 10;
                                }
                                else if (line.Contains("NG"))
                                {
                                    data = "NG";
                                }
                            }
                        }
                        response.Close();
                    }
                }
            }
            catch (WebException e)
            {
                Debug.Write(e.Message);
                _callback.Invoke(_device, "Fail", null);
                return;
            }

            // The last marker line decides the result. If the final marker is NG the caller gets
            // Fail, even if an earlier OK line already wrote the frame rate. Otherwise, including
            // when no line matched, the callback gets the profile number as a string and the
            // channel; for example, profile 2 on channel 0 gives "2" and 0.
            if (data == "NG")
            {
                _callback.Invoke(_device, "Fail", null);
                return;
            }
            _callback.Invoke(_device, _profile.ToString(), _channel);
        }
        /// <summary>
        /// Handles the flip JSON. It writes each channel's Rotate value into the device, then calls
        /// the registered delegate named UpdatedFlip, with OK, or with Fail after a WebException.
        /// </summary>
        public void ResponseGetFlip(IAsyncResult result)
        {
            try
            {
                if (result.AsyncState is HttpWebRequest request)
                {
                    if (request.EndGetResponse(result) is HttpWebResponse response)
                    {
                        if (HttpStatusCode.Moved == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                        {
                            string newUrl = GetRedirectLocation(response);
                            response.Close();
                            if (newUrl.Equals(""))
                            {
                                return;
                            }

                            SunapiHttpWebRequest httpWebRequest = new SunapiHttpWebRequest(newUrl, _device, "application/json;", true);
                            ThreadPool.RegisterWaitForSingleObject(httpWebRequest.BeginGetResponse(new AsyncCallback(ResponseGetFlip)).AsyncWaitHandle, Timeout, null, 25000, true);
                            return;
                        }
                        else if (HttpStatusCode.OK == response.StatusCode)
                        {
                            using (StreamReader Reader = new StreamReader(response.GetResponseStream()))
                            {
                                string resData = Reader.ReadToEnd();
                                string[] lines = new string[] {
                                        resData
                                    };
                                JObject json = JObject.Parse(string.Join("\r\n", lines));
                                if (json.ContainsKey("Flip") == true)
                                {
                                    if (json["Flip"].Type.ToString().Equals("Array"))
                                    {
                                        foreach (JObject item in (JArray)json["Flip"])
                                        {
                                            // The loop stops at the first entry without Rotate.
                                            // Entries after it keep whatever Rotate value their
                                            // channels already had.
                                            if (item["Rotate"] == null)
                                            {
                                                break;
                                            }
                                            int rotate = (int)item["Rotate"];
                                            // The Channel value from the JSON is used directly as
                                            // the index into _device.Channel.
                                            int index = (int)item["Channel"];
                                            _device.Channel[index].Rotate = rotate;
                                        }
                                    }
                                }
                            }
                        }
                        response.Close();
                        // OK is sent for any reply that is not a redirect, including one that was
                        // not 200 and changed nothing. No call is made when a redirect is
                        // followed.
                        DelegateCallback3RemoteDeviceAndStringAndObject callback = _listCallback.FirstOrDefault(c => c?.Method.Name == "UpdatedFlip");
                        callback?.Invoke(_device, "OK", null);
                    }
                }
            }
            catch (WebException e)
            {
                Debug.Write(e.Message);
                DelegateCallback3RemoteDeviceAndStringAndObject callback = _listCallback.FirstOrDefault(c => c?.Method.Name == "UpdatedFlip");
                callback?.Invoke(_device, "Fail", null);
            }
        }

        /// <summary>
        /// Runs once, either when the request's wait handle is signalled or after 25 seconds;
        /// bResult is true in the timeout case. It only writes to the debug output and neither
        /// cancels the request nor informs any callback.
        /// </summary>
        private void Timeout(object obj, bool bResult)
        {
            Debug.WriteLine("device.DeviceGroup.ClosePlaybackGroup: {0}", bResult);
        }
        /// <summary>
        /// Scans the headers for a key equal to Location, using a case-sensitive comparison, and
        /// returns the first matching value. It returns an empty string when there is none, which
        /// the handlers take as the signal to stop.
        /// </summary>
        public static string GetRedirectLocation(HttpWebResponse httpWebResponse)
        {
            string value = "";
            for (int i = 0; i < httpWebResponse.Headers.Count; i++)
            {
                if (httpWebResponse.Headers.Keys[i].Equals("Location"))
                {
                    value = httpWebResponse.Headers[i];
                    break;
                }

            }
            return value;
        }
        /// <summary>
        /// Common path for the WiseAI requests. It registers the callback, builds the request with
        /// the given HTTP method, writes the body for PUT and POST, and starts the request with
        /// asyncCallback as its handler. The handler, usually one of the ResponseXxx one-liners,
        /// fixes the callback name that ResponseAPI later searches for.
        /// </summary>
        public EnumList.FuncResult CallAPI(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string query, string method, string jsonData, AsyncCallback asyncCallback = null)
        {
            _device = device;
            if (_listCallback == null)
            {
                _listCallback = new List<DelegateCallback3RemoteDeviceAndStringAndObject>();
            }
            if (!_listCallback.Contains(callback))
            {
                _listCallback.Add(callback);
            }

            // The last argument is false here. It is true when ResponseAPI sends a redirected
            // request again with the same method.
            SunapiHttpWebRequest httpWebRequest = new SunapiHttpWebRequest(query, device, method, false);
            if (method == "PUT" || method == "POST")
            {
                // The body is written before BeginGetResponse is called. This call is outside the
                // try, so an exception while writing goes to the caller instead of becoming Fail.
                httpWebRequest.GetRequestStream(jsonData);
            }

            try
            {
                ThreadPool.RegisterWaitForSingleObject(httpWebRequest.BeginGetResponse(new AsyncCallback(asyncCallback)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException e)
            {
                Debug.Write(e.Message);
                return EnumList.FuncResult.Fail;
            }
            return EnumList.FuncResult.Success;
        }

        /// <summary>
        /// HttpClient-based path used by the model upload, the channel PUT and the settings
        /// restore. It awaits the reply and calls the registered callback directly with the body
        /// text and the HttpStatusCode, so it does not go through ResponseAPI or the status-name
        /// convention.
        /// </summary>
        public async Task<EnumList.FuncResult> CallAPIWithHttpClient(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string query, string method, string data, AsyncCallback asyncCallback = null, string cotentType = "application/json")
        {
            try
            {
                _device = device;
                if (_listCallback == null)
                {
                    _listCallback = new List<DelegateCallback3RemoteDeviceAndStringAndObject>();
                }
                if (!_listCallback.Contains(callback))
                {
                    _listCallback.Add(callback);
                }

                HttpResponseMessage response = null;
                // The URL is always plain http to the device's IP address on its HTTP port,
                // followed by the query path.
                Uri uri = new Uri($"http://{device.Network.IPAddress}:{device.Network.Http.ToString()}" + query);

                // Redirects are not followed, so a 3xx reply reaches the callback unchanged.
                // PreAuthenticate lets later requests from this handler send credentials without
                // waiting for a challenge.
                var httpClientHandler = new HttpClientHandler()
                {
                    Credentials = new NetworkCredential(device.UserId, device.Password, uri.AbsoluteUri),
                    AllowAutoRedirect = false,
                    PreAuthenticate = true,
                    Proxy = null
                };

                var client = new HttpClient(httpClientHandler);
                {
                    // The timeout is 5 seconds for PUT, GET and DELETE, and POST raises it to 60
                    // seconds for the file upload. A timeout shows up as TaskCanceledException and
                    // returns Fail without calling the callback.
                    client.Timeout = TimeSpan.FromMilliseconds(5000);
                    if (method == "POST")
                    {
                        client.Timeout = TimeSpan.FromMilliseconds(60000);
                        // For POST, data is a local file path. The whole file is read into memory
                        // and sent as application/octet-stream, regardless of cotentType.
                        byte[] fileBytes = File.ReadAllBytes(data);
                        using (var content = new ByteArrayContent(fileBytes))
                        {
                            content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
                            response = await client.PostAsync(uri, content).ConfigureAwait(false);
                        }
                    }
                    else if (method == "PUT")
                    {
                        string str = data;
                        // For PUT, data is sent as a string body with the content type the caller
                        // supplied.
                        using (var content = new StringContent(str))
                        {
                            content.Headers.ContentType = new MediaTypeHeaderValue(cotentType); ;
                            response = await client.PutAsync(uri, content).ConfigureAwait(false);
                        }
                    }
                    else if (method == "GET")
                    {
                        response = await client.GetAsync(uri).ConfigureAwait(false);
                    }
                    else if (method == "DELETE")
                    {
                        response = await client.DeleteAsync(uri).ConfigureAwait(false);
                    }
                }

                // The delegate is found again by method name. If an earlier registration has the
                // same method name on another target, that earlier delegate receives the reply.
                DelegateCallback3RemoteDeviceAndStringAndObject callback1 = _listCallback.FirstOrDefault(c => c.Method.Name == callback.Method.Name);
                if (callback1 != null)
                {
                    strResult = string.Empty;
                    // In both branches the body is read as text whether the status is 200, 400 or
                    // anything else. The body and the status code are then passed on in the same
                    // way.
                    if (callback1.Method.Name == "ResponsePostConfigurationAlvalixModelCallBack")
                    {
                        if (response.StatusCode == HttpStatusCode.OK)
                        {
                            strResult = response.Content.ReadAsStringAsync().Result.ToString();
                        }
                        else if (response.StatusCode == HttpStatusCode.BadRequest)
                        {
                            strResult = response.Content.ReadAsStringAsync().Result.ToString();
                        }
                        else
                        {
                            strResult = response.Content.ReadAsStringAsync().Result.ToString();
                        }
                    }
                    else
                    {
                        if (response.StatusCode == HttpStatusCode.OK)
                        {
                            strResult = response.Content.ReadAsStringAsync().Result.ToString();
                        }
                        else if (response.StatusCode == HttpStatusCode.BadRequest)
                        {
                            strResult = response.Content.ReadAsStringAsync().Result.ToString();
                        }
                        else
                        {
                            strResult = response.Content.ReadAsStringAsync().Result.ToString();
                        }
                    }
                    callback1.Invoke(_device, strResult, response.StatusCode);
                }
                // Success means the exchange completed, not that the status was 200. Callers must
                // check the HttpStatusCode that was handed to the callback.
                return EnumList.FuncResult.Success;
            }
            catch (WebException e)
            {
                Debug.Write(e.Message);
                return EnumList.FuncResult.Fail;
            }
            catch (HttpRequestException e)
            {
                Debug.Write(e.Message);
                return EnumList.FuncResult.Fail;
            }
            catch (TaskCanceledException e)
            {
                Debug.Write(e.Message);
                return EnumList.FuncResult.Fail;
            }
        }

        /// <summary>
        /// Generic handler behind the one-liners below. It records the status name, such as OK,
        /// reads the body only for 200, and calls the first registered delegate whose method is
        /// named nameCallBackMethod, passing the body and the status name. On a 301 or 302 it sends
        /// the request again to Location and returns, and the handler for that second request does
        /// the reporting.
        /// </summary>
        public void ResponseAPI(IAsyncResult result, string method, string nameCallBackMethod)
        {
            string option = string.Empty;
            string code = string.Empty;
            try
            {
                if (result.AsyncState is HttpWebRequest request)
                {
                    if (request.EndGetResponse(result) is HttpWebResponse response)
                    {
                        code = response.StatusCode.ToString();
                        if (HttpStatusCode.Moved == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                        {
                            string newUrl = GetRedirectLocation(response);
                            response.Close();
                            if (newUrl.Equals(""))
                            {
                                return;
                            }

                            SunapiHttpWebRequest httpWebRequest = new SunapiHttpWebRequest(newUrl, _device, method, true);
                            // The lambda carries the method and the callback name into the second
                            // request, so the redirected reply is reported to the same callback.
                            ThreadPool.RegisterWaitForSingleObject(httpWebRequest.BeginGetResponse(new AsyncCallback(r => ResponseAPI(r, method, nameCallBackMethod))).AsyncWaitHandle, Timeout, null, 25000, true);
                            return;
                        }
                        else if (HttpStatusCode.OK == response.StatusCode)
                        {
                            StreamReader Reader = new StreamReader(response.GetResponseStream());
                            option = Reader.ReadToEnd();
                        }
                        response.Close();
                    }
                }
            }
            catch (WebException e)
            {
                // A WebException is logged, and the callback still runs with an empty body.
                // HttpWebRequest raises WebException for error statuses such as 404, so in those
                // cases code is also empty.
                Debug.Write(e.Message);
            }

            // If no delegate with this name was registered, the reply is dropped without any
            // notice.
            DelegateCallback3RemoteDeviceAndStringAndObject callback = _listCallback.FirstOrDefault(c => c.Method.Name == nameCallBackMethod);
            callback?.Invoke(_device, option, code);

        }

        #region API Callback

        /// <summary>
        /// Each one-liner connects a request to the callback name that ResponseAPI searches for.
        /// The method string is used only when a redirect is sent again, and a caller's callback
        /// must carry exactly the listed name to receive the reply.
        /// </summary>
        public void ResponseGetListServicesSupported(IAsyncResult result) => ResponseAPI(result, "GET", "GetListServicesSupportedCallBack");
        public void ResponseConfigurationCapability(IAsyncResult result) => ResponseAPI(result, "GET", "ConfigurationCapabilityCallBack");
        public void ResponseConfigurationObjectdetection(IAsyncResult result) => ResponseAPI(result, "GET", "ConfigurationObjectdetectionCallBack");
        public void ResponseConfigurationObjectdetectionPut(IAsyncResult result) => ResponseAPI(result, "PUT", "ResponseConfigurationObjectdetectionPutCallBack");
        public void ResponseConfigurationObjectdetectionOptions(IAsyncResult result) => ResponseAPI(result, "GET", "ResponseConfigurationObjectdetectionOptionsCallBack");
        public void ResponseConfigurationImagetransfer(IAsyncResult result) => ResponseAPI(result, "GET", "ResponseConfigurationImagetransferCallBack");
        public void ResponseConfigurationImagetransferPut(IAsyncResult result) => ResponseAPI(result, "PUT", "ResponseConfigurationImagetransferPutCallBack");
        public void ResponseConfigurationImagetransferOptions(IAsyncResult result) => ResponseAPI(result, "GET", "ResponseConfigurationImagetransferOptionsCallBack");
        public void ResponseGetConfigurationAlvalixModel(IAsyncResult result) => ResponseAPI(result, "GET", "ResponseGetConfigurationAlvalixModelCallBack");
        public void ResponsePostConfigurationAlvalixModel(IAsyncResult result) => ResponseAPI(result, "POST", "ResponsePostConfigurationAlvalixModelCallBack");
        public void ResponseGetConfigurationIvaarea(IAsyncResult result) => ResponseAPI(result, "GET", "ResponseGetConfigurationIvaareaCallBack");
        public void ResponsePutConfigurationIvaarea(IAsyncResult result) => ResponseAPI(result, "PUT", "ResponsePutConfigurationIvaareaCallBack");
        public void ResponseGetConfigurationIvaareaOptions(IAsyncResult result) => ResponseAPI(result, "GET", "ResponseGetConfigurationIvaareaOptionsCallBack");
        public void ResponseDeleteConfigurationIvaareaDefinedarea(IAsyncResult result) => ResponseAPI(result, "DELETE", "ResponseDeleteConfigurationIvaareaDefinedareaCallBack");
        public void ResponseGetConfigurationLinecrossing(IAsyncResult result) => ResponseAPI(result, "GET", "ResponseGetConfigurationLinecrossingCallBack");
        public void ResponsePutConfigurationLinecrossing(IAsyncResult result) => ResponseAPI(result, "PUT", "ResponsePutConfigurationLinecrossingCallBack");
        public void ResponseGetConfigurationLinecrossingOptions(IAsyncResult result) => ResponseAPI(result, "GET", "ResponseGetConfigurationLinecrossingOptionsCallBack");
        public void ResponseDeleteConfigurationLinecrossingLine(IAsyncResult result) => ResponseAPI(result, "DELETE", "ResponseDeleteConfigurationLinecrossingLineCallBack");
        public void ResponseGetConfigurationAnalyticsexcludesettings(IAsyncResult result) => ResponseAPI(result, "GET", "ResponseGetConfigurationAnalyticsexcludesettingsCallBack");
        public void ResponsePutConfigurationAnalyticsexcludesettings(IAsyncResult result) => ResponseAPI(result, "PUT", "ResponsePutConfigurationAnalyticsexcludesettingsCallBack");
        public void ResponseGetConfigurationAnalyticsexcludesettingsOptions(IAsyncResult result) => ResponseAPI(result, "GET", "ResponseGetConfigurationAnalyticsexcludesettingsOptionsCallBack");
        public void ResponseDeleteConfigurationAnalyticsexcludesettingsExcludeareas(IAsyncResult result) => ResponseAPI(result, "DELETE", "ResponseDeleteConfigurationAnalyticsexcludesettingsExcludeareasCallBack");
        public void ResponseGetConfigurationStoppedvehicledetection(IAsyncResult result) => ResponseAPI(result, "GET", "ResponseGetConfigurationStoppedvehicledetectionCallBack");
        public void ResponsePutConfigurationStoppedvehicledetection(IAsyncResult result) => ResponseAPI(result, "PUT", "ResponsePutConfigurationStoppedvehicledetectionCallBack");
        public void ResponseGetConfigurationStoppedvehicledetectionOptions(IAsyncResult result) => ResponseAPI(result, "GET", "ResponseGetConfigurationStoppedvehicledetectionOptionsCallBack");
        public void ResponseDeleteConfigurationStoppedvehicledetectionAreas(IAsyncResult result) => ResponseAPI(result, "DELETE", "ResponseDeleteConfigurationStoppedvehicledetectionAreasCallBack");
        public void ResponseGetConfigurationTrafficjamdetection(IAsyncResult result) => ResponseAPI(result, "GET", "ResponseGetConfigurationTrafficjamdetectionCallBack");
        public void ResponsePutConfigurationTrafficjamdetection(IAsyncResult result) => ResponseAPI(result, "PUT", "ResponsePutConfigurationTrafficjamdetectionCallBack");
        public void ResponseGetConfigurationTrafficjamdetectionOptions(IAsyncResult result) => ResponseAPI(result, "GET", "ResponseGetConfigurationTrafficjamdetectionOptionsCallBack");
        public void ResponseDeleteConfigurationTrafficjamdetectionRules(IAsyncResult result) => ResponseAPI(result, "DELETE", "ResponseDeleteConfigurationTrafficjamdetectionRulesCallBack");
        public void ResponseGetConfigurationObjectcounting(IAsyncResult result) => ResponseAPI(result, "GET", "ResponseGetConfigurationObjectcountingCallBack");
        public void ResponsePutConfigurationObjectcounting(IAsyncResult result) => ResponseAPI(result, "PUT", "ResponsePutConfigurationObjectcountingCallBack");
        /// <summary>
        /// Shared by ConfigurationKeyRSAGet and GetConfigurationKeyRSA, so both report to
        /// ConfigurationKeyRSAGetCallBack.
        /// </summary>
        public void ResponseConfigurationKeyRSAGet(IAsyncResult result) => ResponseAPI(result, "GET", "ConfigurationKeyRSAGetCallBack");
        /// <summary>
        /// Shared by ConfigurationValueEachParamsSettingGet and
        /// GetConfigurationValueEachParamsSetting.
        /// </summary>
        public void ResponseConfigurationValueEachParamsSettingGet(IAsyncResult result) => ResponseAPI(result, "GET", "ConfigurationValueEachParamsSettingGetCallBack");


        /// <summary>
        /// Shared by ConfigurationCommonAnalyticsSettingPut and
        /// PutConfigurationCommonAnalyticsSetting.
        /// </summary>
        public void ResponseConfigurationCommonAnalyticsSettingPut(IAsyncResult result) => ResponseAPI(result, "PUT", "ConfigurationCommonAnalyticsSettingPutCallBack");
        public void ResponseConfigurationUtcDateTimeGet(IAsyncResult result) => ResponseAPI(result, "GET", "ConfigurationUtcDateTimeGetCallBack");
        public void ResponseConfigurationCommonAnalyticsSettingGet(IAsyncResult result) => ResponseAPI(result, "GET", "ConfigurationCommonAnalyticsSettingGetCallBack");
        public void ResponseConfigurationResetDefaultStateDel(IAsyncResult result) => ResponseAPI(result, "DELETE", "ConfigurationResetDefaultStateDelCallBack");
        public void ResponseConfigurationDelModelDataDel(IAsyncResult result) => ResponseAPI(result, "DELETE", "ConfigurationDelModelDataDelCallBack");
        public void ResponseConfigurationPutModelDataPut(IAsyncResult result) => ResponseAPI(result, "PUT", "ConfigurationPutModelDataPutCallBack");
        public void ResponseConfigurationDelModelDataGet(IAsyncResult result) => ResponseAPI(result, "GET", "ConfigurationDelModelDataGetCallBack");
        public void ResponseConfigurationOptionsGet(IAsyncResult result) => ResponseAPI(result, "GET", "ConfigurationOptionsGetCallBack");
        public void ResponseConfigurationChannelPut(IAsyncResult result) => ResponseAPI(result, "PUT", "ConfigurationChannelPutCallBack");
        public void ResponseConfigurationChannelGet(IAsyncResult result) => ResponseAPI(result, "GET", "ConfigurationChannelGetCallBack");
        public void ResponseConfigurationCountingDataDel(IAsyncResult result) => ResponseAPI(result, "DELETE", "ConfigurationCountingDataDelCallBack");
        public void ResponseConfigurationCountingDataReportingGet(IAsyncResult result) => ResponseAPI(result, "GET", "ConfigurationCountingDataReportingGetCallBack");
        public void ResponseConfigurationRestoreAppSettingPost(IAsyncResult result) => ResponseAPI(result, "POST", "ConfigurationRestoreAppSettingPostCallBack");
        public void ResponseConfigurationRestoreAppSettingGet(IAsyncResult result) => ResponseAPI(result, "GET", "ConfigurationRestoreAppSettingGetCallBack");
        #endregion API Callback

        #region Get Value
        /// <summary>
        /// Turns 1-based numbers into the comma-separated list used by the WiseAI configuration
        /// queries, subtracting one from each positive value; zero and negative values become 0.
        /// For example, [1, 2, 4] gives "0,1,3", [0, 1] gives "0,0", and an empty array gives an
        /// empty string.
        /// </summary>
        public string ConvertArrayToString(int[] array)
        {
            string strChannel = string.Empty;
            int i = 1;
            foreach (int index in array)
            {
                int value = 0;
                if (index > 0)
                {
                    value = index - 1;
                }

                // i counts the elements, so the last one is written without a trailing comma.
                if (i == array.Count())
                {
                    strChannel += $"{value}";
                }
                else
                {
                    strChannel += $"{value},";
                }
                i++;
            }
            return strChannel;
        }
        /// <summary>
        /// includeDetails is formatted by bool.ToString, so the query carries True or False with a
        /// capital letter. The reply goes to GetListServicesSupportedCallBack.
        /// </summary>
        public EnumList.FuncResult GetListServicesSupported(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels, bool includeDetails)
        {
            string strChannel = ConvertArrayToString(channels);

            string strReq = $"/opensdk/WiseAI/configuration/getservices?channel={strChannel}&includeDetails={includeDetails}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseGetListServicesSupported));
        }
        /// <summary>
        /// Channels are shifted to zero-based by ConvertArrayToString. The reply reaches the
        /// callback named ConfigurationCapabilityCallBack.
        /// </summary>
        public EnumList.FuncResult GetConfigurationCapability(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            string strChannel = ConvertArrayToString(channels);

            string strReq = $"/opensdk/WiseAI/configuration/capability?channel={strChannel}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseConfigurationCapability));
        }
        /// <summary>
        /// Same channel conversion as the other configuration reads. The reply reaches
        /// ConfigurationObjectdetectionCallBack.
        /// </summary>
        public EnumList.FuncResult GetConfigurationObjectdetection(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            string strChannel = ConvertArrayToString(channels);

            string strReq = $"/opensdk/WiseAI/configuration/objectdetection?channel={strChannel}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseConfigurationObjectdetection));
        }
        /// <summary>
        /// CallAPI writes jsonData as the request body. The reply reaches
        /// ResponseConfigurationObjectdetectionPutCallBack.
        /// </summary>
        public EnumList.FuncResult PutConfigurationObjectdetection(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string jsonData)
        {
            string strReq = $"/opensdk/WiseAI/configuration/objectdetection";
            return CallAPI(device, callback, strReq, "PUT", jsonData, new AsyncCallback(ResponseConfigurationObjectdetectionPut));
        }
        public EnumList.FuncResult GetConfigurationObjectdetectionOptions(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            string strChannel = ConvertArrayToString(channels);

            string strReq = $"/opensdk/WiseAI/configuration/objectdetection/options?channel={strChannel}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseConfigurationObjectdetectionOptions));
        }

        /// <summary>
        /// Channels are converted by ConvertArrayToString, and the reply reaches
        /// ResponseConfigurationImagetransferCallBack.
        /// </summary>
        public EnumList.FuncResult GetConfigurationImagetransfer(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            string strChannel = ConvertArrayToString(channels);
            string strReq = $"/opensdk/WiseAI/configuration/imagetransfer?channel={strChannel}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseConfigurationImagetransfer));
        }
        /// <summary>
        /// CallAPI writes jsonData as the PUT body. The reply reaches
        /// ResponseConfigurationImagetransferPutCallBack.
        /// </summary>
        public EnumList.FuncResult PutConfigurationImagetransfer(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string jsonData)
        {
            string strReq = $"/opensdk/WiseAI/configuration/imagetransfer";
            return CallAPI(device, callback, strReq, "PUT", jsonData, new AsyncCallback(ResponseConfigurationImagetransferPut));
        }
        public EnumList.FuncResult GetConfigurationImagetransferOptions(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            string strChannel = ConvertArrayToString(channels);
            string strReq = $"/opensdk/WiseAI/configuration/imagetransfer/options?channel={strChannel}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseConfigurationImagetransferOptions));
        }
        /// <summary>
        /// Here channel is inserted as given, without the zero-based shift that the array overloads
        /// apply.
        /// </summary>
        public EnumList.FuncResult GetConfigurationAlvalixModel(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int channel)
        {
            string strReq = $"/opensdk/WiseAI/configuration/alvalix/model?channel={channel}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseGetConfigurationAlvalixModel));
        }
        /// <summary>
        /// Uploads a model file. data is a local file path that CallAPIWithHttpClient reads and
        /// posts as octet-stream with a 60-second limit. The call blocks on task.Result until the
        /// upload ends. An exception that escapes the task arrives wrapped, and its message is
        /// passed to the callback with an empty string as the object.
        /// </summary>
        public EnumList.FuncResult PostConfigurationAlvalixModel(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string objectName, int channel, string data)
        {
            try
            {
                string strReq = $"/opensdk/WiseAI/configuration/alvalix/model?channel={channel}&objectName={objectName}";

                Task<EnumList.FuncResult> task = CallAPIWithHttpClient(device, callback, strReq, "POST", data, new AsyncCallback(ResponsePostConfigurationAlvalixModel), "application/octet-stream");
                return task.Result;
            }
            catch (Exception ex)
            {
                callback.Invoke(device, ex.Message, string.Empty);
                return EnumList.FuncResult.Fail;
            }
        }
        /// <summary>
        /// Reads the IVA areas for the converted channel list. The reply reaches
        /// ResponseGetConfigurationIvaareaCallBack.
        /// </summary>
        public EnumList.FuncResult GetConfigurationIvaarea(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            string strChannel = ConvertArrayToString(channels);

            string strReq = $"/opensdk/WiseAI/configuration/ivaarea?channel={strChannel}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseGetConfigurationIvaarea));
        }
        /// <summary>
        /// data is written as the PUT body. The reply reaches
        /// ResponsePutConfigurationIvaareaCallBack.
        /// </summary>
        public EnumList.FuncResult PutConfigurationIvaarea(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string data)
        {
            string strReq = $"/opensdk/WiseAI/configuration/ivaarea";
            return CallAPI(device, callback, strReq, "PUT", data, new AsyncCallback(ResponsePutConfigurationIvaarea));
        }
        public EnumList.FuncResult GetConfigurationIvaareaOptions(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            string strChannel = ConvertArrayToString(channels);

            string strReq = $"/opensdk/WiseAI/configuration/ivaarea/options?channel={strChannel}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseGetConfigurationIvaareaOptions));
        }
        /// <summary>
        /// channel is sent as given, while the index array goes through ConvertArrayToString; for
        /// example, index [1, 3] becomes index=0,2.
        /// </summary>
        public EnumList.FuncResult DeleteConfigurationIvaareaDefinedarea(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int channel, int[] index)
        {
            string strIndex = ConvertArrayToString(index);
            string strReq = $"/opensdk/WiseAI/configuration/ivaarea/definedarea?channel={channel}&index={strIndex}";
            return CallAPI(device, callback, strReq, "DELETE", null, new AsyncCallback(ResponseDeleteConfigurationIvaareaDefinedarea));
        }
        /// <summary>
        /// Reads the line-crossing settings for the converted channel list. The reply reaches
        /// ResponseGetConfigurationLinecrossingCallBack.
        /// </summary>
        public EnumList.FuncResult GetConfigurationLinecrossing(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            string strChannel = ConvertArrayToString(channels);
            string strReq = $"/opensdk/WiseAI/configuration/linecrossing?channel={strChannel}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseGetConfigurationLinecrossing));
        }
        public EnumList.FuncResult PutConfigurationLinecrossing(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string data)
        {
            string strReq = $"/opensdk/WiseAI/configuration/linecrossing";
            return CallAPI(device, callback, strReq, "PUT", data, new AsyncCallback(ResponsePutConfigurationLinecrossing));
        }
        public EnumList.FuncResult GetConfigurationLinecrossingOptions(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            string strChannel = ConvertArrayToString(channels);
            string strReq = $"/opensdk/WiseAI/configuration/linecrossing/options?channel={strChannel}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseGetConfigurationLinecrossingOptions));
        }
        /// <summary>
        /// Same mix as the other deletes: channel is sent unchanged and the line indexes are
        /// shifted to zero-based.
        /// </summary>
        public EnumList.FuncResult DeleteConfigurationLinecrossingLine(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int channel, int[] index)
        {
            string strIndex = ConvertArrayToString(index);
            string strReq = $"/opensdk/WiseAI/configuration/linecrossing/line?channel={channel}&index={strIndex}";
            return CallAPI(device, callback, strReq, "DELETE", null, new AsyncCallback(ResponseDeleteConfigurationLinecrossingLine));
        }
        /// <summary>
        /// Reads the analytics exclude settings. The reply reaches
        /// ResponseGetConfigurationAnalyticsexcludesettingsCallBack.
        /// </summary>
        public EnumList.FuncResult GetConfigurationAnalyticsexcludesettings(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            string strChannel = ConvertArrayToString(channels);

            string strReq = $"/opensdk/WiseAI/configuration/analyticsexcludesettings?channel={strChannel}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseGetConfigurationAnalyticsexcludesettings));
        }
        public EnumList.FuncResult PutConfigurationAnalyticsexcludesettings(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string data)
        {
            string strReq = $"/opensdk/WiseAI/configuration/analyticsexcludesettings";
            return CallAPI(device, callback, strReq, "PUT", data, new AsyncCallback(ResponsePutConfigurationAnalyticsexcludesettings));
        }
        public EnumList.FuncResult GetConfigurationAnalyticsexcludesettingsOptions(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            string strChannel = ConvertArrayToString(channels);
            string strReq = $"/opensdk/WiseAI/configuration/analyticsexcludesettings/options?channel={strChannel}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseGetConfigurationAnalyticsexcludesettingsOptions));
        }
        /// <summary>
        /// Deletes exclude areas. channel is sent unchanged, and the area indexes are converted by
        /// ConvertArrayToString.
        /// </summary>
        public EnumList.FuncResult DeleteConfigurationAnalyticsexcludesettingsExcludeareas(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int channel, int[] index)
        {
            string strIndex = ConvertArrayToString(index);

            string strReq = $"/opensdk/WiseAI/configuration/analyticsexcludesettings/excludeareas?channel={channel}&index={strIndex}";
            return CallAPI(device, callback, strReq, "DELETE", null, new AsyncCallback(ResponseDeleteConfigurationAnalyticsexcludesettingsExcludeareas));
        }
        /// <summary>
        /// Reads the stopped-vehicle settings for the converted channel list.
        /// </summary>
        public EnumList.FuncResult GetConfigurationStoppedvehicledetection(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            string strChannel = ConvertArrayToString(channels);
            string strReq = $"/opensdk/WiseAI/configuration/stoppedvehicledetection?channel={strChannel}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseGetConfigurationStoppedvehicledetection));
        }
        public EnumList.FuncResult PutConfigurationStoppedvehicledetection(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string data)
        {
            string strReq = $"/opensdk/WiseAI/configuration/stoppedvehicledetection";
            return CallAPI(device, callback, strReq, "PUT", data, new AsyncCallback(ResponsePutConfigurationStoppedvehicledetection));
        }
        public EnumList.FuncResult GetConfigurationStoppedvehicledetectionOptions(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            string strChannel = ConvertArrayToString(channels);

            string strReq = $"/opensdk/WiseAI/configuration/stoppedvehicledetection/options?channel={strChannel}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseGetConfigurationStoppedvehicledetectionOptions));
        }
        /// <summary>
        /// Deletes stopped-vehicle areas. channel is sent unchanged, and the area indexes are
        /// shifted to zero-based.
        /// </summary>
        public EnumList.FuncResult DeleteConfigurationStoppedvehicledetectionAreas(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int channel, int[] index)
        {
            string strIndex = ConvertArrayToString(index);
            string strReq = $"/opensdk/WiseAI/configuration/stoppedvehicledetection/areas?channel={channel}&index={strIndex}";
            return CallAPI(device, callback, strReq, "DELETE", null, new AsyncCallback(ResponseDeleteConfigurationStoppedvehicledetectionAreas));
        }
        /// <summary>
        /// Reads the traffic-jam settings for the converted channel list.
        /// </summary>
        public EnumList.FuncResult GetConfigurationTrafficjamdetection(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            string strChannel = ConvertArrayToString(channels);
            string strReq = $"/opensdk/WiseAI/configuration/trafficjamdetection?channel={strChannel}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseGetConfigurationTrafficjamdetection));
        }
        public EnumList.FuncResult PutConfigurationTrafficjamdetection(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string data)
        {
            string strReq = $"/opensdk/WiseAI/configuration/trafficjamdetection";
            return CallAPI(device, callback, strReq, "PUT", data, new AsyncCallback(ResponsePutConfigurationTrafficjamdetection));
        }
        public EnumList.FuncResult GetConfigurationTrafficjamdetectionOptions(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            string strChannel = ConvertArrayToString(channels);
            string strReq = $"/opensdk/WiseAI/configuration/trafficjamdetection/options?channel={strChannel}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseGetConfigurationTrafficjamdetectionOptions));
        }
        /// <summary>
        /// Deletes traffic-jam rules. channel is sent unchanged, and the rule indexes are shifted
        /// to zero-based.
        /// </summary>
        public EnumList.FuncResult DeleteConfigurationTrafficjamdetectionRules(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int channel, int[] index)
        {
            string strIndex = ConvertArrayToString(index);
            string strReq = $"/opensdk/WiseAI/configuration/trafficjamdetection/rules?channel={channel}&index={strIndex}";
            return CallAPI(device, callback, strReq, "DELETE", null, new AsyncCallback(ResponseDeleteConfigurationTrafficjamdetectionRules));
        }
        /// <summary>
        /// Reads the object-counting settings. The reply reaches
        /// ResponseGetConfigurationObjectcountingCallBack.
        /// </summary>
        public EnumList.FuncResult GetConfigurationObjectcounting(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            string strChannel = ConvertArrayToString(channels);
            string strReq = $"/opensdk/WiseAI/configuration/objectcounting?channel={strChannel}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseGetConfigurationObjectcounting));
        }
        public EnumList.FuncResult PutConfigurationObjectcounting(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string data)
        {
            string strReq = $"/opensdk/WiseAI/configuration/objectcounting";
            return CallAPI(device, callback, strReq, "PUT", data, new AsyncCallback(ResponsePutConfigurationObjectcounting));
        }
        /// <summary>
        /// Builds the same request as GetConfigurationKeyRSA, with format inserted as given.
        /// </summary>
        public EnumList.FuncResult ConfigurationKeyRSAGet(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string format)
        {
            string strReq = $"/opensdk/WiseAI/configuration/rsa?format={format}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseConfigurationKeyRSAGet));
        }
        /// <summary>
        /// Builds the same request as GetConfigurationValueEachParamsSetting, for the
        /// commonanalyticssettings options.
        /// </summary>
        public EnumList.FuncResult ConfigurationValueEachParamsSettingGet(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            string strChannel = ConvertArrayToString(channels);
            string strReq = $"/opensdk/WiseAI/configuration/commonanalyticssettings/options?channel={strChannel}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseConfigurationValueEachParamsSettingGet));
        }
        /// <summary>
        /// Builds the same PUT as PutConfigurationCommonAnalyticsSetting.
        /// </summary>
        public EnumList.FuncResult ConfigurationCommonAnalyticsSettingPut(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string jsonData)
        {
            string strReq = $"/opensdk/WiseAI/configuration/commonanalyticssettings";
            return CallAPI(device, callback, strReq, "PUT", jsonData, new AsyncCallback(ResponseConfigurationCommonAnalyticsSettingPut));
        }

        /// <summary>
        /// Unlike the configuration calls, the search calls join the channel numbers unchanged, so
        /// [1, 2] gives channel=1,2 with no shift to zero-based.
        /// </summary>
        public EnumList.FuncResult SearchCapability(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            string strChannel = $"{string.Join(",", channels.Select(p => p.ToString()).ToArray())}";

            string strReq = $"/opensdk/WiseAI/search/capability?channel={strChannel}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseSearchCapability));
        }
        /// <summary>
        /// The channel and type lists are joined unchanged. fromDate and toDate are inserted
        /// through ToString, so the query text follows that type's ToString format.
        /// </summary>
        public EnumList.FuncResult SearchEventLog(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, DataModel.SearchEventLog searchEventLog)
        {
            string strChannel = $"{string.Join(",", searchEventLog.channel.Select(p => p.ToString()).ToArray())}";
            string strType = $"{string.Join(",", searchEventLog.type.Select(p => p.ToString()).ToArray())}";
            string strReq = $"/opensdk/WiseAI/search/eventlog?channel={strChannel}&type={strType}&fromDate={searchEventLog.fromDate.ToString()}&toDate={searchEventLog.toDate.ToString()}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseSearchEventLog));
        }
        /// <summary>
        /// Searches the system log by type list and date range. The dates are formatted by
        /// ToString, as in SearchEventLog.
        /// </summary>
        public EnumList.FuncResult SearchSystemLog(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, DataModel.SystemLogReq systemLogReq)
        {
            string strType = $"{string.Join(",", systemLogReq.type.Select(p => p.ToString()).ToArray())}";
            string strReq = $"/opensdk/WiseAI/search/systemlog?type={strType}&fromDate={systemLogReq.fromDate.ToString()}&toDate={systemLogReq.toDate.ToString()}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseSearchSystemLog));
        }
        /// <summary>
        /// Starts an object-counting search. The callback named SearchObjectCountingCallBack
        /// receives the body, from which the caller takes the token used by the three token-based
        /// calls below.
        /// </summary>
        public EnumList.FuncResult SearchObjectCounting(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, DataModel.ObjectCounting objectCounting)
        {
            string strChannel = $"{string.Join(",", objectCounting.channel.Select(p => p.ToString()).ToArray())}";
            string strReq = $"/opensdk/WiseAI/search/objectcounting?channel={strChannel}&fromDate={objectCounting.fromDate.ToString()}&toDate={objectCounting.toDate.ToString()}&index={objectCounting.index}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseSearchObjectCounting));
        }
        /// <summary>
        /// searchToken becomes a path segment. The cancel and results calls use the same token.
        /// </summary>
        public EnumList.FuncResult SearchObjectCountingSearch(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string searchToken)
        {
            string strReq = $"/opensdk/WiseAI/search/objectcounting/{searchToken}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseSearchObjectCountingSearch));
        }
        /// <summary>
        /// A PUT with no body: because the method is PUT, CallAPI still calls GetRequestStream,
        /// passing null.
        /// </summary>
        public EnumList.FuncResult SearchObjectCountingSearchCancel(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string searchToken)
        {
            string strReq = $"/opensdk/WiseAI/search/objectcounting/{searchToken}/cancel";
            return CallAPI(device, callback, strReq, "PUT", null, new AsyncCallback(ResponseSearchObjectCountingSearchCancel));
        }
        /// <summary>
        /// includeAIData.ToString gives True or False in the query.
        /// </summary>
        public EnumList.FuncResult SearchObjectCountingSearchResults(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string searchToken, bool includeAIData)
        {
            string strReq = $"/opensdk/WiseAI/search/objectcounting/{searchToken}/results?includeAIData={includeAIData.ToString()}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseSearchObjectCountingSearchResults));
        }
        /// <summary>
        /// The channel list is joined unchanged. index and includeAIData are inserted through their
        /// default formatting.
        /// </summary>
        public EnumList.FuncResult SearchObjectCountingCheck(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, DataModel.ObjectCountingCheckReq objectCountingCheckReq)
        {
            string strChannel = $"{string.Join(",", objectCountingCheckReq.channel.Select(p => p.ToString()).ToArray())}";
            string strReq = $"/opensdk/WiseAI/search/objectcounting/check?channel={strChannel}&index={objectCountingCheckReq.index}&includeAIData={objectCountingCheckReq.includeAIData}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseSearchObjectCountingCheck));
        }
        /// <summary>
        /// The search replies report under the names below. The last two keep a Response prefix, so
        /// callbacks must use those exact names.
        /// </summary>
        public void ResponseSearchCapability(IAsyncResult result) => ResponseAPI(result, "GET", "SearchCapabilityCallBack");

        public void ResponseSearchEventLog(IAsyncResult result) => ResponseAPI(result, "GET", "SearchEventLogCallBack");
        public void ResponseSearchSystemLog(IAsyncResult result) => ResponseAPI(result, "GET", "SearchSystemLogCallBack");
        public void ResponseSearchObjectCounting(IAsyncResult result) => ResponseAPI(result, "GET", "SearchObjectCountingCallBack");
        public void ResponseSearchObjectCountingSearch(IAsyncResult result) => ResponseAPI(result, "GET", "SearchObjectCountingSearchCallBack");
        public void ResponseSearchObjectCountingSearchCancel(IAsyncResult result) => ResponseAPI(result, "PUT", "SearchObjectCountingSearchCancelCallBack");
        public void ResponseSearchObjectCountingSearchResults(IAsyncResult result) => ResponseAPI(result, "GET", "ResponseSearchObjectCountingSearchResultsCallBack");
        public void ResponseSearchObjectCountingCheck(IAsyncResult result) => ResponseAPI(result, "GET", "ResponseSearchObjectCountingCheckCallBack");


        /// <summary>
        /// Builds the same request as ConfigurationKeyRSAGet and reports to the same callback name.
        /// </summary>
        public EnumList.FuncResult GetConfigurationKeyRSA(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string format)
        {
            string strReq = $"/opensdk/WiseAI/configuration/rsa?format={format}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseConfigurationKeyRSAGet));
        }
        /// <summary>
        /// Builds the same request as ConfigurationValueEachParamsSettingGet.
        /// </summary>
        public EnumList.FuncResult GetConfigurationValueEachParamsSetting(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            string strChannel = ConvertArrayToString(channels);
            string strReq = $"/opensdk/WiseAI/configuration/commonanalyticssettings/options?channel={strChannel}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseConfigurationValueEachParamsSettingGet));
        }

        public EnumList.FuncResult PutConfigurationCommonAnalyticsSetting(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string jsonData)
        {
            string strReq = $"/opensdk/WiseAI/configuration/commonanalyticssettings";
            return CallAPI(device, callback, strReq, "PUT", jsonData, new AsyncCallback(ResponseConfigurationCommonAnalyticsSettingPut));
        }
        /// <summary>
        /// GETs the device date; it takes no channel argument. The reply reaches
        /// ConfigurationUtcDateTimeGetCallBack.
        /// </summary>
        public EnumList.FuncResult GetConfigurationUtcDateTime(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            string strReq = $"/opensdk/WiseAI/configuration/date";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseConfigurationUtcDateTimeGet));
        }
        /// <summary>
        /// Reads the common analytics settings for the converted channel list.
        /// </summary>
        public EnumList.FuncResult GetConfigurationCommonAnalyticsSetting(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            string strChannel = ConvertArrayToString(channels);
            string strReq = $"/opensdk/WiseAI/configuration/commonanalyticssettings?channel={strChannel}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseConfigurationCommonAnalyticsSettingGet));
        }

        /// <summary>
        /// DELETE on the settings path. The same path is used for the GET and for the POST restore
        /// below.
        /// </summary>
        public EnumList.FuncResult DelConfigurationResetDefaultState(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            string strReq = $"/opensdk/WiseAI/configuration/settings";
            return CallAPI(device, callback, strReq, "DELETE", null, new AsyncCallback(ResponseConfigurationResetDefaultStateDel));
        }
        /// <summary>
        /// modelID and channel are both inserted unchanged. The reply reaches
        /// ConfigurationDelModelDataDelCallBack.
        /// </summary>
        public EnumList.FuncResult DelConfigurationDelModelData(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string modelID, int channel)
        {
            string strReq = $"/opensdk/WiseAI/configuration/alvalix/model?modelID={modelID}&channel={channel}";
            return CallAPI(device, callback, strReq, "DELETE", null, new AsyncCallback(ResponseConfigurationDelModelDataDel));
        }
        /// <summary>
        /// PUTs jsonData for the given modelID. The reply reaches
        /// ConfigurationPutModelDataPutCallBack.
        /// </summary>
        public EnumList.FuncResult PutConfigurationPutModelData(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string modelID, string jsonData)
        {
            string strReq = $"/opensdk/WiseAI/configuration/alvalix/model?modelID={modelID}";
            return CallAPI(device, callback, strReq, "PUT", jsonData, new AsyncCallback(ResponseConfigurationPutModelDataPut));
        }
        /// <summary>
        /// Issues a GET for the given modelID. The reply reaches
        /// ConfigurationDelModelDataGetCallBack.
        /// </summary>
        public EnumList.FuncResult GetConfigurationDelModelData(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string modelID)
        {
            string strReq = $"/opensdk/WiseAI/configuration/alvalix/model?modelID={modelID}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseConfigurationDelModelDataGet));
        }
        /// <summary>
        /// Reads the options of the alvalix configuration for the converted channel list.
        /// </summary>
        public EnumList.FuncResult GetConfigurationOptions(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            string strChannel = ConvertArrayToString(channels);
            string strReq = $"/opensdk/WiseAI/configuration/alvalix/options?channel={strChannel}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseConfigurationOptionsGet));
        }
        /// <summary>
        /// Sends jsonData as application/json through CallAPIWithHttpClient and blocks until it
        /// finishes. The callback receives the body text and the HttpStatusCode directly, not the
        /// status name that ResponseAPI would give.
        /// </summary>
        public EnumList.FuncResult PutConfigurationChannel(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string jsonData)
        {
            string strReq = $"/opensdk/WiseAI/configuration/alvalix";
            Task<EnumList.FuncResult> task = CallAPIWithHttpClient(device, callback, strReq, "PUT", jsonData, new AsyncCallback(ResponseConfigurationChannelPut), "application/json");
            return task.Result;
        }
        /// <summary>
        /// Reads the alvalix configuration for the converted channel list. The reply reaches
        /// ConfigurationChannelGetCallBack.
        /// </summary>
        public EnumList.FuncResult GetConfigurationChannel(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            string strChannel = ConvertArrayToString(channels);
            string strReq = $"/opensdk/WiseAI/configuration/alvalix?channel={strChannel}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseConfigurationChannelGet));
        }
        /// <summary>
        /// Deletes counting data for the converted channel list. The reply reaches
        /// ConfigurationCountingDataDelCallBack.
        /// </summary>
        public EnumList.FuncResult DelConfigurationCountingData(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            string strChannel = ConvertArrayToString(channels);
            string strReq = $"/opensdk/WiseAI/configuration/objectcounting/data?channel={strChannel}";
            return CallAPI(device, callback, strReq, "DELETE", null, new AsyncCallback(ResponseConfigurationCountingDataDel));
        }
        public EnumList.FuncResult GetConfigurationCountingDataReporting(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            string strChannel = ConvertArrayToString(channels);
            string strReq = $"/opensdk/WiseAI/configuration/objectcounting/report/options?channel={strChannel}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseConfigurationCountingDataReportingGet));
        }
        /// <summary>
        /// url must be a local file path, because CallAPIWithHttpClient reads it with
        /// File.ReadAllBytes and posts the bytes. The call blocks until the upload ends or its
        /// 60-second limit passes.
        /// </summary>
        public EnumList.FuncResult PostConfigurationRestoreAppSetting(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string url)
        {
            string strReq = $"/opensdk/WiseAI/configuration/settings";
            Task<EnumList.FuncResult> task = CallAPIWithHttpClient(device, callback, strReq, "POST", url, new AsyncCallback(ResponseConfigurationRestoreAppSettingPost), "application/octet-stream");
            return task.Result;
        }
        /// <summary>
        /// GETs the settings path. The reply reaches ConfigurationRestoreAppSettingGetCallBack.
        /// </summary>
        public EnumList.FuncResult GetConfigurationRestoreAppSetting(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            string strReq = $"/opensdk/WiseAI/configuration/settings";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseConfigurationRestoreAppSettingGet));
        }
        #endregion

        #region Callback
        /// <summary>
        /// Report names for the object-counting calls below. Each one keeps the Response prefix in
        /// its callback name.
        /// </summary>
        public void ResponseConfigurationObjectcountingOptions(IAsyncResult result) => ResponseAPI(result, "GET", "ResponseConfigurationObjectcountingOptionsCallBack");
        public void ResponseConfigurationObjectcountingCountingRulesLines(IAsyncResult result) => ResponseAPI(result, "GET", "ResponseConfigurationObjectcountingCountingRulesLinesCallBack");
        public void ResponseConfigurationObjectcountingCountingRulesExcludeareas(IAsyncResult result) => ResponseAPI(result, "GET", "ResponseConfigurationObjectcountingCountingRulesExcludeareasCallBack");
        public void ResponseConfigurationObjectcountingReport(IAsyncResult result) => ResponseAPI(result, "GET", "ResponseConfigurationObjectcountingReportCallBack");
        public void ResponseConfigurationObjectcountingPutReport(IAsyncResult result) => ResponseAPI(result, "PUT", "ResponseConfigurationObjectcountingPutReportCallBack");


        /// <summary>
        /// string.Join on the int array writes the numbers unchanged, so [1, 2] gives channel=1,2
        /// without the zero-based shift of ConvertArrayToString.
        /// </summary>
        public EnumList.FuncResult ConfigurationObjectcountingOptions(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            // int[] channels - * 각채널번호 각채널번호 1, 2 형태 구분값-(콤마)
            string strReq = $"/opensdk/WiseAI/configuration/objectcounting/options?channel={string.Join(",", channels)}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseConfigurationObjectcountingOptions));
        }
        /// <summary>
        /// Sends a DELETE. channel and countingruleindex are inserted as given, and the index list
        /// is joined unchanged; for example, index [1, 2] gives index=1,2.
        /// </summary>
        public EnumList.FuncResult ConfigurationObjectcountingCountingRulesLines(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, DataModel.ObjectcountingCountingrulesLinesRequest objectcountingCountingrulesLinesRequest)
        {
            string index = $"{string.Join(",", objectcountingCountingrulesLinesRequest.index.Select(p => p.ToString()).ToArray())}";

            string strReq = $"/opensdk/WiseAI/configuration/objectcounting/countingrules/lines?channel={objectcountingCountingrulesLinesRequest.channel}&countingruleindex={objectcountingCountingrulesLinesRequest.countingruleindex}&index={index}";
            return CallAPI(device, callback, strReq, "DELETE", null, new AsyncCallback(ResponseConfigurationObjectcountingCountingRulesLines));
        }
        /// <summary>
        /// The array supplies all three placeholders in order, so [1, 0, 3] gives channel=1,
        /// countingruleindex=0 and index=3. string.Format throws FormatException when fewer than
        /// three values are passed, and any values after the third are ignored.
        /// </summary>
        public EnumList.FuncResult ConfigurationObjectcountingCountingRulesExcludeareas(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            // 	/opensdk/WiseAI/configuration/objectcounting/countingrules/excludeareas?channel=(*각채널번호}&countingruleindex={*번호}&index={*각라인번호들}	각채널번호 각채널번호 1, 2 형태구분값-(콤마) 번호 1 번호 1, 2 형태구분값-(콤마)
            string strReq = string.Format("/opensdk/WiseAI/configuration/objectcounting/countingrules/excludeareas?channel={0}&countingruleindex={1}&index={2}", channels.Cast<object>().ToArray());
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseConfigurationObjectcountingCountingRulesExcludeareas));
        }
        /// <summary>
        /// The channel list is joined unchanged. The reply reaches
        /// ResponseConfigurationObjectcountingReportCallBack.
        /// </summary>
        public EnumList.FuncResult ConfigurationObjectcountingReport(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            // 	/opensdk/WiseAI/configuration/objectcounting/report?channel={*각채널번호}	각채널번호 각채널번호 1, 2 형태구분값-(콤마)
            string strReq = $"/opensdk/WiseAI/configuration/objectcounting/report?channel={string.Join(",", channels)}";
            return CallAPI(device, callback, strReq, "GET", null, new AsyncCallback(ResponseConfigurationObjectcountingReport));
        }
        public EnumList.FuncResult ConfigurationObjectcountingPutReport(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string reqBody)
        {
            //PUT	/opensdk/WiseAI/configuration/objectcounting/report 	 
            string strReq = $"/opensdk/WiseAI/configuration/objectcounting/report";
            // reqBody is written as the PUT body. The reply reaches
            // ResponseConfigurationObjectcountingPutReportCallBack.
            return CallAPI(device, callback, strReq, "PUT", reqBody, new AsyncCallback(ResponseConfigurationObjectcountingPutReport));
        }
        #endregion


    }
}
