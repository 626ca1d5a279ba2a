/*
 * Reads and sets thermal camera image settings through the SUNAPI image.cgi camera submenu. A get
 * parses "Channel.N.Name=Value" lines into device.Channel[N].CamSetup.Thermal. A set builds its
 * query from a ThermalObject and treats a first reply line of "NG" as failure. Both public methods
 * store the device and callback in fields that the asynchronous handlers read. The get and every
 * redirect hop have a 25-second wait, and on expiry it also records a timeout on the device
 * through StateChange.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    class CgiTemperatureSystem : ITemperatureSystem
    {
        private RemoteDevice _device;
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback;

        public FunctionErrorCode SetColorPalette(RemoteDevice device, ThermalObject thermalObject, string channel, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;

            return SetColorPalette(device, thermalObject, channel);
        }

        /// <summary>
        /// Unlike the set, the get builds its request inline and hands the response to
        /// ResponseGetColorPalette. Only a WebException thrown synchronously by BeginGetResponse
        /// gives LoginFail.
        /// </summary>
        public FunctionErrorCode GetColorPalette(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;

            FunctionErrorCode functionError = FunctionErrorCode.Success;

            SunapiWebRequest webRequestWithSunapi = new SunapiWebRequest(device, "/stw-cgi/image.cgi?msubmenu=camera&action=view", false);

            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequestWithSunapi.BeginGetResponse(ResponseGetColorPalette).AsyncWaitHandle, TimeoutCallback, null, 25000, true);
            }
            catch (WebException)
            {
                functionError = FunctionErrorCode.LoginFail;
                return functionError;
            }

            return functionError;
        }

        private FunctionErrorCode SetColorPalette(RemoteDevice device, ThermalObject thermalObject, string channel)
        {
            FunctionErrorCode functionError = FunctionErrorCode.Success;
            // Values are appended as they are. For example, palette "P1", channel "0" and
            // sensitivity 3 give
            // "...&ThermalColorPalette=P1&Channel=0&ThermalVariationSensitivity=3".
            var strCgiCommand = "/stw-cgi/image.cgi?msubmenu=camera&action=set&ThermalColorPalette=" +
                thermalObject.ThermalColorPalette + "&Channel=" + channel;

            // When the sensitivity is null, the parameter is left out of the query entirely.
            if (thermalObject.ThermalVariationSensitivity != null)
            {
                strCgiCommand += "&ThermalVariationSensitivity=" + thermalObject.ThermalVariationSensitivity.ToString();
            }

            var webRequestWithSunapi = new SunapiWebRequest(device, strCgiCommand, false);
            
            try
            {
                // No wait handle is registered for this first set request, so TimeoutCallback does
                // not run for it. A redirected set request does get the 25-second wait.
                webRequestWithSunapi.BeginGetResponse(ResponseColorPaletteAsync);
            }
            catch (WebException)
            {
                functionError = FunctionErrorCode.LoginFail;
                return functionError;
            }
            return functionError;
        }

        /// <summary>
        /// Handles the set reply and follows redirects back into itself. It reports "Fail" on an
        /// "NG" first line or on any WebException or IOException, and "Success" otherwise.
        /// </summary>
        public void ResponseColorPaletteAsync(IAsyncResult result)
        {
            string state;

            try
            {
                var httpWebRequest = (HttpWebRequest)result.AsyncState;
                HttpWebResponse response = httpWebRequest.EndGetResponse(result) as HttpWebResponse;

                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    var location = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    if (location.Equals("")) return;

                    var webRequestWithSunapi = new SunapiWebRequest(_device, location, true);

                    ThreadPool.RegisterWaitForSingleObject(webRequestWithSunapi.BeginGetResponse(ResponseColorPaletteAsync).AsyncWaitHandle, TimeoutCallback, null, 25000, true);
                    return;
                }
                using (var dataStream = response.GetResponseStream())
                {
                    using (StreamReader reader = new StreamReader(dataStream))
                    {
                        string strResult = reader.ReadToEnd();
                        string[] strResultLine = System.Text.RegularExpressions.Regex.Split(strResult, "\r\n");

                        // Only a first line equal to "NG" fails. For example, "NG\r\nReason"
                        // fails, while "OK\r\n" or an empty body counts as Success.
                        if (strResult.Length > 0 && strResultLine[0].Equals("NG"))
                        {
                            state = "Fail";
                        }
                        else
                        {
                            state = "Success";
                        }
                    }
                }
                response.Close();
            }
            catch (WebException we)
            {
                // WebException and IOException are both reported as "Fail", and the message is
                // written to the console.
                _callback(_device, "Fail", null);
                Console.WriteLine("ColorPalette :: Error " + we.Message.ToString());
                return;
            }
            catch (IOException ioe)
            {
                _callback(_device, "Fail", null);
                Console.WriteLine("ColorPalette :: Error " + ioe.Message.ToString());
                return;
            }
            _callback(_device, state, null);
        }

        /// <summary>
        /// If AsyncState is null, nothing is read and state stays "", so the callback receives an
        /// empty string.
        /// </summary>
        private void ResponseGetColorPalette(IAsyncResult result)
        {
            string state = "";

            try
            {
                if (result.AsyncState != null)
                {
                    var httpWebRequest = (HttpWebRequest)result.AsyncState;
                    HttpWebResponse response = httpWebRequest.EndGetResponse(result) as HttpWebResponse;

                    if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                    {
                        var location = DataDefine.GetRedirectLocation(response);
                        response.Close();
                        if (location.Equals("")) return;

                        var webRequestWithSunapi = new SunapiWebRequest(_device, location, true);

                        ThreadPool.RegisterWaitForSingleObject(webRequestWithSunapi.BeginGetResponse(ResponseGetColorPalette).AsyncWaitHandle, TimeoutCallback, null, 25000, true);
                        return;
                    }
                    // Any failure while parsing, including a reply whose first line is "NG", makes
                    // the state "Fail". Settings already copied from earlier lines stay on the
                    // device.
                    var functionError = ReadDataColorPalette(response);
                    if (!functionError.Equals(FunctionErrorCode.Success))
                    {
                        state = "Fail";
                    }
                    else
                    {
                        state = "Success";
                    }

                    response.Close();
                }
            }
            catch (WebException e)
            {
                _callback(_device, "Fail", null);
                Console.WriteLine(e.Message.ToString());
                return;
            }
            _callback(_device, state, null);
        }

        private FunctionErrorCode ReadDataColorPalette(HttpWebResponse httpWebResponse)
        {
            try
            {
                var strings = System.Text.RegularExpressions.Regex.Split(new StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd(), "\r\n");

                // A first line of "NG" means the device refused the request, and no settings are
                // read.
                if (strings.Length != 0 && strings[0].Equals("NG"))
                {
                    return FunctionErrorCode.Fail;
                }
                // For a line such as "Channel.0.ThermalColorPalette=P1", the channel group is "0",
                // the name group is "ThermalColorPalette" and the result group is "P1". Because
                // name is greedy, a line with several '=' splits at the last one.
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("Channel[.](?<channel>\\w+)[.](?<name>.+)[=](?<result>.+)");

                foreach (var param in strings)
                {
                    var match = regex.Match(param);
                    if (match.Success)
                    {
                        // The channel text indexes device.Channel directly. A non-numeric value,
                        // which \w allows, or an index outside the list throws, and the outer
                        // catch turns that into Fail.
                        int channel = int.Parse(match.Groups["channel"].Value);
                        var name = match.Groups["name"].Value;
                        var result = match.Groups["result"].Value;

                        // Names other than these three are skipped. A non-numeric sensitivity
                        // throws in int.Parse and ends the whole parse with Fail.
                        switch (name)
                        {
                            case "ThermalColorPalette":
                                _device.Channel[channel].CamSetup.Thermal.ThermalColorPalette = result;
                                break;
                            case "ThermalVariationSensitivity":
                                _device.Channel[channel].CamSetup.Thermal.ThermalVariationSensitivity = int.Parse(result);
                                break;
                            case "TemperatureUnit":
                                _device.Channel[channel].CamSetup.Thermal.TemperatureUnit = result;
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
        /// On expiry the device is also marked with a Timeout status before the callback, which the
        /// other handlers' timeouts do not do.
        /// </summary>
        private void TimeoutCallback(object obj, bool bResult)
        {
            if (bResult)
            {
                _device.StateChange(WebExceptionStatus.Timeout, "");
                _callback(_device, "Timeout NotConnect", null);
            }
        }
    }
}
