/*
 * Reads a device's video profile settings and adds or removes video channels over HTTP, reporting
 * each outcome through a callback. Each public method stores the device and callback in fields,
 * then starts an asynchronous request with a 25-second registered wait on Timeout. Its response
 * handler later reads those fields. Handlers follow 301/302 redirects by sending a new request to
 * the same handler. The profile-list handler also parses the reply into the device's per-channel,
 * per-profile arrays before it reports the state string that the device's StateChange returns.
 * Because the fields hold only the latest request, concurrent requests on one instance share one
 * device and callback.
 */
using IP_Installer.Common;
using IP_Installer.CommonEnum;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;

namespace IP_Installer.Device.IDeviceFunction
{
    /// <summary>
    /// Read/Write ProfileList
    /// </summary>
    class SunapiProfileList : ISunapiProfileList
    {
        /// <summary>
        /// Set by every public request method and read by the response handlers and Timeout, so
        /// they always refer to the request started most recently.
        /// </summary>
        RemoteDevice device;
        DelegateCallback3RemoteDeviceAndStringAndObject callback;
        // Read/Write ProfileList
        /// <summary>
        /// Request Video Profile List for SUNAPI
        /// </summary>
        /// <param name="device"></param>
        /// <param name="callback"></param>
        /// <returns></returns>
        public FunctionErrorCode GetVideoProfileListSunapi(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;

            // Starts the profile list request. A WebException while starting it returns LoginFail
            // with no callback. Otherwise Success is returned at once, and the result arrives
            // later through ResponseVideoProfileListSunapi.
            this.device = device;
            this.callback = callback;
            string uri = "/stw-cgi/media.cgi?msubmenu=videoprofile&action=view";
            SunapiWebRequest request = new SunapiWebRequest(this.device, uri, false);
            try
            {
                //Asynchronous
                ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(ResponseVideoProfileListSunapi).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }

            return result;
        }
        /// <summary>
        /// Holds the view mode of the last add request. It goes back to the caller as the
        /// callback's third argument only when the add reply fails with a WebException.
        /// </summary>
        string _viewMode = "";
        /// <summary>
        /// Request Add Video Channel for SUNAPI
        /// </summary>
        /// <param name="device"></param>
        /// <param name="callback"></param>
        /// <returns></returns>
        public FunctionErrorCode AddVideoChannelSunapi(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string viewmode)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;

            this.device = device;
            this.callback = callback;
            _viewMode = viewmode;

            // viewmode is inserted verbatim as ViewType. The reply is read by
            // ResponseAddChannelSunapi, which reports "Added CH", "Failed Add CH" or a state
            // string.
            string uri = string.Format("/stw-cgi/media.cgi?msubmenu=videosource&action=add&ViewType={0}", viewmode);
            SunapiWebRequest request = new SunapiWebRequest(this.device, uri, false);
            try
            {
                //Asynchronous
                ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(ResponseAddChannelSunapi).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }

            return result;
        }

        /// <summary>
        /// Request Delete Video Channel for SUNAPI
        /// </summary>
        /// <param name="device"></param>
        /// <param name="callback"></param>
        /// <returns></returns>
        public FunctionErrorCode DeleteVideoChannelSunapi(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string channel)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;

            this.device = device;
            this.callback = callback;

            // channel is inserted verbatim as the Channel value to remove. The reply is read by
            // ResponseDeleteChannelSunapi.
            string uri = string.Format("/stw-cgi/media.cgi?msubmenu=videosource&action=remove&Channel={0}", channel);
            SunapiWebRequest request = new SunapiWebRequest(this.device, uri, false);
            try
            {
                //Asynchronous
                ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(ResponseDeleteChannelSunapi).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }

