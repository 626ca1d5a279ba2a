/*
 * Reads and writes a device channel's audio output settings (enable flag and gain) and reads the
 * allowed gain range, using SUNAPI media requests. Each public method stores the device, the
 * callback and, for the set call, the requested data in shared fields. A private starter then
 * sends an asynchronous request with a 25-second wait that calls Timeout. Response handlers follow
 * 301/302 redirects by sending a new request, parse the body, and pass "Success", "Fail", a device
 * state string or "Timeout NotConnect" to the stored callback. The get call writes Enable and Gain
 * per channel into device.Channel, and the attribute call writes AudioOutGainMin and
 * AudioOutGainMax.
 */
using IP_Installer.Common;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;

namespace IP_Installer.Device.IDeviceFunction
{
    using IP_Installer.Common;
    internal class SunapiMediaAudioOutput : IMediaAudioOutput
    {
        /// <summary>
        /// Shared with the response handlers and Timeout. Each entry call replaces these fields, so
        /// handlers report for the most recently stored device and callback.
        /// </summary>
        private RemoteDevice _device = null;
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback = null;
        /// <summary>
        /// Filled only by the set call; the private SetMediaAudioOutput reads it to build the query
        /// string.
        /// </summary>
        private AudioOutputData _audioOutputData = null;

        /// <summary>
        /// The return value only says whether sending started. The device's answer comes later
        /// through the callback as "Success", "Fail" or a state string.
        /// </summary>
        public FunctionErrorCode SetMediaAudioOutput(RemoteDevice device, AudioOutputData audioOutputData, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            _audioOutputData = audioOutputData;
            return SetMediaAudioOutput(device);
        }

        /// <summary>
        /// Media Audio Output Set
        /// </summary>
        /// <param name="device"></param>
        /// <returns>FunctionErrorCode</returns>
        private FunctionErrorCode SetMediaAudioOutput(RemoteDevice device)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;
            string strParameters = "";

            // For Channel 1, Enable true and Gain 5 the result is "&Channel=1&Enable=True&Gain=5".
            // With Enable false it is "&Channel=1&Enable=False".
            strParameters = strParameters + "&Channel=" + _audioOutputData.Channel.ToString();

            // bool.ToString returns "True" or "False", so this test always passes and Enable is
            // always sent.
            if (!String.IsNullOrEmpty(_audioOutputData.Enable.ToString()))
            {
                strParameters = strParameters + "&Enable=" + ((_audioOutputData.Enable) ? "True" : "False");
            }

            // Gain is added only when output is enabled and the gain is positive, so a gain of 0
            // or less is never sent.
            if (_audioOutputData.Enable && _audioOutputData.Gain > 0)
            {
                strParameters = strParameters + "&Gain=" + _audioOutputData.Gain.ToString();
            }
            SunapiWebRequest w = new SunapiWebRequest(device, @"/stw-cgi/media.cgi?msubmenu=audiooutput&action=set" + strParameters, false);
            try
            {
                // executeOnlyOnce is true, so Timeout runs once. Its flag is true only if 25000 ms
                // pass before the response handle is signalled.
                ThreadPool.RegisterWaitForSingleObject(w.BeginGetResponse(new AsyncCallback(ResponseSetMediaAudioOutput)).AsyncWaitHandle,
                new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                // Only a WebException while starting the request maps to LoginFail. No wait is
                // registered then, so the callback is never called.
                result = FunctionErrorCode.LoginFail;
                return result;
            }

            return result;
        }

        /// <summary>
        /// Media Audio Output Set Response
        /// </summary>
        /// <param name="result">result</param>
        public void ResponseSetMediaAudioOutput(IAsyncResult result)
        {
            string strResult = "";
            try
            {
                HttpWebRequest request = result.AsyncState as HttpWebRequest;
                HttpWebResponse httpWebResponse = request.EndGetResponse(result) as HttpWebResponse;

                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string redirectString = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    // An empty Location ends the handler without calling the callback. The
                    // original wait has already completed, so Timeout reports nothing either.
                    if (redirectString.Equals(""))
                    {
                        return;
                    }

                    SunapiWebRequest w = new SunapiWebRequest(_device, redirectString, true);
                    ThreadPool.RegisterWaitForSingleObject(w.BeginGetResponse(new AsyncCallback(ResponseSetMediaAudioOutput)).AsyncWaitHandle,
                    new WaitOrTimerCallback(Timeout), null, 25000, true);

                    return;

                }

                // The reader's return code is ignored here; strResult alone carries the outcome to
                // the callback.
                ReadSetMediaAudioOutput(httpWebResponse, out strResult);
                httpWebResponse.Close();
            }
            catch (WebException ex)
            {
                // A WebException, which EndGetResponse also raises for error HTTP statuses, is
                // turned into a state string by StateCheck.
                strResult = _device.StateCheck(ex.Status);
                _callback(_device, strResult, null);
                return;
            }

