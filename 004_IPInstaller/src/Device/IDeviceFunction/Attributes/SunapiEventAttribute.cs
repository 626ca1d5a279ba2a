/*
 * Fetches the device's event-source attribute list over HTTP and records which event features it
 * supports, and with what options, in device.EventAttributes. GetAttributeEvent stores the device
 * and callback in fields, starts an asynchronous request and arms a 25-second wait.
 * ResponseGetAttributeEvent follows a 301 or 302 by reissuing the request to the new location;
 * otherwise it parses the XML through ReadAttributeEvent, which hands each known submenu element
 * to its own Get…Attribute method. The caller learns of completion only through the callback: a
 * status string with no data, or a timeout string sent by Timeout.
 */
using IP_Installer.Common;
using IP_Installer.Device.IDeviceFunction.AttributeFile;
using System;
using System.Net;
using System.Threading;
using System.Xml.Linq;

namespace IP_Installer.Device.IDeviceFunction.Attributes
{
    class SunapiEventAttribute
    {
        #region : Property
        /// <summary>
        /// These fields hold the device and callback of the latest GetAttributeEvent call. The
        /// response, parse and timeout handlers all read them instead of receiving them as
        /// arguments, so one instance serves one request at a time.
        /// </summary>
        private RemoteDevice device;
        private DelegateCallback3RemoteDeviceAndStringAndObject callback;
        #endregion

        #region : Method
        /// <summary>
        /// Returns as soon as the request is started, so Success here only means the request was
        /// issued. The parsed attributes arrive later on a thread-pool thread and are announced
        /// through the callback.
        /// </summary>
        public FunctionErrorCode GetAttributeEvent(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this.device = device;
            this.callback = callback;
            FunctionErrorCode result = FunctionErrorCode.Success;

            SunapiWebRequest request = new SunapiWebRequest(device, "/stw-cgi/attributes.cgi/eventsources", false);

            try
            {
                // BeginGetResponse supplies the handle that the thread pool waits on for up to
                // 25000 ms. With executeOnlyOnce set to true, Timeout runs once, with its flag
                // true if the wait ran out before the response completed.
                ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseGetAttributeEvent)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException e)
            {
                // A WebException thrown while starting the request is reported as LoginFail, and
                // no callback is invoked for this call.
                result = FunctionErrorCode.LoginFail;
                return result;
            }

            return result;
        }

