/*
 * Fetches a camera's image capability description and its per-channel image options over HTTP and
 * stores the results in the device's ImageAttributes. Each of the two public entry points records
 * the device and callback in fields, starts an asynchronous request and registers a 25-second
 * wait. Each completion handler follows 301/302 redirects by re-issuing the request to itself,
 * then parses the body and passes a status string to the callback, while Timeout passes a fixed
 * string if the wait expires. The attribute path parses XML and hands each submenu element to a
 * per-feature reader that clears and refills lists and min/max fields. The options path parses
 * CRLF-separated key=value lines for one channel.
 */
using IP_Installer.Common;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using System;

namespace IP_Installer.Device.IDeviceFunction.Camera_Setup
{
    /// <summary>
    /// Holds one device, one callback and one channel number at a time: each public method
    /// overwrites these fields before starting its request, and the response, redirect and timeout
    /// handlers read them back when they run later on other threads.
    /// </summary>
    class SunapiImageAttribute
    {
        /// <summary>
        /// Target of the current request; the redirect hop, the XML readers and the callbacks all
        /// go through this reference, and every parsed value lands in its ImageAttributes.
        /// </summary>
        RemoteDevice device;
        /// <summary>
        /// Receives the device and a status string when a request finishes, fails or times out; the
        /// third argument is null on every call in this class.
        /// </summary>
        DelegateCallback3RemoteDeviceAndStringAndObject callback;
        /// <summary>
        /// Channel index from which ReadCameraImageOptions builds the key prefixes it matches; only
        /// GetCameraImageOptions sets it, so it keeps its last value between calls.
        /// </summary>
        int cameraImageOptions_ChannelNumber;
        /// <summary>
        /// Starts the capability query and returns at once; the parsed result is delivered later
        /// through callback from ResponseGetAttributeImage or Timeout, not through the return
        /// value.
        /// </summary>
        public FunctionErrorCode GetAttributeImage(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this.device = device;
            this.callback = callback;
            FunctionErrorCode result = FunctionErrorCode.Success;
            // ReadAttributeImage expects the body of this request to be an XML document whose root
            // holds submenu elements.
            SunapiWebRequest webRequest = new SunapiWebRequest(device, "/stw-cgi/attributes.cgi/image");

            try
            {
                // BeginGetResponse starts the request, and its wait handle is watched for 25,000
                // ms (25 s); executeOnlyOnce is true, so Timeout runs at most once for this
                // handle, with bResult true on expiry or false when the response completes first.
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(ResponseGetAttributeImage).AsyncWaitHandle, Timeout, null, 25 * 1000, true);
            }
            catch (WebException)
            {
                // A WebException thrown while starting the request is returned as LoginFail; no
                // handler or wait was registered in that case, so callback is not invoked by this
                // call.
                result = FunctionErrorCode.LoginFail;
                return result;
            }
            // Success here only means the request was started; a failed connection still surfaces
            // later through the callback string.
            return result;
        }

