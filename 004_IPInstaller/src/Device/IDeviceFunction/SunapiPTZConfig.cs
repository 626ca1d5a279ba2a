/*
 * Reads, adds, removes and recalls PTZ presets on a device over HTTP, and reports each outcome
 * through a callback. Each public method stores the device, channel and callback in fields, builds
 * a CGI query and starts an asynchronous request. It returns at once, while a 25-second registered
 * wait calls Timeout. A matching response handler runs when the reply arrives. It follows a
 * 301/302 redirect by sending a new request to the same handler, or it reads the body and calls
 * the stored callback. Because the fields hold only the latest request, one request per instance
 * should be in flight at a time.
 */
using IP_Installer.Common;
using System;
using System.Collections.Generic;
using System.Net;
namespace IP_Installer.Device.IDeviceFunction
{
    class SunapiPTZConfig : IPTZConfig
    {
        /// <summary>
        /// Shared by every request and handler in this class. Each public method overwrites these
        /// fields, and the response and timeout handlers read them later, so they report to
        /// whichever caller started the most recent request.
        /// </summary>
        RemoteDevice _device;
        int _channel;
        DelegateCallback3RemoteDeviceAndStringAndObject _callback;

        /// <summary>
        /// Requests the preset list, for example channel 2 gives "...action=view&amp;Channel=2".
        /// Success only means the request was started. The list itself is stored on the device by
        /// ResponsePtzGetPreset, which then calls the callback.
        /// </summary>
        public FunctionErrorCode GetPtzPreset(RemoteDevice device, int channel, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;
            _channel = channel;

            string uri = "/stw-cgi/ptzconfig.cgi?msubmenu=preset&action=view";
            uri += "&Channel=" + channel;

            SunapiWebRequest request = new SunapiWebRequest(device, uri, false);
            // The request's wait handle is registered with a 25000 ms timeout and executeOnlyOnce
            // set to true. Timeout therefore runs exactly once: either when the reply completes,
            // or after 25 s without one.
            try
            {
                //Asynchronous
                System.Threading.ThreadPool.RegisterWaitForSingleObject((request.BeginGetResponse(ResponsePtzGetPreset).AsyncWaitHandle), Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                // Only a WebException thrown while starting the request ends up here. In that case
                // no callback is ever made for this call.
                result = FunctionErrorCode.LoginFail;
                return result;
            }
            return result;
        }

        /// <summary>
        /// Adds or renames a preset. For example, index 3, name "Door" and channel 0 give
        /// "...action=add&amp;Name=Door&amp;Preset=3&amp;Channel=0". The name is appended as given,
        /// without URL encoding.
        /// </summary>
        public FunctionErrorCode SetPtzPreset(RemoteDevice device, int channel, int index, string name, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;
            _device = device;
            _channel = channel;
            _callback = callback;

            string uri = "/stw-cgi/ptzconfig.cgi?msubmenu=preset&action=add";
            uri += "&Name=" + name + "&Preset=" + index + "&Channel=" + channel;

            SunapiWebRequest request = new SunapiWebRequest(device, uri, false);
            try
            {
                System.Threading.ThreadPool.RegisterWaitForSingleObject((request.BeginGetResponse(ResponsePtzSetPreset).AsyncWaitHandle), Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }
            return result;
        }

        /// <summary>
        /// range is appended verbatim as the Preset value of the remove action. The reply is
        /// interpreted by ResponsePtzDeletePreset.
        /// </summary>
        public FunctionErrorCode DeletePreset(RemoteDevice device, int channel, string range, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;
            _device = device;
            _channel = channel;
            _callback = callback;

            string uri = "/stw-cgi/ptzconfig.cgi?msubmenu=preset&action=remove";
            uri += "&Preset=" + range + "&Channel=" + channel;

            SunapiWebRequest request = new SunapiWebRequest(device, uri, false);
            try
            {
                System.Threading.ThreadPool.RegisterWaitForSingleObject((request.BeginGetResponse(ResponsePtzDeletePreset).AsyncWaitHandle), Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }
            return result;
        }

        /// <summary>
        /// Uses ptzcontrol.cgi rather than ptzconfig.cgi, because this asks the camera to move to a
        /// stored preset instead of changing the preset table.
        /// </summary>
        public FunctionErrorCode MovePreset(RemoteDevice device, int channel, int index, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;
            _device = device;
            _channel = channel;
            _callback = callback;

            string uri = "/stw-cgi/ptzcontrol.cgi?msubmenu=preset&action=control";
            uri += "&Channel=" + channel + "&Preset=" + index;

            SunapiWebRequest request = new SunapiWebRequest(device, uri, false);
            try
            {
                System.Threading.ThreadPool.RegisterWaitForSingleObject((request.BeginGetResponse(ResponseMovePreset).AsyncWaitHandle), Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }
            return result;
        }

		/// <summary>
		/// Completes the view request started by GetPtzPreset, using the HttpWebRequest carried in
		/// AsyncState. A WebException from EndGetResponse or from reading the body reports "Fail".
		/// Other exception types are not caught here.
		/// </summary>
		public void ResponsePtzGetPreset(IAsyncResult result)
        {
            try
            {
                if (result.AsyncState != null)
                {
                    HttpWebResponse response = ((result.AsyncState as HttpWebRequest).EndGetResponse(result)) as HttpWebResponse;
                    if ((HttpStatusCode.MovedPermanently == response.StatusCode) || (HttpStatusCode.Found == response.StatusCode))
                    {
                        // The Location of a 301 or 302 is read before the response is closed. An
                        // empty location ends the handler without any callback.
                        string responseURL = DataDefine.GetRedirectLocation(response);
                        response.Close();
                        if (responseURL.Equals(""))
                            return;

                        // The redirect target is requested with the same handler and a fresh 25 s
                        // timeout, so a chain of redirects is followed one hop at a time.
                        SunapiWebRequest request = new SunapiWebRequest(_device, responseURL, true);
                        System.Threading.ThreadPool.RegisterWaitForSingleObject((request.BeginGetResponse(ResponsePtzGetPreset).AsyncWaitHandle), Timeout, null, 25000, true);
                        return;
                    }
                    else
                    {
                        // The device's preset lists are filled before "Success" is sent, so the
                        // callback can read them right away.
                        ReadPTZConfigGetPreset(response);
                    }
                    response.Close();
                }

            }
            catch (WebException)
            {
                _callback(_device, "Fail", null);
                return;
            }
            _callback(_device, "Success", null);
        }

        /// <summary>
        /// Completes SetPtzPreset, with the same redirect handling as ResponsePtzGetPreset, then
        /// decides the result from the body text.
        /// </summary>
        public void ResponsePtzSetPreset(IAsyncResult result)
        {
            string msg = "";
            try
            {
                if (result.AsyncState != null)
                {
                    HttpWebResponse response = ((result.AsyncState as HttpWebRequest).EndGetResponse(result)) as HttpWebResponse;
                    if ((HttpStatusCode.MovedPermanently == response.StatusCode) || (HttpStatusCode.Found == response.StatusCode))
                    {
                        string responseURL = DataDefine.GetRedirectLocation(response);
                        response.Close();
                        if (responseURL.Equals(""))
                            return;

                        SunapiWebRequest request = new SunapiWebRequest(_device, responseURL, true);
                        System.Threading.ThreadPool.RegisterWaitForSingleObject((request.BeginGetResponse(ResponsePtzSetPreset).AsyncWaitHandle), Timeout, null, 25000, true);
                        return;
                    }
                    else
                    {
                        System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream());
                        // A body of "OK\r\n" splits into "OK" and "", so msg becomes "Success". A
                        // line containing "NG" gives "Fail". When several lines match, the last
                        // one wins. If none match, msg stays "".
                        string[] responseList = System.Text.RegularExpressions.Regex.Split(sr.ReadToEnd(), "\r\n");
                        foreach (string data in responseList)
                        {
                            if (data.Contains("OK"))
                            {
                                msg = "Success";
                            }
                            else if (data.Contains("NG"))
                            {
                                msg = "Fail";
                            }
                        }
                        response.Close();
                    }
                }

            }
            catch (WebException)
            {
                _callback(_device, "Fail", null);
                return;
            }
            // msg is "" when AsyncState was null or the body had neither OK nor NG, and that empty
            // string is what the callback receives.
            _callback(_device, msg, null);
        }

        /// <summary>
        /// Completes DeletePreset. Redirects, OK/NG scanning and the messages it reports work the
        /// same way as in ResponsePtzSetPreset.
        /// </summary>
        public void ResponsePtzDeletePreset(IAsyncResult result)
        {
            string msg = "";
            try
            {
                if (result.AsyncState != null)
                {
                    HttpWebResponse response = ((result.AsyncState as HttpWebRequest).EndGetResponse(result)) as HttpWebResponse;
                    if ((HttpStatusCode.MovedPermanently == response.StatusCode) || (HttpStatusCode.Found == response.StatusCode))
                    {
                        string responseURL = DataDefine.GetRedirectLocation(response);
                        response.Close();
                        if (responseURL.Equals(""))
                            return;

                        SunapiWebRequest request = new SunapiWebRequest(_device, responseURL, true);
                        System.Threading.ThreadPool.RegisterWaitForSingleObject((request.BeginGetResponse(ResponsePtzDeletePreset).AsyncWaitHandle), Timeout, null, 25000, true);
                        return;
                    }
                    else
                    {
                        System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream());
                        string[] responseList = System.Text.RegularExpressions.Regex.Split(sr.ReadToEnd(), "\r\n");
                        foreach (string data in responseList)
                        {
                            if (data.Contains("OK"))
                            {
                                msg = "Success";
                            }
                            else if (data.Contains("NG"))
                            {
                                msg = "Fail";
                            }
                        }
                        response.Close();
                    }
                }

            }
            catch (WebException)
            {
                _callback(_device, "Fail", null);
                return;
            }
            _callback(_device, msg, null);
        }

        /// <summary>
        /// Completes MovePreset with the same redirect handling and OK/NG line scan as the other
        /// write handlers.
        /// </summary>
        public void ResponseMovePreset(IAsyncResult result)
        {
            string msg = "";
            try
            {
                if (result.AsyncState != null)
                {
                    HttpWebResponse response = ((result.AsyncState as HttpWebRequest).EndGetResponse(result)) as HttpWebResponse;
                    if ((HttpStatusCode.MovedPermanently == response.StatusCode) || (HttpStatusCode.Found == response.StatusCode))
                    {
                        string responseURL = DataDefine.GetRedirectLocation(response);
                        response.Close();
                        if (responseURL.Equals(""))
                            return;

                        SunapiWebRequest request = new SunapiWebRequest(_device, responseURL, true);
                        System.Threading.ThreadPool.RegisterWaitForSingleObject((request.BeginGetResponse(ResponseMovePreset).AsyncWaitHandle), Timeout, null, 25000, true);
                        return;
                    }
                    else
                    {
                        System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream());
                        string[] responseList = System.Text.RegularExpressions.Regex.Split(sr.ReadToEnd(), "\r\n");
                        foreach (string data in responseList)
                        {
                            if (data.Contains("OK"))
                            {
                                msg = "Success";
                            }
                            else if (data.Contains("NG"))
                            {
                                msg = "Fail";
                            }
                        }
                        response.Close();
                    }
                }
            }
            catch (WebException)
            {
                _callback(_device, "Fail", null);
                return;
            }
            _callback(_device, msg, null);
        }


        /// <summary>
        /// Replaces every channel's preset list with the name lines from the view response.
        /// </summary>
        private void ReadPTZConfigGetPreset(HttpWebResponse httpWebResponse)
        {
            System.IO.StreamReader sr = new System.IO.StreamReader(httpWebResponse.GetResponseStream());
            string[] responseList = System.Text.RegularExpressions.Regex.Split(sr.ReadToEnd(), "\r\n");

            // A line such as "Channel.0.Preset.1.Name=Home" yields channel "0", presetnum "1" and
            // result "Home". The name takes the rest of the line, including any spaces.
            var regex = new System.Text.RegularExpressions.Regex(@"Channel[.](?<channel>\w+)[.]Preset[.](?<presetnum>\w+)[.]Name[=](?<result>.+)");

            // All lists are cleared first, so presets no longer reported by the device disappear.
            // Channels absent from the reply end up with empty lists.
            foreach (KeyValuePair<int, ChannelObject> ch in _device.Channel)
            {
                ch.Value.PtzConfig.PresetList.Clear();
            }

            foreach (string data in responseList)
            {
                var match = regex.Match(data);
                if (match.Success)
                {
                    // Lines whose channel or preset number is not numeric are skipped.
                    int ch, presetindex;
                    if (!int.TryParse(match.Groups["channel"].Value, out ch) || !int.TryParse(match.Groups["presetnum"].Value, out presetindex))
                        continue;
                    string name = match.Groups["result"].Value;

                    // With an empty channel dictionary, matching lines are parsed but nothing is
                    // stored.
                    if(_device.Channel.Count > 0)
                    {
                        // Channels that are not in the dictionary are skipped. A duplicate preset
                        // index throws in Add if PresetList is a dictionary.
                        if (_device.Channel.ContainsKey(ch) && _device.Channel[ch] != null)
                            _device.Channel[ch].PtzConfig.PresetList.Add(presetindex, name);
                    }
                }
            }
        }
        
        /// <summary>
        /// bResult is the timed-out flag of the registered wait. It is true only when 25 s passed
        /// without the request completing, and then the stored callback gets "Timeout NotConnect".
        /// When it is false the reply arrived, and the response handler does the reporting.
        /// </summary>
        private void Timeout(object obj, bool bResult)
        {
            if (bResult)
            {
                //Timeout Callback
                if (_callback != null)
                    _callback(_device, "Timeout NotConnect", null);
                else
                    return;
            }
        }

    }
}