            return result;
        }

        /// <summary>
        /// Asynchronous Request Video Profile List for SUNAPI(response)
        /// </summary>
        /// <param name="result"></param>
        public void ResponseVideoProfileListSunapi(IAsyncResult result)
        {
            // Unlike the PTZ handlers, this one does not check AsyncState for null before calling
            // EndGetResponse. A redirect with an empty location, or a non-OK status description,
            // ends the handler without any callback.
            string msg = "";
            try
            {
                HttpWebResponse response = ((result.AsyncState as HttpWebRequest).EndGetResponse(result)) as HttpWebResponse;
                if ((HttpStatusCode.MovedPermanently == response.StatusCode) || (HttpStatusCode.Found == response.StatusCode))
                {
                    string responseURL = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    if (responseURL.Equals(""))
                        return;

                    SunapiWebRequest request = new SunapiWebRequest(device, responseURL, true);
                    ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(ResponseVideoProfileListSunapi).AsyncWaitHandle, Timeout, null, 25000, true);
                    return;
                }
                else
                {
                    // The status description is compared case-insensitively after trimming, so
                    // "OK" and " ok " both pass. Anything else closes the response and returns
                    // silently.
                    if (response.StatusDescription.ToLower().Trim().Equals("ok") == false)
                    {
                        response.Close();
                        return;
                    }

                    // The device arrays are filled before the callback runs. The FunctionErrorCode
                    // returned by the parser is not used here.
                    ReadVideoProfileListSunapi(response);
                    response.Close();
                }
            }
            catch (WebException e)
            {
                // The exception's status is turned into a message by the device's StateChange, and
                // that text is what the callback receives.
                msg = this.device.StateChange(e.Status, "");
                callback(device, msg, null);
                return;
            }
            // The success state is passed through the same StateChange call, so the caller always
            // receives a state string rather than a fixed word.
            msg = this.device.StateChange(WebExceptionStatus.Success, "");
            callback(device, msg, null);

        }


        /// <summary>
        /// Asynchronous Request Create New Channel for SUNAPI(response)
        /// </summary>
        /// <param name="result"></param>
        public void ResponseAddChannelSunapi(IAsyncResult result)
        {
            string msg = "";
            try
            {
                HttpWebResponse response = ((result.AsyncState as HttpWebRequest).EndGetResponse(result)) as HttpWebResponse;
                if ((HttpStatusCode.MovedPermanently == response.StatusCode) || (HttpStatusCode.Found == response.StatusCode))
                {
                    string responseURL = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    if (responseURL.Equals(""))
                        return;

                    SunapiWebRequest request = new SunapiWebRequest(device, responseURL, true);
                    ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(ResponseAddChannelSunapi).AsyncWaitHandle, Timeout, null, 25000, true);
                    return;
                }
                else
                {
                    // The whole body is searched rather than individual lines. "OK" is tested
                    // first, so a body containing both words gives "Added CH", and a body with
                    // neither gives "".
                    StreamReader sr = new StreamReader(response.GetResponseStream());
                    string data = sr.ReadToEnd();

                    if (data.Contains("OK"))
                    {
                        msg = "Added CH";

                    }
                    else if (data.Contains("NG"))
                    {
                        msg = "Failed Add CH";
                    }
                    response.Close();
                }
            }
            catch (WebException e)
            {
                msg = this.device.StateChange(e.Status, "");
                // Only this failure path passes _viewMode back. The success path passes null as
                // the third argument.
                callback(device, msg, _viewMode);
                return;
            }
            callback(device, msg, null);
        }

        /// <summary>
        /// Asynchronous Request Delete Channel for SUNAPI(response)
        /// </summary>
        /// <param name="result"></param>
        public void ResponseDeleteChannelSunapi(IAsyncResult result)
        {
            string msg = "";
            try
            {
                HttpWebResponse response = ((result.AsyncState as HttpWebRequest).EndGetResponse(result)) as HttpWebResponse;
                if ((HttpStatusCode.MovedPermanently == response.StatusCode) || (HttpStatusCode.Found == response.StatusCode))
                {
                    string responseURL = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    if (responseURL.Equals(""))
                        return;

                    SunapiWebRequest request = new SunapiWebRequest(device, responseURL, true);
                    ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(ResponseDeleteChannelSunapi).AsyncWaitHandle, Timeout, null, 25000, true);
                    return;
                }
                else
                {
                    // As with adding, "OK" anywhere in the body gives "Deleted CH", otherwise "NG"
                    // gives "Failed Delete CH", and neither leaves msg empty.
                    StreamReader sr = new StreamReader(response.GetResponseStream());
                    string data = sr.ReadToEnd();

                    if(data.Contains("OK"))
                    {
                        msg = "Deleted CH";

                    }
                    else if(data.Contains("NG"))
                    {
                        msg = "Failed Delete CH";
                    }
                    response.Close();
                }
            }
            catch (WebException e)
            {
                msg = this.device.StateChange(e.Status, "");
                callback(device, msg, null);
                return;
            }
            callback(device, msg, null);
        }

        /// <summary>
        /// Read Video Profile List for SUNAPI(response)
        /// </summary>
        /// <param name="httpWebResponse"></param>
        /// <returns></returns>
        private FunctionErrorCode ReadVideoProfileListSunapi(HttpWebResponse httpWebResponse)
        {
            // Any exception, such as a device array smaller than maxChannel by 10, is caught below
            // and returns Fail. Arrays filled before the exception keep their values.
            try
            {
                StreamReader sr = new StreamReader(httpWebResponse.GetResponseStream());
                string[] responseList = System.Text.RegularExpressions.Regex.Split(sr.ReadToEnd(), "\r\n");

                // Each channel has room for 10 profiles. Every table below is indexed [channel,
                // profile], with both indexes zero-based.
                int maxChannel = device.Attributes.System.Limit.MaxChannel;
                string[,] targetProfileName = new string[maxChannel, 10];
                string[,] targetCodec = new string[maxChannel, 10];
                string[,] targetBitrateControl = new string[maxChannel, 10];
                string[,] targetIsFixedProfile = new string[maxChannel, 10];
				// These audio keys are built and the flags reset; the second pass sets a flag
				// when the device reports "True".
				string[,] targetAudioInputEnable = new string[maxChannel, 10];

				// Keys use the zero-based channel and the one-based profile, so [0, 0] looks for
				// "Channel.0.Profile.1.Name=". Every device value is reset to empty, NONE or false
				// before parsing, so profiles missing from the reply stay at these defaults.
				for (int i = 0; i < maxChannel; i++)
                {
                    for (int j = 0; j < 10; j++)
                    {
                        targetProfileName[i, j] = "Channel." + i.ToString() + ".Profile." + (j + 1).ToString() + ".Name=";
                        device.ProfileNameArray[i, j] = "";

                        targetCodec[i, j] = "Channel." + i.ToString() + ".Profile." + (j + 1).ToString() + ".EncodingType=";
                        device.ProfileCurrentCodecArray[i, j] = "";
                        targetBitrateControl[i, j] = "Channel." + i.ToString() + ".Profile." + (j + 1).ToString() + ".H264.BitrateControlType=";
                        device.ProfileCurrentBitrateControlArray[i, j] = BitrateControl.NONE;
                        targetIsFixedProfile[i, j] = "Channel." + i.ToString() + ".Profile." + (j + 1).ToString() + ".IsFixedProfile=";
                        device.IsFixedProfile[i, j] = false;
						targetAudioInputEnable[i, j] = "Channel." + i.ToString() + ".Profile." + (j + 1).ToString() + ".AudioInputEnable=";
						device.IsAudioInputEnable[i, j] = false;
					}
                }

                // The first pass fills only the codec for every profile. The second pass below
                // reads codecs again together with the other keys.
                foreach (string data in responseList)
                {
                    for (int i = 0; i < maxChannel; i++)
                    {
                        for (int j = 0; j < 10; j++)
                        {
                            // The value is everything after the first key-length characters.
                            // "Channel.0.Profile.1.EncodingType=H264" gives "H264", which is then
                            // mapped to "H.264". Values other than H264, H265 and MPEG4 are stored
                            // unchanged.
                            if (data.Contains(targetCodec[i, j]))
                            {
                                device.ProfileCurrentCodecArray[i, j] = data.Substring(targetCodec[i, j].Length);

                                if (device.ProfileCurrentCodecArray[i, j] == "H264")
                                {
                                    device.ProfileCurrentCodecArray[i, j] = "H.264";
                                }
                                else if (device.ProfileCurrentCodecArray[i, j] == "H265")
                                {
                                    device.ProfileCurrentCodecArray[i, j] = "H.265";
                                }
                                else if (device.ProfileCurrentCodecArray[i, j] == "MPEG4")
                                {
                                    device.ProfileCurrentCodecArray[i, j] = "MPEG-4";
                                }
                            }
                        }
                    }
                }

                // The second pass handles names, codecs, bitrate control, fixed and audio input flags. The
                // if/else order means a line matching a name key for one [i,j] is not tested
                // against the other keys for that same [i,j].
                foreach (string data in responseList)
                {
                    for (int i = 0; i < maxChannel; i++)
                    {
                        for (int j = 0; j < 10; j++)
                        {
                            // Contains is exact about the dot after each number, so
                            // "Channel.1.Profile.1.Name=" does not match a "Channel.11..." or
                            // "Profile.10" line.
                            if (data.Contains(targetProfileName[i, j]))
                                device.ProfileNameArray[i, j] = data.Substring(targetProfileName[i, j].Length);
                            else if (data.Contains(targetCodec[i, j]))
                            {
                                device.ProfileCurrentCodecArray[i, j] = data.Substring(targetCodec[i, j].Length);

                                if (device.ProfileCurrentCodecArray[i, j] == "H264")
                                {
                                    device.ProfileCurrentCodecArray[i, j] = "H.264";
                                }
                                else if (device.ProfileCurrentCodecArray[i, j] == "H265")
                                {
                                    device.ProfileCurrentCodecArray[i, j] = "H.265";
                                }
                                else if (device.ProfileCurrentCodecArray[i, j] == "MPEG4")
                                {
                                    device.ProfileCurrentCodecArray[i, j] = "MPEG-4";
                                }
                            }
                            else if (data.Contains(targetBitrateControl[i, j]))
                                device.ProfileCurrentBitrateControlArray[i, j] = DataDefine.ConvertBitrateControlEx(data.Substring(targetBitrateControl[i, j].Length));
                            else if (data.Contains(targetIsFixedProfile[i, j]))
                            {
                                // Only the exact text "True" sets the flag. "true" or any other
                                // value leaves the false set during the reset.
                                if (data.Substring(targetIsFixedProfile[i, j].Length).ToString().Equals("True"))
                                    device.IsFixedProfile[i, j] = true;
                            }
                            else if (data.Contains(targetAudioInputEnable[i, j]))
                            {
                                if (data.Substring(targetAudioInputEnable[i, j].Length).ToString().Equals("True"))
                                    device.IsAudioInputEnable[i, j] = true;
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                // Any parse failure returns Fail, and the profile values read up to that point
                // stay on the device.
                return FunctionErrorCode.Fail;
            }

            return FunctionErrorCode.Success;
        }


        /// <summary>
        /// Timeout Callback
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="bResult"></param>
        private void Timeout(object obj, bool bResult)
        {
            // bResult is the timed-out flag of the registered wait. After 25 s without a reply the
            // callback gets "Timeout NotConnect". A completed request does nothing here, because
            // its response handler reports instead.
            if (bResult)
            {
                //Timeout Callback
                callback(device, "Timeout NotConnect", null);
            }
        }
    }
}
