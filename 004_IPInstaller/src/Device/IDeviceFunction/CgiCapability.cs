/*
 * Fetches a camera's video capabilities over HTTP and hands them to a caller-supplied callback as
 * a Capability object. GetCapability stores the device and callback in fields, then
 * GetRequestCapability sends one of two requests. SUNAPI devices get an XML attributes query
 * handled by ResponseGetRequestAttribute; other devices get a plain-text capability page handled
 * by ResponseGetRequestCapabilty. Each handler follows 301/302 redirects by re-issuing the request
 * to itself, parses the body, reorders the encoding list with RearrangeVideoEncoding, and passes
 * the device state string with the result. Every request also arms a 25-second thread-pool wait
 * whose Timeout handler reports "Timeout NotConnect" if the response has not completed.
 */
using IP_Installer.Common;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace IP_Installer.Device.IDeviceFunction
{
    class CgiCapability : ICapability
    {
        /// <summary>
        /// Device and callback for the pending request. The asynchronous handlers and Timeout read
        /// these fields when they run, so a new GetCapability call on the same instance replaces
        /// the target of any response still in flight.
        /// </summary>
        RemoteDevice _device;
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback;
        /// <summary>
        /// Only starts the request and always returns Success, even when GetRequestCapability
        /// returns LoginFail. The capability or the failure reaches the caller through the
        /// callback.
        /// </summary>
        public FunctionErrorCode GetCapability(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            GetRequestCapability(device);
            return FunctionErrorCode.Success;
        }

        FunctionErrorCode GetRequestCapability(RemoteDevice device)
        {
            string cgi;
            FunctionErrorCode error = FunctionErrorCode.Success;

            // SUNAPI devices describe their video profile options as XML attributes, while the
            // other endpoint returns Key:Value text lines. The handler chosen below must match
            // this URL, since each handler parses only its own format.
            if (device.SupportSunapi)
            {
                cgi = "/stw-cgi/attributes.cgi/media/videoprofile";
            }
            else
            {
                cgi = "/cgi-bin/about.cgi?msubmenu=capability&action=view";
            }
            SunapiWebRequest req = new SunapiWebRequest(device, cgi, false);
            try
            {
                IAsyncResult result;
                if (device.SupportSunapi)
                {
                    result = req.BeginGetResponse(new AsyncCallback(ResponseGetRequestAttribute));
                }
                else
                {
                    result = req.BeginGetResponse(new AsyncCallback(ResponseGetRequestCapabilty));
                }
                // Waits on the request's completion handle for at most 25000 ms, once only. If the
                // handle is not signalled in time, Timeout receives true and reports a timeout
                // through the callback; otherwise it receives false and does nothing.
                ThreadPool.RegisterWaitForSingleObject(result.AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException e)
            {
                error = FunctionErrorCode.LoginFail;
                return error;
            }
            return error;
        }
        #region Response Get Capability
        /// <summary>
        /// Completion handler for the non-SUNAPI text endpoint. A WebException from EndGetResponse,
        /// which HttpWebRequest also raises for HTTP error statuses, sends the mapped state and a
        /// null capability. Otherwise the Success state is sent with whatever the parser produced.
        /// </summary>
        public void ResponseGetRequestCapabilty(IAsyncResult result)
        {
            string sCallbackResult = "";
            Capability cap = null;
            try
            {
                HttpWebResponse myHttpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                // A redirect is followed by a new request to the Location header, with this same
                // handler and a fresh 25-second timeout, so chains of redirects are followed one
                // hop at a time. If no location can be read, the method returns without calling
                // the callback. The completed handle also keeps Timeout from firing, so the caller
                // gets no result.
                if ((HttpStatusCode.MovedPermanently == myHttpWebResponse.StatusCode) || (HttpStatusCode.Found == myHttpWebResponse.StatusCode))
                {
                    string location = DataDefine.GetRedirectLocation(myHttpWebResponse);
                    myHttpWebResponse.Close();
                    if (location.Equals(""))
                        return;

                    SunapiWebRequest req = new SunapiWebRequest(_device, location, true);
                    ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(new AsyncCallback(this.ResponseGetRequestCapabilty)).AsyncWaitHandle, new WaitOrTimerCallback(this.Timeout), null, 25000, true);
                    return;
                }
                // The parser's error code is ignored. On a parse exception cap stays null, but the
                // state sent below is still the Success one.
                ReadCapabilityAsync(myHttpWebResponse, out cap);
                myHttpWebResponse.Close();
            }
            catch (WebException e)
            {
                sCallbackResult = _device.StateCheck(e.Status);
                _callback(_device, sCallbackResult, null);
                return;
            }
            sCallbackResult = _device.StateCheck(WebExceptionStatus.Success);
            _callback(_device, sCallbackResult, cap);
        }

        /// <summary>
        /// Reads the whole body, splits it on CRLF and maps each known key to a Capability field.
        /// The value is the text after the key's length, so each key is expected at the very start
        /// of its line: "Video.Framerate:1,2,3" gives "1,2,3". Any exception, including one from
        /// RearrangeVideoEncoding, yields a null result and Fail.
        /// </summary>
        FunctionErrorCode ReadCapabilityAsync(HttpWebResponse httpWebResponse, out Capability localDeviceSpec)
        {
            try
            {
                StreamReader reader = new StreamReader(httpWebResponse.GetResponseStream());
                string source = reader.ReadToEnd();
                string[] spec = Regex.Split(source, "\r\n");

                localDeviceSpec = new Capability();
                // Keys are tested with Contains in this order, so each line sets at most one
                // field. Longer keys such as Video.Resolution.Index: are still reached, because
                // they have a dot where the shorter key has its colon. Scalar fields keep the last
                // matching line, while the two TargetBitrate keys append every occurrence to
                // lists.
                foreach (string line in spec)
                {
                    //Common
                    if (line.Contains("ModelName:"))
                    {
                        localDeviceSpec.StrModelName = line.Substring("ModelName:".Length);
                    }
                    else if (line.Contains("Video.Resolution:"))
                    {
                        localDeviceSpec.StrVideoResolution = line.Substring("Video.Resolution:".Length);
                    }
                    else if (line.Contains("Video.Resolution.Index:"))
                    {
                        localDeviceSpec.StrVideoResolutionIndex = line.Substring("Video.Resolution.Index:".Length);
                    }
                    else if (line.Contains("Video.Resolution.2Mega:"))
                    {
                        localDeviceSpec.StrVideoResolution2Mega = line.Substring("Video.Resolution.2Mega:".Length);
                    }
                    else if (line.Contains("Video.Resolution.2Mega.Index:"))
                    {
                        localDeviceSpec.StrVideoResolution2MegaIndex = line.Substring("Video.Resolution.2Mega.Index:".Length);
                    }
                    else if (line.Contains("Video.Resolution.3Mega:"))
                    {
                        localDeviceSpec.StrVideoResolution3Mega = line.Substring("Video.Resolution.3Mega:".Length);
                    }
                    else if (line.Contains("Video.Resolution.3Mega.Index:"))
                    {
                        localDeviceSpec.StrVideoResolution3MegaIndex = line.Substring("Video.Resolution.3Mega.Index:".Length);
                    }
                    else if (line.Contains("Video.Resolution.5Mega:"))
                    {
                        localDeviceSpec.StrVideoResolution5Mega = line.Substring("Video.Resolution.5Mega:".Length);
                    }
                    else if (line.Contains("Video.Resolution.5Mega.Index:"))
                    {
                        localDeviceSpec.StrVideoResolution5MegaIndex = line.Substring("Video.Resolution.5Mega.Index:".Length);
                    }
                    else if (line.Contains("Video.TargetBitrate:"))
                    {
                        localDeviceSpec.StrVideoTargetBitrate.Add(line.Substring("Video.TargetBitrate:".Length));
                    }
                    else if (line.Contains("Video.TargetBitrate.RecordProfile:"))
                    {
                        localDeviceSpec.StrVideoTargetBitrateRecordProfile.Add(line.Substring("Video.TargetBitrate.RecordProfile:".Length));
                    }
                    else if (line.Contains("Video.VBR.MaximumBitrate.MJPEG:"))
                    {
                        localDeviceSpec.StrVideoVbrMaximumBitrateMjpeg = line.Substring("Video.VBR.MaximumBitrate.MJPEG:".Length);
                    }
                    else if (line.Contains("Video.VBR.MaximumBitrate.MJPEG.RecordProfile:"))
                    {
                        localDeviceSpec.StrVideoVbrMaximumBitrateMjpegRecordProfile = line.Substring("Video.VBR.MaximumBitrate.MJPEG.RecordProfile:".Length);
                    }
                    else if (line.Contains("Video.VBR.MaximumBitrate.H264:"))
                    {
                        localDeviceSpec.StrVideoVbrMaximumBitrateH264 = line.Substring("Video.VBR.MaximumBitrate.H264:".Length);
                    }
                    else if (line.Contains("Video.VBR.MaximumBitrate.H264.RecordProfile:"))
                    {
                        localDeviceSpec.StrVideoVbrMaximumBitrateH264RecordProfile = line.Substring("Video.VBR.MaximumBitrate.H264.RecordProfile:".Length);
                    }
                    else if (line.Contains("Video.VBR.MaximumBitrate.H265:"))
                    {
                        localDeviceSpec.StrVideoVbrMaximumBitrateH265 = line.Substring("Video.VBR.MaximumBitrate.H265:".Length);
                    }
                    else if (line.Contains("Video.VBR.MaximumBitrate.H265.RecordProfile:"))
                    {
                        localDeviceSpec.StrVideoVbrMaximumBitrateH265RecordProfile = line.Substring("Video.VBR.MaximumBitrate.H265.RecordProfile:".Length);
                    }
                    else if (line.Contains("Video.VBR.MaximumBitrate.MPEG4:"))
                    {
                        localDeviceSpec.StrVideoVbrMaximumBitrateMpeg4 = line.Substring("Video.VBR.MaximumBitrate.MPEG4:".Length);
                    }
                    else if (line.Contains("Video.VBR.MaximumBitrate.MPEG4.RecordProfile:"))
                    {
                        localDeviceSpec.StrVideoVbrMaximumBitrateMpeg4RecordProfile = line.Substring("Video.VBR.MaximumBitrate.MPEG4.RecordProfile:".Length);
                    }
                    else if (line.Contains("Video.Compression:"))
                    {
                        localDeviceSpec.StrVideoCompression = line.Substring("Video.Compression:".Length);
                    }
                    else if (line.Contains("Video.Framerate:"))
                    {
                        localDeviceSpec.StrVideoFramerate = line.Substring("Video.Framerate:".Length);
                    }
                    else if (line.Contains("Video.Framerate.EventProfile:"))
                    {
                        localDeviceSpec.StrVideoFramerateEventProfile = line.Substring("Video.Framerate.EventProfile:".Length);
                    }
                    else if (line.Contains("Video.Framerate.MJPEG.2Mega:"))
                    {
                        localDeviceSpec.StrVideoFramerateMjpeg2Mega = line.Substring("Video.Framerate.MJPEG.2Mega:".Length);
                    }
                    else if (line.Contains("Video.Framerate.MJPEG.3Mega:"))
                    {
                        localDeviceSpec.StrVideoFramerateMjpeg3Mega = line.Substring("Video.Framerate.MJPEG.3Mega:".Length);
                    }
                    else if (line.Contains("Video.Framerate.MJPEG.5Mega:"))
                    {
                        localDeviceSpec.StrVideoFramerateMjpeg5Mega = line.Substring("Video.Framerate.MJPEG.5Mega:".Length);
                    }
                    else if (line.Contains("Video.Framerate.H264.2Mega:"))
                    {
                        localDeviceSpec.StrVideoFramerateH2642Mega = line.Substring("Video.Framerate.H264.2Mega:".Length);
                    }
                    else if (line.Contains("Video.Framerate.H264.3Mega:"))
                    {
                        localDeviceSpec.StrVideoFramerateH2643Mega = line.Substring("Video.Framerate.H264.3Mega:".Length);
                    }
                    else if (line.Contains("Video.Framerate.H264.5Mega:"))
                    {
                        localDeviceSpec.StrVideoFramerateH2645Mega = line.Substring("Video.Framerate.H264.5Mega:".Length);
                    }
                    else if (line.Contains("Video.Framerate.H265.2Mega:"))
                    {
                        localDeviceSpec.StrVideoFramerateH2652Mega = line.Substring("Video.Framerate.H265.2Mega:".Length);
                    }
                    else if (line.Contains("Video.Framerate.H265.3Mega:"))
                    {
                        localDeviceSpec.StrVideoFramerateH2653Mega = line.Substring("Video.Framerate.H265.3Mega:".Length);
                    }
                    else if (line.Contains("Video.Framerate.H265.5Mega:"))
                    {
                        localDeviceSpec.StrVideoFramerateH2655Mega = line.Substring("Video.Framerate.H265.5Mega:".Length);
                    }
                    else if (line.Contains("Video.Framerate.MPEG4:"))
                    {
                        localDeviceSpec.StrVideoFramerateMpeg4 = line.Substring("Video.Framerate.MPEG4:".Length);
                    }
                    else if (line.Contains("Video.GOP:"))
                    {
                        localDeviceSpec.StrVideoGop = line.Substring("Video.GOP:".Length);
                    }
                    else if (line.Contains("Video.GOP.2Mega:"))
                    {
                        localDeviceSpec.StrVideoGop2Mega = line.Substring("Video.GOP.2Mega:".Length);
                    }
                    else if (line.Contains("Video.GOP.3Mega:"))
                    {
                        localDeviceSpec.StrVideoGop3Mega = line.Substring("Video.GOP.3Mega:".Length);
                    }
                    else if (line.Contains("Video.GOP.5Mega:"))
                    {
                        localDeviceSpec.StrVideoGop5Mega = line.Substring("Video.GOP.5Mega:".Length);
                    }
                    else if (line.Contains("Video.NumProfile:"))
                    {
                        localDeviceSpec.StrVideoNumProfile = line.Substring("Video.NumProfile:".Length);
                    }
                    else if (line.Contains("Video.Encoding:"))
                    {
                        localDeviceSpec.StrVideoEncoding = line.Substring("Video.Encoding:".Length);
                    }
                }

                // Runs after all lines are read because it needs both the encoding list and the
                // MPEG4 maximum-bitrate value, which can appear in either order in the body.
                RearrangeVideoEncoding(localDeviceSpec);
                
            }
            catch (Exception e)
            {
                localDeviceSpec = null;
                return FunctionErrorCode.Fail;
            }
            return FunctionErrorCode.Success;
        }
        /// <summary>
        /// Reorders the comma-separated encoding list only when it contains MPEG4. If the MPEG4
        /// maximum bitrate is the string "false", MPEG4 is dropped: "H264,MPEG4,MJPEG" becomes
        /// "H264,MJPEG". Otherwise MPEG4 is moved to the end: "MPEG4,H264,MJPEG" becomes
        /// "H264,MJPEG,MPEG4". Entries are compared exactly, so only an entry equal to MPEG4 is
        /// removed or moved.
        /// </summary>
        static private void RearrangeVideoEncoding(Capability localDeviceSpec)
        {
            if (localDeviceSpec.StrVideoEncoding.Contains("MPEG4"))
            {
                string[] s = localDeviceSpec.StrVideoEncoding.Split(',');
                string temp = "";
                if (localDeviceSpec.StrVideoVbrMaximumBitrateMpeg4.Equals("false"))
                {
                    for (int i = 0; i < s.Length; i++)
                    {
                        if (!s[i].Equals("MPEG4"))
                        {
                            temp += s[i];
                            if (i + 1 != s.Length) temp += ",";
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < s.Length; i++)
                    {
                        if (!s[i].Equals("MPEG4"))
                        {
                            temp += s[i] + ",";
                        }
                    }
                    temp += "MPEG4";
                }
                localDeviceSpec.StrVideoEncoding = temp;
            }
        }

        /// <summary>
        /// Completion handler for the SUNAPI attributes request. It has the same redirect and error
        /// handling as the text handler, but the state string comes from StateChange instead of
        /// StateCheck.
        /// </summary>
        public void ResponseGetRequestAttribute(IAsyncResult result)
        {
            Capability cap = null;
            try
            {
                HttpWebResponse myHttpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                if ((HttpStatusCode.MovedPermanently == myHttpWebResponse.StatusCode) || (HttpStatusCode.Found == myHttpWebResponse.StatusCode))
                {
                    string location = DataDefine.GetRedirectLocation(myHttpWebResponse);
                    myHttpWebResponse.Close();
                    if (location.Equals(""))
                        return;

                    SunapiWebRequest req = new SunapiWebRequest(_device, location, true);
                    ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(new AsyncCallback(this.ResponseGetRequestAttribute)).AsyncWaitHandle, new WaitOrTimerCallback(this.Timeout), null, 25000, true);
                    return;
                }
                ReadCapabilitySunapiAsync(myHttpWebResponse, out cap);
                myHttpWebResponse.Close();
            }
            catch (WebException e)
            {
                _callback(_device, _device.StateChange(e.Status), null);
                return;
            }
            _callback(_device, _device.StateChange(WebExceptionStatus.Success), cap);
        }
        /// <summary>
        /// Builds a Capability from the attributes XML by scanning every parameter element and
        /// matching its name attribute. The model name comes from the device, not the response. Int
        /// min/max ranges are expanded into comma lists, and entry lists are joined with commas. A
        /// parameter without a name attribute, a non-numeric bound or any other exception makes the
        /// result null with Fail.
        /// </summary>
        FunctionErrorCode ReadCapabilitySunapiAsync(HttpWebResponse httpWebResponse, out Capability localDeviceSpec)
        {
            localDeviceSpec = new Capability();
            try
            {
                localDeviceSpec.StrModelName = _device.Name;
                XDocument xCapabilities = XDocument.Load(httpWebResponse.GetResponseStream());
                foreach (var element in xCapabilities.Descendants("parameter"))
                {
                    // The Profile maximum sets both the profile count and the resolution index.
                    // The event-profile frame rate and the 2, 3 and 5 megapixel flags get fixed
                    // values here, since no other parameter on this path sets them.
                    if (element.Attribute("name").Value.Equals("Profile"))
                    {
                        foreach (var item in element.Elements().Descendants("int"))
                        {
                            localDeviceSpec.StrVideoNumProfile = item.Attribute("max").Value.ToString();
                            localDeviceSpec.StrVideoResolutionIndex = item.Attribute("max").Value.ToString();
                            localDeviceSpec.StrVideoFramerateEventProfile = "1-5";
                            localDeviceSpec.StrVideoResolution2Mega = "false";
                            localDeviceSpec.StrVideoResolution3Mega = "false";
                            localDeviceSpec.StrVideoResolution5Mega = "false";
                        }
                    }
                    else if (element.Attribute("name").Value.Equals("Resolution"))
                    {
                        foreach (var item in element.Elements().Descendants("entry"))
                        {
                            // Each entry contributes its first attribute followed by a comma, and
                            // the line after the loop cuts the final comma. Starting empty,
                            // entries 1920x1080 and 1280x720 give "1920x1080,1280x720".
                            localDeviceSpec.StrVideoResolution += item.FirstAttribute.Value.ToString() + ','; 
                        }
                        localDeviceSpec.StrVideoResolution = localDeviceSpec.StrVideoResolution.Substring(0, localDeviceSpec.StrVideoResolution.Length - 1);
                    }
                    else if(element.Attribute("name").Value.Equals("EncodingType"))
                    {
                        foreach (var item in element.Elements().Descendants("entry"))
                        {
                            // Takes the value attribute by name, unlike Resolution, which takes
                            // the first attribute.
                            localDeviceSpec.StrVideoEncoding += item.Attribute("value").Value.ToString() + ',';
                        }
                        localDeviceSpec.StrVideoEncoding = localDeviceSpec.StrVideoEncoding.Substring(0, localDeviceSpec.StrVideoEncoding.Length - 1);
                    }
                    else if (element.Attribute("name").Value.Equals("CompressionLevel"))
                    {
                        foreach (var item in element.Elements().Descendants("int"))
                        {
                            // Expands the inclusive range into every integer: min 1 and max 5 give
                            // "1,2,3,4,5" once the trailing comma is cut.
                            for (int i = Convert.ToInt32(item.Attribute("min").Value); i <= Convert.ToInt32(item.Attribute("max").Value); i++)
                                localDeviceSpec.StrVideoCompression += i.ToString() + ',';
                            localDeviceSpec.StrVideoCompression = localDeviceSpec.StrVideoCompression.Substring(0, localDeviceSpec.StrVideoCompression.Length - 1);
                        }
                    }
                    else if(element.Attribute("name").Value.Equals("FrameRate"))
                    {
                        foreach (var item in element.Elements().Descendants("int"))
                        {
                            // Same range expansion for frame rates: 1 to 3 gives "1,2,3".
                            for (int i = Convert.ToInt32(item.Attribute("min").Value); i <= Convert.ToInt32(item.Attribute("max").Value); i++)
                                localDeviceSpec.StrVideoFramerate += i.ToString() + ',';
                            localDeviceSpec.StrVideoFramerate = localDeviceSpec.StrVideoFramerate.Substring(0, localDeviceSpec.StrVideoFramerate.Length - 1);
                        }
                    }
                    else if (element.Attribute("name").Value.Equals("H264.GOVLength"))
                    {
                        foreach (var item in element.Elements().Descendants("int"))
                        {
                            // The H.264 GOV length range fills StrVideoGop the same way.
                            for (int i = Convert.ToInt32(item.Attribute("min").Value); i <= Convert.ToInt32(item.Attribute("max").Value); i++)
                                localDeviceSpec.StrVideoGop += i.ToString() + ',';
                            localDeviceSpec.StrVideoGop = localDeviceSpec.StrVideoGop.Substring(0, localDeviceSpec.StrVideoGop.Length - 1);
                        }
                    }
                }
                // This path never sets the MPEG4 maximum bitrate. When MPEG4 is listed, whether it
                // is dropped or moved depends on that field's value in a fresh Capability.
                RearrangeVideoEncoding(localDeviceSpec);
            }
            catch (Exception e)
            {
                localDeviceSpec = null;
                return FunctionErrorCode.Fail;
            }
            return FunctionErrorCode.Success;
        }
        /// <summary>
        /// Wait callback armed with every request. bResult is true only when the 25-second wait ran
        /// out before the request completed, and only then is the timeout string sent with a null
        /// capability.
        /// </summary>
        private void Timeout(object obj, bool bResult)
        {
            if (bResult)
            {
                _callback(_device, "Timeout NotConnect", null);
            }
        }
        #endregion
    }
}