            _callback(_device, strResult, null);
        }

        private FunctionErrorCode ReadSetMediaAudioOutput(HttpWebResponse httpWebResponse, out string strResult)
        {
            try
            {
                strResult = "";
                var streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                string strData = streamReader.ReadToEnd();
                // Only the first two characters decide: a body starting "OK" is Success and
                // anything else is Fail. A body shorter than two characters makes Substring throw,
                // and the catch turns that into Fail too.
                if (strData.Substring(0, 2).Equals("OK"))
                {
                    strResult = "Success";
                }
                else
                {
                    strResult = "Fail";
                }
            }
            catch (Exception)
            {
                strResult = "Fail";
                return FunctionErrorCode.Fail;
            }

            return FunctionErrorCode.Success;
        }

        /// <summary>
        /// On success the callback gets "Success" and the values are stored in device.Channel. The
        /// callback's string itself does not carry the settings.
        /// </summary>
        public FunctionErrorCode GetMediaAudioOutput(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            // The return value of the private request method is passed back to the caller.
            return GetMediaAudioOutput(device);
        }

        /// <summary>
        /// Media Audio Output Get
        /// </summary>
        /// <param name="device"></param>
        /// <returns>FunctionErrorCode</returns>
        private FunctionErrorCode GetMediaAudioOutput(RemoteDevice device)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;

            SunapiWebRequest w = new SunapiWebRequest(device, @"/stw-cgi/media.cgi?msubmenu=audiooutput&action=view", false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(w.BeginGetResponse(new AsyncCallback(ResponseGetMediaAudioOutput)).AsyncWaitHandle,
                new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }

            return result;
        }

        /// <summary>
        /// Media Audio Output Get Response
        /// </summary>
        /// <param name="result">result</param>
        public void ResponseGetMediaAudioOutput(IAsyncResult result)
        {
            FunctionErrorCode functionResult = FunctionErrorCode.Success;
            string strResult = "";
            try
            {
                HttpWebRequest request = result.AsyncState as HttpWebRequest;
                HttpWebResponse httpWebResponse = request.EndGetResponse(result) as HttpWebResponse;

                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string redirectString = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    if (redirectString.Equals(""))
                    {
                        return;
                    }

                    SunapiWebRequest w = new SunapiWebRequest(_device, redirectString, true);
                    ThreadPool.RegisterWaitForSingleObject(w.BeginGetResponse(new AsyncCallback(ResponseGetMediaAudioOutput)).AsyncWaitHandle,
                    new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;

                }

                // The string the reader sets is discarded; the callback's "Success" or "Fail" is
                // derived from its return code below.
                functionResult = ReadMediaMediaAudioOutput(httpWebResponse, out strResult);
                httpWebResponse.Close();

            }
            catch (WebException ex)
            {
                strResult = _device.StateCheck(ex.Status);
                _callback(_device, strResult, null);
                return;
            }

            if (functionResult.Equals(FunctionErrorCode.Success))
            {
                strResult = "Success";
            }
            else
            {
                strResult = "Fail";
            }

            _callback(_device, strResult, null);
        }

        private FunctionErrorCode ReadMediaMediaAudioOutput(HttpWebResponse httpWebResponse, out string strResult)
        {
            try
            {
                strResult = "";
                var streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                // Lines are CRLF-separated, and only those shaped like Channel.<n>.<key>=<value>
                // are used. For example, "Channel.0.Gain=7" sets channel 0's gain to 7.
                string[] lines = Regex.Split(streamReader.ReadToEnd(), "\r\n");
                var regex = new Regex(@"Channel[.](?<channel>\w+)[.](?<name>.+)[=](?<result>.+)");
                foreach (string line in lines)
                {
                    Match match = regex.Match(line);
                    if (match.Success)
                    {
                        // A non-numeric channel, an index outside device.Channel, or an unparsable
                        // value throws and ends parsing with Fail. Settings already applied from
                        // earlier lines stay on the device.
                        var channel = int.Parse(match.Groups["channel"].Value);
                        string key = match.Groups["name"].Value;
                        string value = match.Groups["result"].Value;
                        switch (key)
                        {
                            case "Enable":
                                _device.Channel[channel].AudioSetup.AudioOutput.Enable = bool.Parse(value);
                                break;
                            case "Gain":
                                _device.Channel[channel].AudioSetup.AudioOutput.Gain = int.Parse(value);
                                break;
                            // Keys other than Enable and Gain are matched but ignored.
                            default:
                                break;
                        }
                        
                    }
                }
            }
            catch (Exception)
            {
                strResult = "Fail";
                return FunctionErrorCode.Fail;
            }

            return FunctionErrorCode.Success;
        }

