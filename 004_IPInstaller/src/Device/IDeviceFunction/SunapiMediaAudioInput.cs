/*
 * Reads, changes and fetches attribute data for a remote device's audio input over HTTP. Each
 * public method stores the device and callback in fields, and a private overload starts the
 * request with a 25-second wait registered on Timeout. A matching Response handler re-sends to the
 * Location on 301 or 302 with itself as the handler, then parses the reply and calls back. The
 * view path writes parsed values into _device.Channel[n].AudioSetup.AudioInput. The set path
 * builds its query from an AudioInputData. The attribute path first empties the device's source,
 * codec and bitrate collections and then loads the reply as XML.
 */
using IP_Installer.Common;
using IP_Installer.CommonEnum;
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows;
using System.Xml.Linq;
using System.Threading;
using System.IO;

namespace IP_Installer.Device.IDeviceFunction
{
    class SunapiMediaAudioInput : IMediaAudioInput
    {
        /// <summary>
        /// These fields are replaced on every public call and read by the response and timeout
        /// handlers on thread-pool threads, so one instance follows only its latest request.
        /// </summary>
        private RemoteDevice _device;
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback;
        /// <summary>
        /// Set only by the set path; the private SetMediaAudioInput builds its query from it.
        /// </summary>
        private AudioInputData _audioInputData;

        public FunctionErrorCode SetMediaAudioInput(RemoteDevice device, AudioInputData audioInputData, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            _audioInputData = audioInputData;

            return SetMediaAudioInput(device);
        }

        private FunctionErrorCode SetMediaAudioInput(RemoteDevice device)
        {
            FunctionErrorCode retVal = FunctionErrorCode.Success;
            string param = "";

            // Channel and Source are sent together, and only when Source is non-empty.
            // PowerOnExternalMIC is added only when Source equals "ExternalMIC" exactly, case
            // included.
            if (!string.IsNullOrEmpty(_audioInputData.Source))
            {
                param += "&Channel=" + _audioInputData.Channel.ToString();
                param += "&Source=" + _audioInputData.Source;
                if (_audioInputData.Source.Equals("ExternalMIC"))
                {
                    param += "&PowerOnExternalMIC=" + (_audioInputData.ExtMicPower == true ? "True" : "False");
                }
            }
            if (!string.IsNullOrEmpty(_audioInputData.Codec))
            {
                param += "&EncodingType=" + _audioInputData.Codec;
            }
            if (!string.IsNullOrEmpty(_audioInputData.Bitrate.ToString()))
            {
                param += "&Bitrate=" + _audioInputData.Bitrate.ToString();
            }
            if (!string.IsNullOrEmpty(_audioInputData.Gain.ToString()))
            {
                param += "&Gain=" + _audioInputData.Gain.ToString();
            }

            // Every parameter starts with '&', so the string joins straight onto action=set. For
            // example, Source ExternalMIC on channel 0 with ExtMicPower true, Codec C, Bitrate 64
            // and Gain 5 gives
            // &Channel=0&Source=ExternalMIC&PowerOnExternalMIC=True&EncodingType=C&Bitrate=64&Gain=5.
            SunapiWebRequest request = new SunapiWebRequest(device, "/stw-cgi/media.cgi?msubmenu=audioinput&action=set" + param, false);
            try
            {
                // The wait is 25000 ms (25 s). No state is passed, so on expiry Timeout reports
                // but does not abort the request.
                ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseSetMediaAudioInput)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                retVal = FunctionErrorCode.LoginFail;
                return retVal;
            }
            return retVal;
        }