        #region[ATTRIBUTE IMAGE]
        /// <summary>
        /// Completion handler for the attributes request, and for any redirect hop it issues. The
        /// finally block means the callback fires on every path through this method except a
        /// followed redirect, including the early return for an empty redirect location.
        /// </summary>
        void ResponseGetAttributeImage(IAsyncResult result)
        {
            string strResult = "";
            bool redirected = false;
            // Stays Success unless the catch below stores the status of a WebException;
            // device.StateCheck maps it to the string passed to callback.
            WebExceptionStatus status = WebExceptionStatus.Success;

            try
            {
                // AsyncState is cast to HttpWebRequest to finish the response, which lets this one
                // handler serve both the first request and every redirect hop; EndGetResponse
                // throws WebException for connection failures and error statuses.
                HttpWebResponse httpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                // 301 and 302 are followed by hand; any other status that reaches this line goes
                // to the XML parser.
                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    // The location is read before Close, while the response headers are still
                    // available.
                    string LocacationURL = DataDefine.GetRedirectLocation(httpWebResponse);
                    // The redirect body is not read; closing here releases the response before the
                    // next hop starts.
                    httpWebResponse.Close();
                    // An empty location ends the chain without a new request; the return still
                    // runs the finally block, which reports the unchanged Success status.
                    if (LocacationURL.Equals(""))
                    {
                        return;
                    }

                    // Builds the next hop from the location, passing true as the third constructor
                    // argument, which the first request in GetAttributeImage does not pass.
                    SunapiWebRequest webRequest = new SunapiWebRequest(device, LocacationURL, true);

                    // Registers this same method and the same Timeout for the new hop, so a chain
                    // of several redirects is followed one hop at a time, each hop with its own
                    // 25-second wait.
                    ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(ResponseGetAttributeImage).AsyncWaitHandle, Timeout, null, 25 * 1000, true);
                    // Set only after the hop is registered; if starting it throws, the flag stays
                    // false and the finally block still reports a result.
                    redirected = true;
                }
                else
                {
                    // Parsing runs before Close because ReadAttributeImage reads the response
                    // stream directly; closing first would make that stream unusable.
                    ReadAttributeImage(httpWebResponse);
                    httpWebResponse.Close();
                }
            }
            catch (Exception except)
            {
                // Parse errors rethrown by ReadAttributeImage are swallowed here as well, so they
                // do not escape the thread-pool callback.
                Console.WriteLine(except.Message.ToString());
                // Only a WebException carries a status; any other exception leaves status at
                // Success.
                if (except is WebException) status = ((WebException)except).Status;
            }
            finally
            {
                // The reported string comes from the web error's status, never from parse success.
                // A response that failed to parse is reported the same way as one that parsed.
                if (!redirected)
                {
                    // Converts the stored status into the string passed to callback, using the
                    // device's own mapping.
                    strResult = device.StateCheck(status);

                    // Runs on the thread that completed the response or the last hop, not on the
                    // thread that called GetAttributeImage.
                    callback(device, strResult, null);
                }
            }
        }
        #region[Attribute Image Modules]

        /// <summary>
        /// Loads the whole body as XML and dispatches each submenu to its reader; the readers only
        /// write into device.ImageAttributes, and any exception, malformed XML included, propagates
        /// to ResponseGetAttributeImage.
        /// </summary>
        void ReadAttributeImage(HttpWebResponse httpWebResponse)
        {

            try
            {


                // XDocument.Load reads the stream to its end and throws XmlException on malformed
                // or empty XML.
                XDocument doc = XDocument.Load(httpWebResponse.GetResponseStream());



                if ((doc != null) && (doc.Root != null))
                {
                    // Only direct children of the root named submenu are visited, in document
                    // order; submenus nested deeper are not seen.
                    foreach (XElement elements in doc.Root.Elements("submenu"))
                    {
                        // A submenu without a name attribute throws NullReferenceException here,
                        // which stops parsing of everything after it; names not listed below are
                        // skipped. Because camera and thermalpalettesetting both rewrite the
                        // thermal palette values, document order decides which one wins.
                        switch (elements.Attribute("name").Value)
                        {
                            case "ssdr":
                                GetSsdrAttribute(elements);
                                break;
                            case "whitebalance":
                                GetWhiteBalanceAttribute(elements);
                                break;
                            case "camera":
                                GetCameraAttribute(elements);
                                break;
                            case "imageenhancements":
                                GetImageEnhancementsAttribute(elements);
                                break;
                            case "overlay":
                                GetOverlayAttribute(elements);
                                break;
                            case "multilineosd":
                                GetMultiLineOverlayAttribute(elements);
                                break;
                            case "irled":
                                GetIrLedAttribute(elements);
                                break;
                            case "imageoptions":
                                GetSensorAttribute(elements);
                                break;
                            case "thermalpalettesetting":
                                GetColorPaletteAttribute(elements);
                                break;
                            case "flip":
                                GetFlipAttribute(elements);
                                break;
                            case "focus":
                                GetFocusAttribute(elements);
                                break;
                        }
                    }

                }
            }
            catch (Exception except)
            {
                // Hands the exception to the completion handler, which logs it; features parsed
                // before the failure keep their new values because nothing is rolled back.
                throw except;
            }
        }


        /// <summary>
        /// Reads the ssdr submenu: the view part lists channels, and the set part gives the Enable
        /// flag, the level range and the DynamicRange options. Children named anything other than
        /// view or set are ignored.
        /// </summary>
        void GetSsdrAttribute(XElement rootElement)
        {

            // Set before any parsing, so the feature counts as supported even when the submenu has
            // no usable children.
            device.ImageAttributes.Ssdr.UseAttribute = true;

            foreach (XElement element in rootElement.Elements())
            {
                if (element.Attribute("name").Value.Equals("view"))
                {

                    foreach (XElement view in element.Elements())
                    {
                        if (view.Attribute("name").Value == "Channel")
                        {
                            // Cleared first so a second query replaces rather than appends; if no
                            // entry elements follow, the list ends up empty.
                            device.ImageAttributes.Ssdr.AbleChannel.Clear();

                            // Entries are searched below the children of the Channel element, not
                            // among its direct children: a Channel element whose child holds
                            // entries with values 0 and 1 yields "0", "1", while an entry placed
                            // directly under Channel is not found.
                            foreach (var entry in view.Elements().Descendants("entry"))
                            {
                                device.ImageAttributes.Ssdr.AbleChannel.Add(entry.Attribute("value").Value.ToString());
                            }
                        }
                    }

                }
                else if (element.Attribute("name").Value.Equals("set"))
                {
                    foreach (XElement set in element.Elements())
                    {
                        switch (set.Attribute("name").Value)
                        {
                            // The presence of an Enable parameter is enough to set Enable; the
                            // parameter's own content is not read.
                            case "Enable":

                                device.ImageAttributes.Ssdr.Enable = true;
                                device.ImageAttributes.Ssdr.UseAttribute = true;

                                break;
                            case "Level":
                                // Takes only the first int element found; its min and max become
                                // the level range, so min="1" max="15" gives 1 to 15. Without an
                                // int element the previous values stay; a missing or non-numeric
                                // attribute throws.
                                foreach (var Level in set.Elements().Descendants("int"))
                                {
                                    device.ImageAttributes.Ssdr.MinLevel = int.Parse(Level.Attribute("min").Value.ToString());
                                    device.ImageAttributes.Ssdr.MaxLevel = int.Parse(Level.Attribute("max").Value.ToString());
                                    break;
                                }
                                break;
                            case "DynamicRange":
                                // Replaced wholesale by the entry values under this parameter, in
                                // document order.
                                device.ImageAttributes.Ssdr.DynamicRange.Clear();

                                foreach (var entry in set.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.Ssdr.DynamicRange.Add(entry.Attribute("value").Value);
                                }
                                break;
                        }
                    }
                }
            }

        }



        /// <summary>
        /// Reads the whitebalance submenu: channels from view, the mode list and the manual red and
        /// blue ranges from set, and AWC support from control.
        /// </summary>
        void GetWhiteBalanceAttribute(XElement rootElement)
        {
            device.ImageAttributes.WhiteBalance.UseAttribute = true;

            foreach (XElement element in rootElement.Elements())
            {
                if (element.Attribute("name").Value.Equals("view"))
                {

                    foreach (XElement view in element.Elements())
                    {
                        if (view.Attribute("name").Value == "Channel")
                        {
                            device.ImageAttributes.WhiteBalance.AbleChannel.Clear();

                            foreach (var entry in view.Elements().Descendants("entry"))
                            {
                                device.ImageAttributes.WhiteBalance.AbleChannel.Add(entry.Attribute("value").Value.ToString());
                            }
                        }
                    }

                }
                else if (element.Attribute("name").Value.Equals("set"))
                {
                    foreach (XElement set in element.Elements())
                    {
                        switch (set.Attribute("name").Value)
                        {
                            case "WhiteBalanceMode":

                                device.ImageAttributes.WhiteBalance.UseAttribute = true;
                                // Cleared before filling so the mode list reflects only this
                                // response.
                                device.ImageAttributes.WhiteBalance.ModeList.Clear();

                                foreach (var entry in set.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.WhiteBalance.ModeList.Add(entry.Attribute("value").Value);
                                }


                                break;
                            case "WhiteBalanceManualRedLevel":

                                // Descendants is evaluated lazily, only when the loop below runs;
                                // UseRedLevel on the next line is set even if no int element
                                // exists.
                                var ManualRedLevelList = set.Elements().Descendants("int");
                                device.ImageAttributes.WhiteBalance.UseRedLevel = true;
                                foreach (var entry in ManualRedLevelList)
                                {
                                    // First int only: min="0" max="255" gives a red range of 0 to
                                    // 255, after which the break stops the loop.
                                    device.ImageAttributes.WhiteBalance.MinRedLevel = int.Parse(entry.Attribute("min").Value.ToString());
                                    device.ImageAttributes.WhiteBalance.MaxRedLevel = int.Parse(entry.Attribute("max").Value.ToString());
                                    break;
                                }
                                break;
                            case "WhiteBalanceManualBlueLevel":


                                var ManualBlueLevelList = set.Elements().Descendants("int");
                                // Marks blue level support on the parameter's presence, as in the
                                // red case; the range is left unchanged if no int element exists.
                                device.ImageAttributes.WhiteBalance.UseBlueLevel = true;
                                foreach (var entry in ManualBlueLevelList)
                                {
                                    device.ImageAttributes.WhiteBalance.MinBlueLevel = int.Parse(entry.Attribute("min").Value.ToString());
                                    device.ImageAttributes.WhiteBalance.MaxBlueLevel = int.Parse(entry.Attribute("max").Value.ToString());
                                    break;
                                }
                                break;

                        }
                    }

                }
                else if (element.Attribute("name").Value.Equals("control"))
                {
                    foreach (XElement control in element.Elements())
                    {
                        // Only a control named AWCSet counts; the break ends the scan at the first
                        // match, so later control children are not examined.
                        if (control.Attribute("name").Value.Equals("AWCSet"))
                        {
                            device.ImageAttributes.WhiteBalance.UseAwcControl = true;
                            break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Reads the camera submenu, which feeds four areas: BackLight, Exposure, DayAndNight, and
        /// the thermal palette values that GetColorPaletteAttribute also writes.
        /// </summary>
        void GetCameraAttribute(XElement rootElement)
        {
            // All three features are flagged as supported as soon as the camera submenu exists,
            // whatever parameters it holds.
            device.ImageAttributes.BackLight.UseAttribute = true;
            device.ImageAttributes.Exposure.UseAttribute = true;


            device.ImageAttributes.DayAndNight.UseAttribute = true;

            foreach (XElement element in rootElement.Elements())
            {
                if (element.Attribute("name").Value.Equals("view"))
                {

                    foreach (XElement view in element.Elements())
                    {
                        if (view.Attribute("name").Value == "Channel")
                        {
                            // One Channel list feeds three features: all three lists are cleared
                            // together and each entry value is added to each, so they hold the
                            // same values after this block.
                            device.ImageAttributes.BackLight.AbleChannel.Clear();
                            device.ImageAttributes.Exposure.AbleChannel.Clear();
                            device.ImageAttributes.DayAndNight.AbleChannel.Clear();


                            foreach (var entry in view.Elements().Descendants("entry"))
                            {

                                device.ImageAttributes.BackLight.AbleChannel.Add(entry.Attribute("value").Value.ToString());
                                device.ImageAttributes.Exposure.AbleChannel.Add(entry.Attribute("value").Value.ToString());
                                device.ImageAttributes.DayAndNight.AbleChannel.Add(entry.Attribute("value").Value.ToString());

                            }
                        }
                    }

                }
                else if (element.Attribute("name").Value.Equals("set"))
                {
                    foreach (XElement set in element.Elements())
                    {
                        switch (set.Attribute("name").Value)
                        {
                            case "CompensationMode":
                                device.ImageAttributes.BackLight.UseAttribute = true;
                                // Compensation modes replace the previous list, in document order.
                                device.ImageAttributes.BackLight.ModeList.Clear();

                                foreach (var entry in set.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.BackLight.ModeList.Add(entry.Attribute("value").Value);
                                }

                                break;
                            // BLCLevel is a list of allowed values, while NormalizedBLCLevel below
                            // is a numeric range; both can be present and are stored separately.
                            case "BLCLevel":
                                device.ImageAttributes.BackLight.BlcLevel.Clear();

                                foreach (var entry in set.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.BackLight.BlcLevel.Add(entry.Attribute("value").Value);
                                }

                                break;
                            case "NormalizedBLCLevel":
                                // First int only; for min="1" max="100" MinBlcLevelDetail is 1 and
                                // MaxBlcLevelDetail is 100.
                                foreach (var entry in set.Elements().Descendants("int"))
                                {
                                    device.ImageAttributes.BackLight.MinBlcLevelDetail = int.Parse(entry.Attribute("min").Value.ToString());
                                    device.ImageAttributes.BackLight.MaxBlcLevelDetail = int.Parse(entry.Attribute("max").Value.ToString());
                                    break;
                                }
                                break;
                            case "WDRLevel":
                                // WDR level options are stored as strings exactly as the entry
                                // values appear.
                                device.ImageAttributes.BackLight.WdrLevel.Clear();

                                foreach (var entry in set.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.BackLight.WdrLevel.Add(entry.Attribute("value").Value);
                                }

                                break;
                            case "HLCLevel":
                                device.ImageAttributes.BackLight.HlcLevel.Clear();

                                foreach (var entry in set.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.BackLight.HlcLevel.Add(entry.Attribute("value").Value);
                                }

                                break;
                            case "NormalizedHLCLevel":
                                foreach (var entry in set.Elements().Descendants("int"))
                                {
                                    // Same first-int range rule as NormalizedBLCLevel, stored in
                                    // the HLC detail fields.
                                    device.ImageAttributes.BackLight.MinHlcLevelDetail = int.Parse(entry.Attribute("min").Value.ToString());
                                    device.ImageAttributes.BackLight.MaxHlcLevelDetail = int.Parse(entry.Attribute("max").Value.ToString());
                                    break;
                                }
                                break;
                            case "HLCMaskTone":
                                foreach (var entry in set.Elements().Descendants("int"))
                                {
                                    // The mask tone range comes from the first int only; the old
                                    // values are kept if the parameter has no int element.
                                    device.ImageAttributes.BackLight.MinHlcMaskTone = int.Parse(entry.Attribute("min").Value.ToString());
                                    device.ImageAttributes.BackLight.MaxHlcMaskTone = int.Parse(entry.Attribute("max").Value.ToString());
                                    break;
                                }
                                break;
                            case "AutoLongShutterSpeed":
                                // Long and short shutter lists go to MaximumShutterSpeed and
                                // MinimumShutterSpeed respectively, each cleared before refilling.
                                device.ImageAttributes.Exposure.MaximumShutterSpeed.Clear();
                                foreach (var entry in set.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.Exposure.MaximumShutterSpeed.Add(entry.Attribute("value").Value);
                                }

                                break;
                            case "AutoShortShutterSpeed":
                                device.ImageAttributes.Exposure.MinimumShutterSpeed.Clear();
                                foreach (var entry in set.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.Exposure.MinimumShutterSpeed.Add(entry.Attribute("value").Value);
                                }

                                break;
                            case "PreferShutterSpeed":
                                device.ImageAttributes.Exposure.PreferShutterSpeed.Clear();
                                foreach (var entry in set.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.Exposure.PreferShutterSpeed.Add(entry.Attribute("value").Value);
                                }

                                break;
                            case "PreferShutterAISupportEnable":
                                {
                                    // Reads the request attribute of the parameter element itself
                                    // rather than a nested child. Convert.ToBoolean accepts true
                                    // or false in any letter case; other text throws
                                    // FormatException and a missing attribute throws
                                    // NullReferenceException, either one ending the whole parse.
                                    bool temp = Convert.ToBoolean(set.Attribute("request").Value.ToString());
                                    device.ImageAttributes.Exposure.IsPreferShutterAISupportEnable = temp;
                                    break;
                                }
                            case "AFLKMode":
                                // Anti-flicker modes are collected into AntiFlcker in document
                                // order.
                                device.ImageAttributes.Exposure.AntiFlcker.Clear();
                                foreach (var entry in set.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.Exposure.AntiFlcker.Add(entry.Attribute("value").Value);
                                }
                                break;
                            case "SSNREnable":
                                device.ImageAttributes.Exposure.SsnrEnable.Clear();
                                // Records the first bool element's true and false attribute texts
                                // as a two-item list, true text first; the break ignores further
                                // bool elements.
                                foreach (var entry in set.Elements().Descendants("bool"))
                                {
                                    device.ImageAttributes.Exposure.SsnrEnable.Add(entry.Attribute("true").Value.ToString());
                                    device.ImageAttributes.Exposure.SsnrEnable.Add(entry.Attribute("false").Value.ToString());
                                    break;
                                }

                                break;
                            case "SSNRMode":
                                device.ImageAttributes.Exposure.SsnrMode.Clear();

                                foreach (var entry in set.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.Exposure.SsnrMode.Add(entry.Attribute("value").Value);
                                }

                                break;
                            case "SSNRLevel":

                                // SsnrLevel is a range object: it is flagged, cleared, then given
                                // the first int's min and max; with no int element it keeps
                                // whatever Clear leaves.
                                device.ImageAttributes.Exposure.SsnrLevel.UseAttribute = true;

                                device.ImageAttributes.Exposure.SsnrLevel.Clear();

                                foreach (var entry in set.Elements().Descendants("int"))
                                {
                                    device.ImageAttributes.Exposure.SsnrLevel.Min = int.Parse(entry.Attribute("min").Value.ToString());
                                    device.ImageAttributes.Exposure.SsnrLevel.Max = int.Parse(entry.Attribute("max").Value.ToString());
                                    break;
                                }
                                break;
                            case "SSNR2DLevel":

                                // Same flag, clear and first-int sequence as SSNRLevel, applied to
                                // the 2D level.
                                device.ImageAttributes.Exposure.Ssnr2DLevel.UseAttribute = true;

                                device.ImageAttributes.Exposure.Ssnr2DLevel.Clear();

                                foreach (var entry in set.Elements().Descendants("int"))
                                {
                                    device.ImageAttributes.Exposure.Ssnr2DLevel.Min = int.Parse(entry.Attribute("min").Value.ToString());
                                    device.ImageAttributes.Exposure.Ssnr2DLevel.Max = int.Parse(entry.Attribute("max").Value.ToString());
                                    break;
                                }
                                break;
                            case "SSNR3DLevel":

                                // Same sequence again for the 3D level.
                                device.ImageAttributes.Exposure.Ssnr3DLevel.UseAttribute = true;

                                device.ImageAttributes.Exposure.Ssnr3DLevel.Clear();

                                foreach (var entry in set.Elements().Descendants("int"))
                                {
                                    device.ImageAttributes.Exposure.Ssnr3DLevel.Min = int.Parse(entry.Attribute("min").Value.ToString());
                                    device.ImageAttributes.Exposure.Ssnr3DLevel.Max = int.Parse(entry.Attribute("max").Value.ToString());
                                    break;
                                }
                                break;
                            case "IrisMode":
                                device.ImageAttributes.Exposure.Iris.Clear();

                                foreach (var entry in set.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.Exposure.Iris.Add(entry.Attribute("value").Value);
                                }
                                break;
                            // Iris modes and F-number options are separate lists; IrisFno entries
                            // stay text and are not converted to numbers.
                            case "IrisFno":
                                device.ImageAttributes.Exposure.IrisFNo.Clear();

                                foreach (var entry in set.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.Exposure.IrisFNo.Add(entry.Attribute("value").Value);
                                }
                                break;
                            case "AGCMode":
                                // AGC mode options replace the Agc list.
                                device.ImageAttributes.Exposure.Agc.Clear();

                                foreach (var entry in set.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.Exposure.Agc.Add(entry.Attribute("value").Value);
                                }
                                break;
                            case "AGCLevel":

                                // AGCLevel and AGCMaxGainLevel both use the range-object sequence:
                                // flag, clear, then the first int's min and max.
                                device.ImageAttributes.Exposure.AGCLevel.UseAttribute = true;

                                device.ImageAttributes.Exposure.AGCLevel.Clear();

                                foreach (var entry in set.Elements().Descendants("int"))
                                {
                                    device.ImageAttributes.Exposure.AGCLevel.Min = int.Parse(entry.Attribute("min").Value.ToString());
                                    device.ImageAttributes.Exposure.AGCLevel.Max = int.Parse(entry.Attribute("max").Value.ToString());
                                    break;
                                }
                                break;
                            case "AGCMaxGainLevel":

                                device.ImageAttributes.Exposure.AGCMaxGainLevel.UseAttribute = true;

                                device.ImageAttributes.Exposure.AGCMaxGainLevel.Clear();

                                foreach (var entry in set.Elements().Descendants("int"))
                                {
                                    device.ImageAttributes.Exposure.AGCMaxGainLevel.Min = int.Parse(entry.Attribute("min").Value.ToString());
                                    device.ImageAttributes.Exposure.AGCMaxGainLevel.Max = int.Parse(entry.Attribute("max").Value.ToString());
                                    break;
                                }

                                break;
                            case "DayNightMode":
                                // Day/night modes, switching time and switching mode go to Mode,
                                // DwellTime and Duration respectively, each rebuilt from its
                                // entries.
                                device.ImageAttributes.DayAndNight.Mode.Clear();

                                foreach (var entry in set.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.DayAndNight.Mode.Add(entry.Attribute("value").Value);
                                }

                                break;
                            case "DayNightSwitchingTime":
                                device.ImageAttributes.DayAndNight.DwellTime.Clear();
                                foreach (var entry in set.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.DayAndNight.DwellTime.Add(entry.Attribute("value").Value);
                                }

                                break;
                            case "DayNightSwitchingMode":
                                device.ImageAttributes.DayAndNight.Duration.Clear();

                                foreach (var entry in set.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.DayAndNight.Duration.Add(entry.Attribute("value").Value);
                                }

                                break;
                            case "DayNightAlarmIn":
                                // Alarm input options are rebuilt the same way.
                                device.ImageAttributes.DayAndNight.AlarmIn.Clear();

                                foreach (var entry in set.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.DayAndNight.AlarmIn.Add(entry.Attribute("value").Value);
                                }
                                break;
                            case "ThermalColorPalette":
                                // GetColorPaletteAttribute clears and refills this same list, so
                                // whichever of the camera and thermalpalettesetting submenus comes
                                // later in the document decides the final palette list.
                                device.ImageAttributes.ThermalColorPalette.PaletteType.Clear();
                                foreach (var entry in set.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.ThermalColorPalette.PaletteType.Add(entry.Attribute("value").Value.ToString());
                                }
                                break;
                            case "ThermalVariationSensitivity":
                                // Also written by GetColorPaletteAttribute; the later submenu's
                                // first int wins, and if it has no int element the earlier range
                                // stays.
                                foreach (var entry in set.Elements().Descendants("int"))
                                {
                                    device.ImageAttributes.ThermalColorPalette.MinthermalVariationSensitivity = int.Parse(entry.Attribute("min").Value.ToString());
                                    device.ImageAttributes.ThermalColorPalette.MaxthermalVariationSensitivity = int.Parse(entry.Attribute("max").Value.ToString());
                                    break;
                                }
                                break;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Reads the imageenhancements submenu: brightness, sharpness, gamma, saturation and defog
        /// ranges, defog modes, and the DIS options.
        /// </summary>
        void GetImageEnhancementsAttribute(XElement rootElement)
        {

            device.ImageAttributes.Special.UseAttribute = true;

            // Reset on every call so defog support is reported only when this response contains
            // DefogMode.
            device.ImageAttributes.Special.DefogUse = false;

            foreach (XElement element in rootElement.Elements())
            {
                if (element.Attribute("name").Value.Equals("view"))
                {

                    foreach (XElement view in element.Elements())
                    {
                        if (view.Attribute("name").Value == "Channel")
                        {
                            device.ImageAttributes.Special.AbleChannel.Clear();

                            foreach (var entry in view.Elements().Descendants("entry"))
                            {
                                device.ImageAttributes.Special.AbleChannel.Add(entry.Attribute("value").Value.ToString());
                            }
                        }
                    }

                }
                else if (element.Attribute("name").Value.Equals("set"))
                {
                    foreach (XElement set in element.Elements())
                    {
                        switch (set.Attribute("name").Value)
                        {
                            case "Brightness":

                                foreach (var attribute in set.Elements().Descendants("int"))
                                {
                                    // Brightness is stored on Exposure, not on Special, although
                                    // it arrives in this submenu; first int only.
                                    device.ImageAttributes.Exposure.MinBrightNess = int.Parse(attribute.Attribute("min").Value.ToString());
                                    device.ImageAttributes.Exposure.MaxBrightNess = int.Parse(attribute.Attribute("max").Value.ToString());
                                    break;
                                }


                                break;
                            case "SharpnessLevel":


                                foreach (var attribute in set.Elements().Descendants("int"))
                                {
                                    // Sharpness, gamma and saturation each take min and max from
                                    // the first int element of their own parameter; min="0"
                                    // max="32" gives a 0 to 32 range.
                                    device.ImageAttributes.Special.SharpnessMinLevel = int.Parse(attribute.Attribute("min").Value.ToString());
                                    device.ImageAttributes.Special.SharpnessMaxLevel = int.Parse(attribute.Attribute("max").Value.ToString());
                                    break;
                                }
                                break;
                            case "Gamma":
                                foreach (var attribute in set.Elements().Descendants("int"))
                                {
                                    device.ImageAttributes.Special.GammaMinLevel = int.Parse(attribute.Attribute("min").Value.ToString());
                                    device.ImageAttributes.Special.GammaMaxLevel = int.Parse(attribute.Attribute("max").Value.ToString());
                                    break;
                                }
                                break;
                            case "Saturation":
                                foreach (var attribute in set.Elements().Descendants("int"))
                                {
                                    device.ImageAttributes.Special.SaturationMinLevel = int.Parse(attribute.Attribute("min").Value.ToString());
                                    device.ImageAttributes.Special.SaturationMaxLevel = int.Parse(attribute.Attribute("max").Value.ToString());
                                    break;
                                }
                                break;
                            case "DefogMode":
                                device.ImageAttributes.Special.DefogMode.Clear();

                                foreach (var entry in set.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.Special.DefogMode.Add(entry.Attribute("value").Value);
                                }

                                // DefogUse becomes true here, after the modes are collected, even
                                // if the mode list is empty.
                                device.ImageAttributes.Special.DefogUse = true;


                                break;
                            case "DefogLevel":
                                foreach (var attribute in set.Elements().Descendants("int"))
                                {
                                    // The defog level range follows the first-int rule and is read
                                    // whether or not DefogMode appeared.
                                    device.ImageAttributes.Special.DefogMinLevel = int.Parse(attribute.Attribute("min").Value.ToString());
                                    device.ImageAttributes.Special.DefogMaxLevel = int.Parse(attribute.Attribute("max").Value.ToString());
                                    break;
                                }
                                break;
                            case "DISEnable":
                                device.ImageAttributes.Special.DisMode.Clear();

                                // No break in this loop, so every bool element adds its true and
                                // false texts; two bool elements give a four-item list.
                                foreach (var entry in set.Elements().Descendants("bool"))
                                {
                                    device.ImageAttributes.Special.DisMode.Add(entry.Attribute("true").Value.ToString());
                                    device.ImageAttributes.Special.DisMode.Add(entry.Attribute("false").Value.ToString());
                                }

                                // DisEnable is set on the parameter's presence, independent of how
                                // many items DisMode received.
                                device.ImageAttributes.Special.DisEnable = true;


                                break;
                        }
                    }


                }
            }
        }

        /// <summary>
        /// Reads the overlay submenu: channels, title enable options and length limit, title and
        /// time positions, time format, weekday options and font sizes.
        /// </summary>
        void GetOverlayAttribute(XElement rootElement)
        {
            device.ImageAttributes.Osd.UseAttribute = true;

            foreach (XElement element in rootElement.Elements())
            {
                if (element.Attribute("name").Value.Equals("view"))
                {

                    foreach (XElement view in element.Elements())
                    {
                        if (view.Attribute("name").Value == "Channel")
                        {
                            device.ImageAttributes.Osd.AbleChannel.Clear();

                            foreach (var entry in view.Elements().Descendants("entry"))
                            {
                                device.ImageAttributes.Osd.AbleChannel.Add(entry.Attribute("value").Value.ToString());
                            }
                        }
                    }

                }
                else if (element.Attribute("name").Value.Equals("set"))
                {
                    foreach (XElement set in element.Elements())
                    {
                        switch (set.Attribute("name").Value)
                        {
                            case "TitleEnable":

                                device.ImageAttributes.Osd.TitleEnable.Clear();

                                // UseTilte is set from the TitleEnable parameter alone; the Title
                                // parameter below only sets the length.
                                device.ImageAttributes.Osd.UseTilte = true;

                                foreach (var entry in set.Elements().Descendants("bool"))
                                {
                                    device.ImageAttributes.Osd.TitleEnable.Add(entry.Attribute("true").Value.ToString());
                                    device.ImageAttributes.Osd.TitleEnable.Add(entry.Attribute("false").Value.ToString());
                                    break;
                                }


                                break;
                            case "Title":

                                foreach (var entry in set.Elements().Descendants("string"))
                                {
                                    // Reads maxlen from the first string element; a string without
                                    // maxlen throws, and a Title parameter without a string
                                    // element leaves TitleLength unchanged.
                                    device.ImageAttributes.Osd.TitleLength = int.Parse(entry.Attribute("maxlen").Value.ToString());
                                    break;
                                }

                                break;
                            case "TitlePositionX":
                                foreach (var entry in set.Elements().Descendants("int"))
                                {
                                    // X and Y position ranges for the title and the time each come
                                    // from the first int element of their own parameter.
                                    device.ImageAttributes.Osd.TitlePositionMinX = int.Parse(entry.Attribute("min").Value.ToString());
                                    device.ImageAttributes.Osd.TitlePositionMaxX = int.Parse(entry.Attribute("max").Value.ToString());
                                    break;
                                }
                                break;
                            case "TitlePositionY":
                                foreach (var entry in set.Elements().Descendants("int"))
                                {
                                    device.ImageAttributes.Osd.TitlePositionMinY = int.Parse(entry.Attribute("min").Value.ToString());
                                    device.ImageAttributes.Osd.TitlePositionMaxY = int.Parse(entry.Attribute("max").Value.ToString());
                                    break;
                                }
                                break;
                            case "TimeEnable":
                                // Time enable options are the true and false texts of the first
                                // bool element.
                                device.ImageAttributes.Osd.TimeEnable.Clear();
                                foreach (var entry in set.Elements().Descendants("bool"))
                                {
                                    device.ImageAttributes.Osd.TimeEnable.Add(entry.Attribute("true").Value.ToString());
                                    device.ImageAttributes.Osd.TimeEnable.Add(entry.Attribute("false").Value.ToString());
                                    break;
                                }
                                break;
                            case "TimeFormat":
                                device.ImageAttributes.Osd.TimeFormat.Clear();

                                foreach (var entry in set.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.Osd.TimeFormat.Add(entry.Attribute("value").Value);
                                }

                                // Time display support is tied to TimeFormat and set after the
                                // format list is rebuilt.
                                device.ImageAttributes.Osd.UseTimeDisplay = true;
                                break;
                            case "TimePositionX":
                                foreach (var entry in set.Elements().Descendants("int"))
                                {
                                    device.ImageAttributes.Osd.TimePositionMinX = int.Parse(entry.Attribute("min").Value.ToString());
                                    device.ImageAttributes.Osd.TimePositionMaxX = int.Parse(entry.Attribute("max").Value.ToString());
                                    break;
                                }
                                break;
                            case "TimePositionY":
                                foreach (var entry in set.Elements().Descendants("int"))
                                {
                                    device.ImageAttributes.Osd.TimePositionMinY = int.Parse(entry.Attribute("min").Value.ToString());
                                    device.ImageAttributes.Osd.TimePositionMaxY = int.Parse(entry.Attribute("max").Value.ToString());
                                    break;
                                }
                                break;
                            case "WeekdayEnable":
                                // Weekday options follow the same first-bool, two-item pattern.
                                device.ImageAttributes.Osd.WeekDayEnable.Clear();

                                foreach (var entry in set.Elements().Descendants("bool"))
                                {
                                    device.ImageAttributes.Osd.WeekDayEnable.Add(entry.Attribute("true").Value.ToString());
                                    device.ImageAttributes.Osd.WeekDayEnable.Add(entry.Attribute("false").Value.ToString());
                                    break;
                                }
                                break;
                            case "FontSize":

                                // These font sizes are kept separate from
                                // MultiLineOverlay.FontSize, which its own reader fills.
                                device.ImageAttributes.Osd.FontSize.Clear();

                                foreach (var entry in set.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.Osd.FontSize.Add(entry.Attribute("value").Value);
                                }

                                break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Reads the multilineosd submenu. Its parameters sit under an add/update element rather
        /// than set, and a set element here is ignored.
        /// </summary>
        void GetMultiLineOverlayAttribute(XElement rootElement)
        {
            device.ImageAttributes.MultiLineOverlay.UseAttribute = true;

            foreach (XElement element in rootElement.Elements())
            {
                if (element.Attribute("name").Value.Equals("view"))
                {

                    foreach (XElement view in element.Elements())
                    {
                        if (view.Attribute("name").Value == "Channel")
                        {
                            device.ImageAttributes.MultiLineOverlay.AbleChannel.Clear();

                            foreach (var entry in view.Elements().Descendants("entry"))
                            {
                                device.ImageAttributes.MultiLineOverlay.AbleChannel.Add(entry.Attribute("value").Value.ToString());
                            }
                        }
                    }

                }
                else if (element.Attribute("name").Value.Equals("add/update"))
                {
                    // Parameters below add/update are matched by name; unlisted names are skipped.
                    foreach (XElement set in element.Elements())
                    {
                        switch (set.Attribute("name").Value)
                        {

                            case "Index":
                                device.ImageAttributes.MultiLineOverlay.Index.Clear();

                                foreach (var attribute in set.Elements().Descendants("int"))
                                {
                                    // Index holds two numbers, not a list of indexes: the first
                                    // int's min at position 0 and its max at position 1, so
                                    // min="1" max="5" gives [1, 5].
                                    device.ImageAttributes.MultiLineOverlay.Index.Add(int.Parse(attribute.Attribute("min").Value.ToString()));
                                    device.ImageAttributes.MultiLineOverlay.Index.Add(int.Parse(attribute.Attribute("max").Value.ToString()));
                                    break;
                                }
                                break;
                            case "OSDType":
                                device.ImageAttributes.MultiLineOverlay.OSDType.Clear();

                                foreach (var entry in set.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.MultiLineOverlay.OSDType.Add(entry.Attribute("value").Value);
                                }


                                break;
                            case "DateFormat":
                                device.ImageAttributes.MultiLineOverlay.DateFormat.Clear();

                                foreach (var entry in set.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.MultiLineOverlay.DateFormat.Add(entry.Attribute("value").Value);
                                }


                                break;
                            case "OSD":
                                foreach (var entry in set.Elements().Descendants("string"))
                                {
                                    // Both length bounds are optional; a bound missing from the
                                    // first string element keeps its previous value.
                                    if (entry.Attribute("minlen") != null)
                                    {
                                        device.ImageAttributes.MultiLineOverlay.OsdMin = int.Parse(entry.Attribute("minlen").Value.ToString());
                                    }
                                    if(entry.Attribute("maxlen") != null)
                                    {
                                        device.ImageAttributes.MultiLineOverlay.OsdMax = int.Parse(entry.Attribute("maxlen").Value.ToString());
                                    }
                                    break;
                                }

                                break;
                            case "PositionX":
                                foreach (var entry in set.Elements().Descendants("int"))
                                {
                                    // Position ranges use the first int element, the same rule as
                                    // the single-line overlay.
                                    device.ImageAttributes.MultiLineOverlay.PositionMinX = int.Parse(entry.Attribute("min").Value.ToString());
                                    device.ImageAttributes.MultiLineOverlay.PositionMaxX = int.Parse(entry.Attribute("max").Value.ToString());
                                    break;
                                }
                                break;
                            case "PositionY":
                                foreach (var entry in set.Elements().Descendants("int"))
                                {
                                    device.ImageAttributes.MultiLineOverlay.PositionMinY = int.Parse(entry.Attribute("min").Value.ToString());
                                    device.ImageAttributes.MultiLineOverlay.PositionMaxY = int.Parse(entry.Attribute("max").Value.ToString());
                                    break;
                                }
                                break;
                            case "FontSize":
                                // Font size, color and transparency options are each cleared and
                                // rebuilt from their entry values.
                                device.ImageAttributes.MultiLineOverlay.FontSize.Clear();

                                foreach (var entry in set.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.MultiLineOverlay.FontSize.Add(entry.Attribute("value").Value);
                                }

                                break;
                            case "OSDColor":
                                device.ImageAttributes.MultiLineOverlay.OSDColor.Clear();

                                foreach (var entry in set.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.MultiLineOverlay.OSDColor.Add(entry.Attribute("value").Value);
                                }

                                break;
                            case "Transparency":
                                device.ImageAttributes.MultiLineOverlay.Transparency.Clear();

                                foreach (var entry in set.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.MultiLineOverlay.Transparency.Add(entry.Attribute("value").Value);
                                }

                                break;

                        }
                    }
                }
            }
        }


        /// <summary>
        /// Reads the irled submenu: channels, LED mode options and the first int's level range.
        /// </summary>
        void GetIrLedAttribute(XElement rootElement)
        {
            device.ImageAttributes.IrLed.UseAttribute = true;

            foreach (XElement element in rootElement.Elements())
            {
                if (element.Attribute("name").Value.Equals("view"))
                {

                    foreach (XElement view in element.Elements())
                    {
                        if (view.Attribute("name").Value == "Channel")
                        {
                            device.ImageAttributes.IrLed.AbleChannel.Clear();

                            foreach (var entry in view.Elements().Descendants("entry"))
                            {
                                device.ImageAttributes.IrLed.AbleChannel.Add(entry.Attribute("value").Value.ToString());
                            }
                        }
                    }

                }
                else if (element.Attribute("name").Value.Equals("set"))
                {
                    foreach (XElement set in element.Elements())
                    {
                        switch (set.Attribute("name").Value)
                        {
                            case "Mode":

                                device.ImageAttributes.IrLed.Mode.Clear();

                                foreach (var entry in set.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.IrLed.Mode.Add(entry.Attribute("value").Value.ToString());
                                }

                                break;
                            case "Level":
                                foreach (var attribute in set.Elements().Descendants("int"))
                                {
                                    device.ImageAttributes.IrLed.MinLevel = int.Parse(attribute.Attribute("min").Value.ToString());
                                    device.ImageAttributes.IrLed.MaxLevel = int.Parse(attribute.Attribute("max").Value.ToString());
                                    break;
                                }

                                break;

                        }
                    }

                }
            }
        }

        /// <summary>
        /// Reads the imageoptions submenu, using only its view section: the channel list and the
        /// MaxAGCSensorFrameRate options. Any set or control section is not read.
        /// </summary>
        void GetSensorAttribute(XElement rootElement)
        {
            device.ImageAttributes.Sensor.UseAttribute = true;

            foreach (XElement element in rootElement.Elements())
            {
                if (element.Attribute("name").Value.Equals("view"))
                {

                    foreach (XElement view in element.Elements())
                    {
                        // This reader switches on view parameter names, so view children other
                        // than the two listed are skipped.
                        switch (view.Attribute("name").Value)
                        {
                            case "Channel":
                                device.ImageAttributes.Sensor.AbleChannel.Clear();

                                foreach (var entry in view.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.Sensor.AbleChannel.Add(entry.Attribute("value").Value.ToString());
                                }

                                break;
                            case "MaxAGCSensorFrameRate":
                                // Sensor frame-rate options use the same entry search as channels,
                                // below the parameter's children.
                                device.ImageAttributes.Sensor.SensorRange.Clear();
                                foreach (var entry in view.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.Sensor.SensorRange.Add(entry.Attribute("value").Value.ToString());
                                }
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the thermalpalettesetting submenu: channels, palette types and the variation
        /// sensitivity range, sharing storage with the camera reader.
        /// </summary>
        void GetColorPaletteAttribute(XElement rootElement)
        {
            device.ImageAttributes.ThermalColorPalette.UseAttribute = true;

            foreach (XElement element in rootElement.Elements())
            {
                if (element.Attribute("name").Value.Equals("view"))
                {

                    foreach (XElement view in element.Elements())
                    {
                        if (view.Attribute("name").Value == "Channel")
                        {
                            device.ImageAttributes.ThermalColorPalette.AbleChannel.Clear();

                            foreach (var entry in view.Elements().Descendants("entry"))
                            {
                                device.ImageAttributes.ThermalColorPalette.AbleChannel.Add(entry.Attribute("value").Value.ToString());
                            }
                        }
                    }

                }
                else if (element.Attribute("name").Value.Equals("set"))
                {
                    foreach (XElement set in element.Elements())
                    {
                        switch (set.Attribute("name").Value)
                        {
                            case "ThermalColorPalette":
                                device.ImageAttributes.ThermalColorPalette.PaletteType.Clear();
                                foreach (var entry in set.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.ThermalColorPalette.PaletteType.Add(entry.Attribute("value").Value.ToString());
                                }
                                break;
                            case "ThermalVariationSensitivity":
                                foreach (var entry in set.Elements().Descendants("int"))
                                {
                                    device.ImageAttributes.ThermalColorPalette.MinthermalVariationSensitivity = int.Parse(entry.Attribute("min").Value.ToString());
                                    device.ImageAttributes.ThermalColorPalette.MaxthermalVariationSensitivity = int.Parse(entry.Attribute("max").Value.ToString());
                                    break;
                                }
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the flip submenu; only its channel list is stored, and set or control sections are
        /// ignored.
        /// </summary>
        void GetFlipAttribute(XElement rootElement)
        {
            device.ImageAttributes.Flip.UseAttribute = true;

            foreach (XElement element in rootElement.Elements())
            {
                if (element.Attribute("name").Value.Equals("view"))
                {

                    foreach (XElement view in element.Elements())
                    {
                        switch (view.Attribute("name").Value)
                        {
                            case "Channel":
                                device.ImageAttributes.Flip.AbleChannel.Clear();

                                foreach (var entry in view.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.Flip.AbleChannel.Add(entry.Attribute("value").Value.ToString());
                                }

                                break;

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the focus submenu: channels from view, and from control a fallback channel range
        /// plus focus, zoom and mode options.
        /// </summary>
        void GetFocusAttribute(XElement rootElement)
        {
            device.ImageAttributes.Focus.UseAttribute = true;

            foreach (XElement element in rootElement.Elements())
            {
                if (element.Attribute("name").Value.Equals("view"))
                {
                    foreach (XElement view in element.Elements())
                    {
                        if (view.Attribute("name").Value == "Channel")
                        {
                            device.ImageAttributes.Focus.AbleChannel.Clear();

                            foreach (var entry in view.Elements().Descendants("entry"))
                            {
                                device.ImageAttributes.Focus.AbleChannel.Add(entry.Attribute("value").Value.ToString());
                            }
                        }
                    }

                }
                else if (element.Attribute("name").Value.Equals("control"))
                {
                    foreach (XElement control in element.Elements())
                    {
                        switch (control.Attribute("name").Value)
                        {
                            case "Channel":
                                var ChannelList = control.Elements().Descendants("int");

                                // The control range is used only when view produced no channels.
                                // This depends on document order: if control comes before view,
                                // the range is added here and then replaced when view clears the
                                // list.
                                if (device.ImageAttributes.Focus.AbleChannel.Count == 0)
                                {
                                    int Minlevel = 0;
                                    int Maxlevel = 0;
                                    // No break, so the last int element decides both bounds; with
                                    // no int element both stay 0.
                                    foreach (var attribute in ChannelList)
                                    {
                                        Minlevel = int.Parse(attribute.Attribute("min").Value.ToString());
                                        Maxlevel = int.Parse(attribute.Attribute("max").Value.ToString());
                                    }
                                    // Adds every integer from min to max inclusive as text:
                                    // min="0" max="3" gives "0", "1", "2", "3"; no int element
                                    // gives just "0"; a min above max adds nothing.
                                    for (int i = Minlevel; i <= Maxlevel; i++)
                                    {
                                        device.ImageAttributes.Focus.AbleChannel.Add(i.ToString());
                                    }
                                }
                                break;
                            case "Focus":
                                // Focus, zoom and mode options are each cleared and rebuilt from
                                // the entries below their own control element.
                                device.ImageAttributes.Focus.FocusCtrl.Clear();
                                foreach (var entry in control.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.Focus.FocusCtrl.Add(entry.Attribute("value").Value.ToString());
                                }

                                break;
                            case "Zoom":
                                device.ImageAttributes.Focus.ZoomCtrl.Clear();
                                foreach (var entry in control.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.Focus.ZoomCtrl.Add(entry.Attribute("value").Value.ToString());
                                }

                                break;
                            case "Mode":
                                device.ImageAttributes.Focus.Mode.Clear();

                                foreach (var entry in control.Elements().Descendants("entry"))
                                {
                                    device.ImageAttributes.Focus.Mode.Add(entry.Attribute("value").Value.ToString());
                                }
                                break;

                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Wait callback shared by every request in this class, redirect hops included.
        /// </summary>
        void Timeout(object obj, bool bResult)
        {
            // bResult is true only when the 25-second wait expired; when the response arrived
            // first it is false and nothing happens here, since the response handler reports.
            if (bResult)
            {
                // Reports a fixed string using the current device and callback fields.
                callback(device, "Timeout NotConnect", null);
            }
        }
        #endregion[====]


        /// <summary>
        /// Starts a query for per-channel image options and returns at once; results arrive through
        /// callback from ResponseGetCameraImageOptions or Timeout.
        /// </summary>
        public FunctionErrorCode GetCameraImageOptions(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this.device = device;
            this.callback = callback;
            // Stored for ReadCameraImageOptions, which runs later on the completion thread and
            // builds its key prefixes from it.
            cameraImageOptions_ChannelNumber = channelNumber;
            FunctionErrorCode result = FunctionErrorCode.Success;
            // The response to this request is parsed as CRLF-separated text lines, not as XML.
            SunapiWebRequest webRequest = new SunapiWebRequest(device, "/stw-cgi/image.cgi?msubmenu=imageoptions&action=view");

            try
            {
                // Same 25,000 ms wait and Timeout as GetAttributeImage.
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(ResponseGetCameraImageOptions).AsyncWaitHandle, Timeout, null, 25 * 1000, true);
            }
            catch (WebException)
            {
                // A WebException at start returns LoginFail, and no handler is registered.
                result = FunctionErrorCode.LoginFail;
                return result;
            }
            return result;
        }

        /// <summary>
        /// Same redirect and timeout handling as ResponseGetAttributeImage. A failed parse is
        /// reported as "Fail" and a web error by its StateCheck state; the finally block reports
        /// Success otherwise.
        /// </summary>
        void ResponseGetCameraImageOptions(IAsyncResult result)
        {
            // Empty string marks no outcome yet; the parser path and the catch are the only places
            // that replace it.
            string strResult = "";
            bool redirected = false;

                try
                {
                HttpWebResponse httpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                    if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                    {
                        string LocacationURL = DataDefine.GetRedirectLocation(httpWebResponse);
                        httpWebResponse.Close();
                        // An empty location ends the chain; strResult is still empty at that
                        // point, so the Success state is reported.
                        if (LocacationURL.Equals(""))
                        {
                            return;
                        }

                        SunapiWebRequest webRequest = new SunapiWebRequest(device, LocacationURL, true);

                        // Re-registers this handler with the same Timeout, so each hop gets its
                        // own 25-second wait.
                        ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(ResponseGetCameraImageOptions).AsyncWaitHandle, Timeout, null, 25 * 1000, true);
                        redirected = true;
                    }
                    else
                    {

                            // Parsing runs before Close because ReadCameraImageOptions reads the
                            // response stream; only a non-Success result changes strResult.
                            if (ReadCameraImageOptions(httpWebResponse) != FunctionErrorCode.Success)
                            {
                                strResult = "Fail";
                            }

                        httpWebResponse.Close();
                    }
                }
                catch (WebException except)
                {
                    Console.WriteLine(except.Message.ToString());
                    // A WebException from the first request or from any hop is mapped by
                    // StateCheck from its status.
                    strResult = device.StateCheck(except.Status);
                }
                finally
                {
                    if (!redirected)
                    {
                        if (strResult == "")
                            strResult = device.StateCheck(WebExceptionStatus.Success);
                        callback(device, strResult, null);
                    }
                }
            }

        /// <summary>
        /// Parses a text response of key=value lines for the channel in
        /// cameraImageOptions_ChannelNumber. It stores the supported special characters and, for
        /// each font-size key, a title or date position value in one of four dictionaries. Any
        /// exception is logged and turned into Fail.
        /// </summary>
        FunctionErrorCode ReadCameraImageOptions(HttpWebResponse httpWebResponse)
        {
            try
            {
                StreamReader stream = new StreamReader(httpWebResponse.GetResponseStream());

                // Lines are split only on CRLF, so a body using bare LF stays a single string. An
                // empty body gives one empty string, which matches nothing and still returns
                // Success.
                string[] sVal = Regex.Split(stream.ReadToEnd(), "\r\n");

                // A first line of NG reports failure before the dictionaries are cleared, so
                // values from an earlier query remain.
                if (sVal.Length > 0 && sVal[0].Equals("NG"))
                    return FunctionErrorCode.Fail;

                // Full key prefix including the equals sign; for channel 0 it is
                // Channel.0.OSDType.Title.SupportedSpecialCharacters=.
                string SpecialCharReq = "Channel." + cameraImageOptions_ChannelNumber + ".OSDType.Title.SupportedSpecialCharacters=";
                // Prefix for font-size keys; for channel 2 it is Channel.2.FontSize. and the rest
                // of the key is split below.
                string FontSizeReq = "Channel." + cameraImageOptions_ChannelNumber + ".FontSize.";

                // All four dictionaries are emptied before parsing, so entries from an earlier
                // query or channel do not survive a successful read.
                device.ImageAttributes.MultiLineOverlay.Title_MAXpositionX_FontSize.Clear();
                device.ImageAttributes.MultiLineOverlay.Date_MAXpositionX_FontSize.Clear();
                device.ImageAttributes.MultiLineOverlay.Title_MAXpositionY_FontSize.Clear();
                device.ImageAttributes.MultiLineOverlay.Date_MAXpositionY_FontSize.Clear();

                foreach (string str in sVal)
                {
                    // Only lines starting with one of the two prefixes are examined; other keys
                    // and other channels are skipped.
                    if (str.StartsWith(SpecialCharReq) || str.StartsWith(FontSizeReq))
                    {
                        if (str.Contains(SpecialCharReq))
                        {
                            // Everything after the prefix is kept, further equals signs included;
                            // if several lines match, the last one wins.
                            device.ImageAttributes.MultiLineOverlay.SupportedSpecialCharacters = str.Substring(SpecialCharReq.Length);
                        }
                        else if (str.Contains(FontSizeReq))
                        {
                            // For channel 0 and the line
                            // Channel.0.FontSize.2.a.Title.PositionX=640, FontArr is [2, a, Title,
                            // PositionX=640], so Channel becomes 2 and TextMode becomes Title.
                            string[] FontArr = str.Substring(FontSizeReq.Length).Split('.');
                            

                            // Channel here is the field after FontSize, not
                            // cameraImageOptions_ChannelNumber, and it becomes the dictionary key.
                            string Channel = "";
                            string TextMode = "";
                            string PositionType = "";

                            // ValueArr[1] is the text between the first and second equals signs; a
                            // matching line without one throws when ValueArr[1] is read, and the
                            // catch turns that into Fail.
                            string[] ValueArr = str.Split('=');
                         
                            if (FontArr.Length > 0)
                            {
                                Channel = FontArr[0];
                            }

                            if (FontArr.Length > 2)
                            {
                                TextMode = FontArr[2];
                            }

                            // PositionType is field 6 of the whole key: in the example above the
                            // fields are Channel, 0, FontSize, 2, a, Title, PositionX, so it is
                            // PositionX and the value stored is 640.
                            string[] ArrType = ValueArr[0].Split('.');
                            if (ArrType.Length > 6)
                            {
                                PositionType = ArrType[6];
                            }

                            // Lines too short to carry both a channel and a text mode are ignored.
                            if (! String.IsNullOrEmpty(Channel) && ! String.IsNullOrEmpty(TextMode))
                            {
                                if (TextMode.Equals("Title"))
                                {
                                    // ContainsKey keeps the first value seen for each channel;
                                    // later lines with the same channel and position type do not
                                    // overwrite it. Position types other than PositionX and
                                    // PositionY are ignored.
                                    if (PositionType.Equals("PositionX") && !device.ImageAttributes.MultiLineOverlay.Title_MAXpositionX_FontSize.ContainsKey(Channel))
                                    {
                                        device.ImageAttributes.MultiLineOverlay.Title_MAXpositionX_FontSize.Add(Channel, ValueArr[1]);
                                    }
                                    else if (PositionType.Equals("PositionY") && !device.ImageAttributes.MultiLineOverlay.Title_MAXpositionY_FontSize.ContainsKey(Channel))
                                    {
                                        device.ImageAttributes.MultiLineOverlay.Title_MAXpositionY_FontSize.Add(Channel, ValueArr[1]);
                                    }
                                }
                                else if (TextMode.Equals("Date"))
                                {
                                    // Date lines follow the same first-wins rule in their own two
                                    // dictionaries; text modes other than Title and Date are
                                    // ignored.
                                    if (PositionType.Equals("PositionX") && !device.ImageAttributes.MultiLineOverlay.Date_MAXpositionX_FontSize.ContainsKey(Channel))
                                    {
                                        device.ImageAttributes.MultiLineOverlay.Date_MAXpositionX_FontSize.Add(Channel, ValueArr[1]);
                                    }
                                    else if (PositionType.Equals("PositionY") && !device.ImageAttributes.MultiLineOverlay.Date_MAXpositionY_FontSize.ContainsKey(Channel))
                                    {
                                        device.ImageAttributes.MultiLineOverlay.Date_MAXpositionY_FontSize.Add(Channel, ValueArr[1]);
                                    }
                                }
                                
                            }
                        }
                    }
                }
            }
            catch (Exception except)
            {
                Console.WriteLine(string.Format("{0}", except));
                // Any failure returns Fail, and the dictionaries keep whatever was added before
                // the exception.
                return FunctionErrorCode.Fail;
            }

            // Success is returned even when no matching key was found.
            return FunctionErrorCode.Success;
        }

    }
}