        /// <summary>
        /// Completion handler for the first request and for every redirected request. The finally
        /// block calls back once per chain of requests, skipping the hop that issues a redirect.
        /// </summary>
        private void ResponseGetAttributeEvent(IAsyncResult result)
        {
            String status = "";
            bool redirected = false;

            try
            {
                HttpWebResponse webResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                // A 301 or 302 ends this response: the location is read, the response closed, and
                // the same handler is registered for a fresh request to that location. Redirect
                // chains are therefore followed one hop at a time, each hop with its own 25-second
                // timeout.
                if (webResponse.StatusCode == (HttpStatusCode.MovedPermanently) ||
                    webResponse.StatusCode == (HttpStatusCode.Found))
                {
                    String location = DataDefine.GetRedirectLocation(webResponse);
                    webResponse.Close();
                    if (location.Equals(""))
                    {
                        // Returning here still runs the finally block, and since redirected is
                        // false the callback fires with the state-check status although nothing
                        // was parsed.
                        return;
                    }

                    SunapiWebRequest request = new SunapiWebRequest(device, location, true);

                    ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseGetAttributeEvent)).AsyncWaitHandle, Timeout, null, 25000, true);
                    // The callback is left to the redirected request, so it fires once.
                    redirected = true;
                    return;
                }

                ReadAttributeEvent(webResponse);
                webResponse.Close();

            }
            catch (Exception fail)
            {
                // Any failure, including parse errors rethrown by ReadAttributeEvent, is only
                // logged; the callback below still fires.
                Console.WriteLine(fail.Message.ToString());
            }
            finally
            {
                if (!redirected)
                {
                    // The status comes from StateCheck with WebExceptionStatus.Success whichever
                    // path led here. The third argument is null because results are written into
                    // device.EventAttributes rather than passed back.
                    status = device.StateCheck(WebExceptionStatus.Success);
                    callback(device, status, null);
                }
            }
        }

        /// <summary>
        /// Loads the response body as XML and walks the root's submenu children, dispatching on
        /// each one's name attribute. Names not listed in the switch are skipped, and features the
        /// device does not list keep their UseAttribute value untouched.
        /// </summary>
        private void ReadAttributeEvent(HttpWebResponse httpWebResponse)
        {
            try
            {
                
                XDocument xDoc = XDocument.Load(httpWebResponse.GetResponseStream());
                if (xDoc.Root != null)
                {
                    foreach (var module in xDoc.Root.Elements("submenu"))
                    {
                        // A submenu without a name attribute makes Attribute return null and
                        // throws here, which aborts all remaining submenus.
                        switch(module.Attribute("name").Value)
                        {
                            case "videoanalysis": GetVideoanalysisAttribute(module); break;
                            case "videoanalysis2": GetVideoanalysis2Attribute(module); break;
                            case "facedetection": GetFacedetectionAttribute(module); break;
                            case "tamperingdetection": GetTamperingdetectionAttribute(module); break;
                            case "audiodetection": GetAudiodetectionAttribute(module); break;
                            case "fogdetection": GetFogdetectionAttribute(module); break;
                            case "defocusdetection": GetDefocusdetectionAttribute(module); break;
                            case "objectdetection": GetObjectdetectionAttribute(module); break;
                            case "peoplecount": GetPeoplecountAttribute(module); break;
                            case "heatmap": GetHeatmapAttribute(module); break;
                            case "queuemanagementsetup": GetQueuemanagementAttribute(module); break;
                            
                        }
                        
                    }
                }
                
            }
            catch (Exception ex)
            {

                // The exception goes back to ResponseGetAttributeEvent, whose catch logs it;
                // anything already parsed stays in device.EventAttributes.
                throw ex;
            }
        }
        /// <summary>
        /// Marks video analysis as supported, then reads two kinds of child rule. A view rule
        /// supplies the selectable channels; a set rule supplies the channel fallback, detection
        /// types and sensitivities. Every element inspected must carry a name attribute, otherwise
        /// a NullReferenceException ends the parse.
        /// </summary>
        private void GetVideoanalysisAttribute(XElement rootElement)
        {
            device.EventAttributes.Videoanalysis.UseAttribute = true;
            foreach(var Subrule in rootElement.Elements())
            {

                if (Subrule.Attribute("name").Value.Equals("view"))
                {
                    foreach (var Submenu in Subrule.Elements())
                    {
                        
                        if (Submenu.Attribute("name").Value == "Channel") 
                        {

                            // Clearing first means repeated queries replace the list instead of
                            // appending duplicates.
                            device.EventAttributes.Videoanalysis.AbleChannel.Clear();
                            // Descendants on the child elements finds entry elements at least two
                            // levels under the submenu, not its direct children. Each entry's
                            // value attribute is stored as a string.
                            foreach (var option in Submenu.Elements().Descendants("entry"))
                            {
                                device.EventAttributes.Videoanalysis.AbleChannel.Add(option.Attribute("value").Value.ToString());
                            }
                        }
                    }
                }
                else if (Subrule.Attribute("name").Value.Equals("set"))
                {
                    foreach (var Submenu in Subrule.Elements())
                    {
                        switch (Submenu.Attribute("name").Value)
                        {
                            case "Channel":
                                {
                                    var options = Submenu.Elements().Descendants("int");
                                    // If no channel list came from a view rule, channel 0 is
                                    // assumed. A view rule met later clears and replaces this
                                    // default, so the listed channels win regardless of element
                                    // order. With no view Channel at all, the list ends as just
                                    // "0".
                                    if (device.EventAttributes.Videoanalysis.AbleChannel.Count == 0)
                                    {
                                        device.EventAttributes.Videoanalysis.AbleChannel.Add("0");
                                    }
                                }
                                break;
                            case "DetectionType":
                                {
                                    // A DetectionType or Sensitivity submenu with no entry
                                    // elements leaves its list empty. When the submenu is absent,
                                    // the previous list is kept.
                                    device.EventAttributes.Videoanalysis.DetectionType.Clear();
                                    foreach (var option in Submenu.Elements().Descendants("entry"))
                                    {
                                        device.EventAttributes.Videoanalysis.DetectionType.Add(option.Attribute("value").Value.ToString());
                                    }

                                    break;
                                }
                            case "Sensitivity":
                                {
                                    device.EventAttributes.Videoanalysis.Sensitivity.Clear();
                                    foreach (var option in Submenu.Elements().Descendants("entry"))
                                    {
                                        device.EventAttributes.Videoanalysis.Sensitivity.Add(option.Attribute("value").Value.ToString());
                                    }

                                    break;
                                }
                        }
                    }
                    
                }
            }
        }
        /// <summary>
        /// Uses the same view handling as GetVideoanalysisAttribute, but without the channel-0
        /// fallback, so AbleChannel keeps its earlier contents when no view Channel submenu is
        /// present. The set rule yields detection types and a sensitivity range.
        /// </summary>
        private void GetVideoanalysis2Attribute(XElement rootElement)
        {
            device.EventAttributes.Videoanalysis2.UseAttribute = true;
            foreach (var Subrule in rootElement.Elements())
            {

                if (Subrule.Attribute("name").Value.Equals("view"))
                {
                    foreach (var Submenu in Subrule.Elements())
                    {

                        if (Submenu.Attribute("name").Value == "Channel")
                        {

                            device.EventAttributes.Videoanalysis2.AbleChannel.Clear();
                            foreach (var option in Submenu.Elements().Descendants("entry"))
                            {
                                device.EventAttributes.Videoanalysis2.AbleChannel.Add(option.Attribute("value").Value.ToString());
                            }
                        }
                    }
                }
                else if (Subrule.Attribute("name").Value.Equals("set"))
                {
                    foreach (var Submenu in Subrule.Elements())
                    {
                        switch (Submenu.Attribute("name").Value)
                        {
                            
                            case "DetectionType":
                                {
                                    device.EventAttributes.Videoanalysis2.DetectionType.Clear();
                                    foreach (var option in Submenu.Elements().Descendants("entry"))
                                    {
                                        device.EventAttributes.Videoanalysis2.DetectionType.Add(option.Attribute("value").Value.ToString());
                                    }

                                    break;
                                }
                            // The submenu name is matched literally, # included.
                            case "ROI.#.SensitivityLevel":
                                device.EventAttributes.Videoanalysis2.SensitivityLevel.Clear();
                                foreach (var option in Submenu.Elements().Descendants("int"))
                                {
                                    // Each int element overwrites Min and Max, so only the last
                                    // one found counts; for example <int min="1" max="100"/> gives
                                    // Min 1 and Max 100. A missing or non-numeric bound throws and
                                    // stops the parse.
                                    device.EventAttributes.Videoanalysis2.SensitivityLevel.Min = int.Parse(option.Attribute("min").Value.ToString());
                                    device.EventAttributes.Videoanalysis2.SensitivityLevel.Max = int.Parse(option.Attribute("max").Value.ToString());

                                }
                                break; 
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Records only support and the selectable channels; any set rule is ignored.
        /// </summary>
        private void GetFacedetectionAttribute(XElement rootElement)
        {
            device.EventAttributes.Facedetection.UseAttribute = true;
            foreach (var Subrule in rootElement.Elements())
            {

                if (Subrule.Attribute("name").Value.Equals("view"))
                {
                    foreach (var Submenu in Subrule.Elements())
                    {

                        if (Submenu.Attribute("name").Value == "Channel")
                        {

                            device.EventAttributes.Facedetection.AbleChannel.Clear();
                            foreach (var option in Submenu.Elements().Descendants("entry"))
                            {
                                device.EventAttributes.Facedetection.AbleChannel.Add(option.Attribute("value").Value.ToString());
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Follows the same pattern as face detection: a support flag plus the channel list from
        /// the view rule.
        /// </summary>
        private void GetTamperingdetectionAttribute(XElement rootElement)
        {
            device.EventAttributes.Tamperingdetection.UseAttribute = true;
            foreach (var Subrule in rootElement.Elements())
            {

                if (Subrule.Attribute("name").Value.Equals("view"))
                {
                    foreach (var Submenu in Subrule.Elements())
                    {

                        if (Submenu.Attribute("name").Value == "Channel")
                        {

                            device.EventAttributes.Tamperingdetection.AbleChannel.Clear();
                            foreach (var option in Submenu.Elements().Descendants("entry"))
                            {
                                device.EventAttributes.Tamperingdetection.AbleChannel.Add(option.Attribute("value").Value.ToString());
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Audio detection keeps only the support flag and view channels; its channel list is
        /// replaced only when a view Channel submenu exists.
        /// </summary>
        private void GetAudiodetectionAttribute(XElement rootElement)
        {
            device.EventAttributes.Audiodetection.UseAttribute = true;
            foreach (var Subrule in rootElement.Elements())
            {

                if (Subrule.Attribute("name").Value.Equals("view"))
                {
                    foreach (var Submenu in Subrule.Elements())
                    {

                        if (Submenu.Attribute("name").Value == "Channel")
                        {

                            device.EventAttributes.Audiodetection.AbleChannel.Clear();
                            foreach (var option in Submenu.Elements().Descendants("entry"))
                            {
                                device.EventAttributes.Audiodetection.AbleChannel.Add(option.Attribute("value").Value.ToString());
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Fog detection sets only its support flag and the channels named in the view rule.
        /// </summary>
        private void GetFogdetectionAttribute(XElement rootElement)
        {
            device.EventAttributes.Fogdetection.UseAttribute = true;
            foreach (var Subrule in rootElement.Elements())
            {

                if (Subrule.Attribute("name").Value.Equals("view"))
                {
                    foreach (var Submenu in Subrule.Elements())
                    {

                        if (Submenu.Attribute("name").Value == "Channel")
                        {

                            device.EventAttributes.Fogdetection.AbleChannel.Clear();
                            foreach (var option in Submenu.Elements().Descendants("entry"))
                            {
                                device.EventAttributes.Fogdetection.AbleChannel.Add(option.Attribute("value").Value.ToString());
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Defocus detection is handled the same way: a support flag, plus channels from the view
        /// rule only.
        /// </summary>
        private void GetDefocusdetectionAttribute(XElement rootElement)
        {
            device.EventAttributes.Defocusdetection.UseAttribute = true;
            foreach (var Subrule in rootElement.Elements())
            {

                if (Subrule.Attribute("name").Value.Equals("view"))
                {
                    foreach (var Submenu in Subrule.Elements())
                    {

                        if (Submenu.Attribute("name").Value == "Channel")
                        {

                            device.EventAttributes.Defocusdetection.AbleChannel.Clear();
                            foreach (var option in Submenu.Elements().Descendants("entry"))
                            {
                                device.EventAttributes.Defocusdetection.AbleChannel.Add(option.Attribute("value").Value.ToString());
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reads channels from the view rule like the others. From the set rule it also reads the
        /// object types and their details, each list rebuilt from the entry values.
        /// </summary>
        private void GetObjectdetectionAttribute(XElement rootElement)
        {
            device.EventAttributes.Objectdetection.UseAttribute = true;
            foreach (var Subrule in rootElement.Elements())
            {

                if (Subrule.Attribute("name").Value.Equals("view"))
                {
                    foreach (var Submenu in Subrule.Elements())
                    {

                        if (Submenu.Attribute("name").Value == "Channel")
                        {

                            device.EventAttributes.Objectdetection.AbleChannel.Clear();
                            foreach (var option in Submenu.Elements().Descendants("entry"))
                            {
                                device.EventAttributes.Objectdetection.AbleChannel.Add(option.Attribute("value").Value.ToString());
                            }
                        }
                    }
                }
                else if (Subrule.Attribute("name").Value.Equals("set"))
                {
                    foreach (var Submenu in Subrule.Elements())
                    {
                        switch(Submenu.Attribute("name").Value)
                        {
                            case "ObjectTypes":
                                device.EventAttributes.Objectdetection.ObjectTypes.Clear();
                                foreach (var option in Submenu.Elements().Descendants("entry"))
                                {
                                    device.EventAttributes.Objectdetection.ObjectTypes.Add(option.Attribute("value").Value.ToString());
                                }
                                break;
                            case "ObjectTypeDetails":
                                device.EventAttributes.Objectdetection.ObjectTypeDetails.Clear();
                                foreach (var option in Submenu.Elements().Descendants("entry"))
                                {
                                    device.EventAttributes.Objectdetection.ObjectTypeDetails.Add(option.Attribute("value").Value.ToString());
                                }
                                break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// People counting records only its support flag and view channels.
        /// </summary>
        private void GetPeoplecountAttribute(XElement rootElement)
        {
            device.EventAttributes.PeopleCount.UseAttribute = true;
            foreach (var Subrule in rootElement.Elements())
            {

                if (Subrule.Attribute("name").Value.Equals("view"))
                {
                    foreach (var Submenu in Subrule.Elements())
                    {

                        if (Submenu.Attribute("name").Value == "Channel")
                        {

                            device.EventAttributes.PeopleCount.AbleChannel.Clear();
                            foreach (var option in Submenu.Elements().Descendants("entry"))
                            {
                                device.EventAttributes.PeopleCount.AbleChannel.Add(option.Attribute("value").Value.ToString());
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Heat map records only its support flag and view channels; set rules are not read.
        /// </summary>
        private void GetHeatmapAttribute(XElement rootElement)
        {
            device.EventAttributes.Heatmap.UseAttribute = true;
            foreach (var Subrule in rootElement.Elements())
            {

                if (Subrule.Attribute("name").Value.Equals("view"))
                {
                    foreach (var Submenu in Subrule.Elements())
                    {

                        if (Submenu.Attribute("name").Value == "Channel")
                        {

                            device.EventAttributes.Heatmap.AbleChannel.Clear();
                            foreach (var option in Submenu.Elements().Descendants("entry"))
                            {
                                device.EventAttributes.Heatmap.AbleChannel.Add(option.Attribute("value").Value.ToString());
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Matches on the submenu name queuemanagementsetup and stores into QueueManagement; only
        /// the support flag and view channels are kept.
        /// </summary>
        private void GetQueuemanagementAttribute(XElement rootElement)
        {
            device.EventAttributes.QueueManagement.UseAttribute = true;
            foreach (var Subrule in rootElement.Elements())
            {

                if (Subrule.Attribute("name").Value.Equals("view"))
                {
                    foreach (var Submenu in Subrule.Elements())
                    {

                        if (Submenu.Attribute("name").Value == "Channel")
                        {

                            device.EventAttributes.QueueManagement.AbleChannel.Clear();
                            foreach (var option in Submenu.Elements().Descendants("entry"))
                            {
                                device.EventAttributes.QueueManagement.AbleChannel.Add(option.Attribute("value").Value.ToString());
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs on a thread-pool thread when a registered wait ends. bResult is true only when 25
        /// seconds passed without the response completing, and then the callback gets "Timeout
        /// NotConnect". On normal completion it does nothing.
        /// </summary>
        private void Timeout(object obj, bool bResult)
        {
            if (bResult)
            {
                this.callback(this.device, "Timeout NotConnect", null);
            }
        }
        #endregion
    }
}