        /// <summary>
        /// Follows redirects back to itself and otherwise passes on the text from
        /// ReadSetMediaAudioInput. Only that string reaches the callback; the returned error code
        /// is not used.
        /// </summary>
        public void ResponseSetMediaAudioInput(IAsyncResult result)
        {
            string strResult = "";
            try
            {
                HttpWebResponse httpWebResponse = (HttpWebResponse)(result.AsyncState as HttpWebRequest).EndGetResponse(result);
                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string url = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    // An empty location ends the exchange with no callback; the same holds in each
                    // handler below.
                    if (url.Equals(""))
                    {
                        return;
                    }

                    SunapiWebRequest request = new SunapiWebRequest(_device, url, true);
                    ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseSetMediaAudioInput)).AsyncWaitHandle, Timeout, null, 25000, true);
                    return;
                }
                else
                {
                    FunctionErrorCode functionErrorCodeRet = ReadSetMediaAudioInput(httpWebResponse, out strResult);
                    httpWebResponse.Close();
                }
            }
            catch (WebException e)
            {
                // Network failures map to "Timeout" when the status says so and to "Fail"
                // otherwise, without consulting the device state as the other handlers do.
                if (e.Status == WebExceptionStatus.Timeout)
                {
                    _callback(_device, "Timeout", null);
                }
                else
                {
                    _callback(_device, "Fail", null);
                }
                return;
            }

            _callback(_device, strResult, null);
        }

        /// <summary>
        /// Success means only that the body starts with the two characters OK. "OK\r\n" gives
        /// "Success" and "NG" gives "Fail". A body shorter than two characters makes Substring
        /// throw, which the catch turns into "Fail".
        /// </summary>
        private FunctionErrorCode ReadSetMediaAudioInput(HttpWebResponse httpWebResponse, out string strResult)
        {
            try
            {
                System.IO.StreamReader sr = new System.IO.StreamReader(httpWebResponse.GetResponseStream());
                strResult = "";

                string msg = sr.ReadToEnd();
                string resultOk = msg.Substring(0, 2);

                if (resultOk.Equals("OK"))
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
        /// Returns once the request is started, with LoginFail meaning a WebException while
        /// starting it. The outcome arrives through the callback.
        /// </summary>
        public FunctionErrorCode GetAttributeAudioIn(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;

            // The device's collections are replaced with empty ones before the request is sent, so
            // nothing from an earlier query remains.
            _device.SourceDictionary = new Dictionary<string, string>();
            _device.CodecList = new List<string>();
            _device.BitrateDictionary = new Dictionary<string, string>();

            return GetAttributeAudioIn(device);
        }

        private FunctionErrorCode GetAttributeAudioIn(RemoteDevice device)
        {
            FunctionErrorCode retVal = FunctionErrorCode.Success;
            SunapiWebRequest request = new SunapiWebRequest(device, "/stw-cgi/attributes.cgi/media/audioinput", false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseAttributeAudioIn)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                retVal = FunctionErrorCode.LoginFail;
                return retVal;
            }
            return retVal;
        }

        /// <summary>
        /// A network failure passes the device's StateChange text to the callback. Otherwise the
        /// callback gets "Success" or "Fail", depending on whether ReadDataAttributeAudioIn could
        /// load the body.
        /// </summary>
        public void ResponseAttributeAudioIn(IAsyncResult result)
        {
            FunctionErrorCode functionErrorCodeRet = FunctionErrorCode.Success;
            string strResult = "";

            try
            {
                HttpWebResponse httpWebResponse = (HttpWebResponse)(result.AsyncState as HttpWebRequest).EndGetResponse(result);
                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string url = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    if (url.Equals(""))
                    {
                        return;
                    }

                    SunapiWebRequest request = new SunapiWebRequest(_device, url, true);
                    ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseAttributeAudioIn)).AsyncWaitHandle, Timeout, null, 25000, true);
                    return;
                }
                else
                {
                    functionErrorCodeRet = ReadDataAttributeAudioIn(httpWebResponse);
                    httpWebResponse.Close();
                }
            }
            catch (WebException e)
            {
                strResult = _device.StateChange(e.Status, "");
                _callback(_device, strResult, null);
                return;
            }

            if (functionErrorCodeRet.Equals(FunctionErrorCode.Success))
            {
                strResult = "Success";
            }
            else
            {
                strResult = "Fail";
            }

            _callback(_device, strResult, null);
        }

        private FunctionErrorCode ReadDataAttributeAudioIn(HttpWebResponse httpWebResponse)
        {
            // Returns Fail only when the body cannot be loaded as XML.
            try
            {
                XDocument getSearch = XDocument.Load(httpWebResponse.GetResponseStream());

                foreach (XElement element in getSearch.Descendants("parameter"))
                {
                }
            }
            catch (Exception)
            {
                return FunctionErrorCode.Fail;
            }

            return FunctionErrorCode.Success;
        }


        /// <summary>
        /// The settings read here are written into _device by ReadDataAudioIn rather than passed to
        /// the callback.
        /// </summary>
        public FunctionErrorCode GetMediaAudioInput(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;

            return GetMediaAudioInput(device);
        }

        private FunctionErrorCode GetMediaAudioInput(RemoteDevice device)
        {
            FunctionErrorCode retVal = FunctionErrorCode.Success;
            SunapiWebRequest request = new SunapiWebRequest(device, "/stw-cgi/media.cgi?msubmenu=audioinput&action=view", false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseGetMediaAudioInput)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                retVal = FunctionErrorCode.LoginFail;
                return retVal;
            }
            return retVal;
        }

        /// <summary>
        /// Private, unlike the other handlers. A null AsyncState skips reading but still calls
        /// back. After any completed read the callback gets an empty string, so a parse failure in
        /// ReadDataAudioIn is not reported. Network failures pass the text from StateCheck instead.
        /// </summary>
        private void ResponseGetMediaAudioInput(IAsyncResult result)
        {
            string strResult = "";
            try
            {
                if (result.AsyncState != null)
                {
                    HttpWebResponse httpWebResponse = (HttpWebResponse)(result.AsyncState as HttpWebRequest).EndGetResponse(result);
                    if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                    {
                        string url = DataDefine.GetRedirectLocation(httpWebResponse);
                        httpWebResponse.Close();
                        if (url.Equals(""))
                        {
                            return;
                        }

                        SunapiWebRequest request = new SunapiWebRequest(_device, url, true);
                        ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseGetMediaAudioInput)).AsyncWaitHandle, Timeout, null, 25000, true);
                        return;
                    }
                    else
                    {
                        ReadDataAudioIn(httpWebResponse);
                        httpWebResponse.Close();
                    }
                }
            }
            catch (WebException e)
            {
                strResult = _device.StateCheck(e.Status);
                _callback(_device, strResult, null);
                return;
            }

            _callback(_device, strResult, null);
        }

        /// <summary>
        /// Reads the body, splits it on CRLF and matches lines of the form
        /// Channel.&lt;n&gt;.&lt;name&gt;=&lt;value&gt;. Each known name is written into that
        /// channel's AudioSetup.AudioInput on _device.
        /// </summary>
        private FunctionErrorCode ReadDataAudioIn(HttpWebResponse httpWebResponse)
        {
            try
            {
                string strResponse;

                System.IO.StreamReader sr = new System.IO.StreamReader(httpWebResponse.GetResponseStream());
                strResponse = sr.ReadToEnd();

                //Split By \r\n
                string[] lines = Regex.Split(strResponse, "\r\n");

                //parsing           
                Regex LineRegex = new Regex(@"Channel[.](?<channel>\w+)[.](?<name>.+)[=](?<result>.+)");

                foreach (string line in lines)
                {
                    Match match = LineRegex.Match(line);
                    // Lines that do not match, such as blank ones, are ignored, and so are names
                    // not listed below.
                    if (match.Success)
                    {
                        // A non-numeric channel or value, or a boolean other than True or False in
                        // any letter case, throws. The catch then returns Fail, but lines already
                        // applied stay on the device.
                        int channel = Int32.Parse(match.Groups["channel"].Value);
                        string name = match.Groups["name"].Value;
                        string result = match.Groups["result"].Value;

                        switch (name)
                        {
                            case "SampleRate":
                                _device.Channel[channel].AudioSetup.AudioInput.SampleRate = int.Parse(result);
                                break;
                            case "Mode":
                                _device.Channel[channel].AudioSetup.AudioInput.Mode = result;
                                break;
                            case "Source":
                                _device.Channel[channel].AudioSetup.AudioInput.Source = (result);
                                break;
                            case "PowerOnExternalMIC":
                                _device.Channel[channel].AudioSetup.AudioInput.PowerOnExternalMIC = (Boolean.Parse(result));
                                break;
                            case "EncodingType":
                                _device.Channel[channel].AudioSetup.AudioInput.EncodingType = (result);
                                break;
                            case "Bitrate":
                                _device.Channel[channel].AudioSetup.AudioInput.Bitrate = (Int32.Parse(result));
                                break;
                            case "Gain":
                                _device.Channel[channel].AudioSetup.AudioInput.Gain = (Int32.Parse(result));
                                break;
                            case "NoiseReduction":
                                _device.Channel[channel].AudioSetup.AudioInput.NoiseReduction = (Boolean.Parse(result));
                                break;
                            case "NoiseReductionSensitivity":
                                _device.Channel[channel].AudioSetup.AudioInput.NoiseReductionSensitivity = (Int32.Parse(result));
                                break;
                            default:
                                break;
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

        /// <summary>
        /// Reports "Timeout NotConnect" only when the 25-second wait expired. A completed response
        /// leaves bResult false and does nothing here.
        /// </summary>
        private void Timeout(object obj, bool bResult)
        {
            if (bResult)
            {
                _callback(_device, "Timeout NotConnect", null);
            }
        }



    }
}