        /// <summary>
        /// The range arrives in the device's AudioOutGainMin and AudioOutGainMax. The callback gets
        /// "Success", or "Fail" when the XML could not be read.
        /// </summary>
        public FunctionErrorCode GetAttributeAudioOut(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            return GetAttributeAudioOut(device);
        }

        /// <summary>
        /// Attributes Audio Out Get
        /// </summary>
        /// <param name="device"></param>
        /// <returns>result</returns>
        private FunctionErrorCode GetAttributeAudioOut(RemoteDevice device)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;

            SunapiWebRequest w = new SunapiWebRequest(device, @"/stw-cgi/attributes.cgi/media/audiooutput", false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(w.BeginGetResponse(new AsyncCallback(ResponseAttributeAudioOut)).AsyncWaitHandle,
                new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }

            return result;
        }

        public void ResponseAttributeAudioOut(IAsyncResult result)
        {
            FunctionErrorCode functionResult = FunctionErrorCode.Success;
            string strResult = "";
            try
            {
                HttpWebRequest request = result.AsyncState as HttpWebRequest;
                HttpWebResponse httpWebResponse = request.EndGetResponse(result) as HttpWebResponse;

                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string redirectString = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    if (redirectString.Equals(""))
                    {
                        return;
                    }

                    SunapiWebRequest w = new SunapiWebRequest(_device, redirectString, true);
                    ThreadPool.RegisterWaitForSingleObject(w.BeginGetResponse(new AsyncCallback(ResponseAttributeAudioOut)).AsyncWaitHandle,
                    new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }

                functionResult = ReadDataAttributeAudioOut(httpWebResponse);
                httpWebResponse.Close();

            }
            catch (WebException ex)
            {
                strResult = _device.StateCheck(ex.Status);
                _callback(_device, strResult, null);
                return;
            }

            if (functionResult.Equals(FunctionErrorCode.Success))
            {
                strResult = "Success";
            }
            else
            {
                strResult = "Fail";
            }

            _callback(_device, strResult, null);
        }

        private FunctionErrorCode ReadDataAttributeAudioOut(HttpWebResponse httpWebResponse)
        {
            try
            {
                // The LINQ query below is deferred, so errors while walking it are raised inside
                // the foreach and still caught here. One example is a parameter element with no
                // attributes, where FirstAttribute is null.
                var xml = XDocument.Load(httpWebResponse.GetResponseStream());
                // Descendants uses a name without a namespace, so it matches only parameter
                // elements outside any XML namespace. If nothing matches, the range is left
                // unchanged and Success is still returned.
                var res = from e1 in xml.Descendants("parameter")
                          select new
                          {
                              name = e1.FirstAttribute.Value,
                              item = from e2 in e1.Elements()
                                     select new
                                     {
                                         tag = e2.Name.LocalName,
                                         numeric = from e3 in e2.Descendants("int")
                                                   from a in e3.Attributes()
                                                   select new
                                                   {
                                                       a.Name.LocalName,
                                                       a.Value
                                                   }
                                     }
                          };

                foreach (var xElem in res)
                {
                    // Only the parameter whose first attribute is "Gain" is used. The min and max
                    // attributes of its int elements become the range, so <int min="1" max="10"/>
                    // gives 1 and 10. Non-numeric text makes Convert.ToInt32 throw, which returns
                    // Fail.
                    if (xElem.name.Equals("Gain"))
                    {
                        foreach (var param in xElem.item)
                        {
                            foreach (var numeric in param.numeric)
                            {
                                if (numeric.LocalName.Equals("min"))
                                {
                                    _device.AudioOutGainMin = Convert.ToInt32(numeric.Value);
                                }
                                else if (numeric.LocalName.Equals("max"))
                                {
                                    _device.AudioOutGainMax = Convert.ToInt32(numeric.Value);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                return FunctionErrorCode.Fail;
            }

            return FunctionErrorCode.Success;
        }
      #region Abstraction
        /// <summary>
        /// The wait callback for every request here. A true flag means the 25-second wait elapsed;
        /// a signalled handle means normal completion and reports nothing.
        /// </summary>
        private void Timeout(Object obj, bool bResult)
        {
            if (bResult)
            {
                _callback(_device, "Timeout NotConnect", null);
            }
        }
        #endregion
    }
}
