/*
 * Sends pan, tilt, zoom, focus, home and stop commands to a camera and reads back its position. It
 * builds stw-cgi ptzcontrol/ptzconfig URLs, falling back to cgi-bin ptz URLs on the methods that
 * check SupportSunapi. Each public method stores the device and channel in fields, builds the URL
 * and starts an asynchronous request watched by a 25-second thread-pool wait that calls Timeout.
 * Completion runs one of four response handlers, and all of them follow a 301/302 redirect by
 * re-issuing the request to themselves. Apart from Timeout, only the position query reports
 * through the stored callback, after ReadDataStream has written Pan, Tilt and Zoom onto the
 * device; the command handlers only pass network errors to _device.StateChange.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    class CgiPtz : ICgiPtz
    {
        /// <summary>
        /// These fields carry the current device, channel and callback to the URL builders, the
        /// asynchronous handlers and Timeout. Every call overwrites the device and channel, but
        /// only PtzGetPos sets _callback.
        /// </summary>
        private RemoteDevice _device;
        private int _channel;
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback;
        /// <summary>
        /// This is the only entry point that stores a callback, so it is the one operation whose
        /// result reaches the caller. The returned code only says whether the request was started.
        /// </summary>
        public FunctionErrorCode PtzGetPos(RemoteDevice device, int channel, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            _channel = channel;
            return PtzGetPos(device);
        }

        /// <summary>
        /// No callback is taken; completion goes to ResponsePtzSetPosAsync, which only forwards
        /// network failures to _device.StateChange.
        /// </summary>
        public FunctionErrorCode PtzSetPos(RemoteDevice device, int channel, String pan, String tilt, String zoom, int subViewIndex)
        {
            _device = device;
            _channel = channel;
            return PtzSetPosInternal(device, channel, pan, tilt, zoom, subViewIndex);
        }

        public FunctionErrorCode PtzMoveZoom(RemoteDevice device, int channel, String zoom)
        {
            _device = device;
            // _channel must be assigned before the call because PtzMoveZoomInternal appends the
            // channel from the field, not from a parameter.
            _channel = channel;
            return PtzMoveZoomInternal(device, zoom);
        }

        public FunctionErrorCode PtzMoveHome(RemoteDevice device, int channel)
        {
            _device = device;
            // PtzMoveHomeInternal also reads the channel from _channel, so the assignment has to
            // come first.
            _channel = channel;
            return PtzMoveHomeInternal(device);
        }

        public FunctionErrorCode PtzSetHome(RemoteDevice device, int channel)
        {
            FunctionErrorCode iResult = FunctionErrorCode.Success;
            _device = device;
            _channel = channel;
            // This always uses the SUNAPI ptzconfig endpoint, whatever SupportSunapi says, and
            // shares ResponsePtzSetPosAsync with the move commands.
            String url = "/stw-cgi/ptzconfig.cgi?msubmenu=home&action=set&Channel=" + _channel.ToString();
            SunapiWebRequest webRequest = new SunapiWebRequest(device, url, false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponsePtzSetPosAsync)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                iResult = FunctionErrorCode.LoginFail;
                return iResult;
            }
            return iResult;
        }

        /// <summary>
        /// _device is updated here, so a redirect or timeout uses this call's device.
        /// </summary>
        public FunctionErrorCode PtzSetStop(RemoteDevice device, int channel, int viewIndex)
        {
            // A non-zero viewIndex targets a sub-view and replaces the Channel parameter, while 0
            // addresses the channel. Example: viewIndex 2 gives
            // ...OperationType=All&SubViewIndex=2.
            FunctionErrorCode iResult = FunctionErrorCode.Success;

            _device = device;
            _channel = channel;
            String url = "/stw-cgi/ptzcontrol.cgi?msubmenu=stop&action=control&OperationType=All";
            if (viewIndex != 0)
                url += "&SubViewIndex=" + viewIndex.ToString();
            else
                url += "&Channel=" + _channel.ToString();
            SunapiWebRequest webRequest = new SunapiWebRequest(device, url, false);
            try
            {
                // Timeout calls back only when _callback is set, and this method does not set it.
                // A timeout here therefore reaches whatever callback an earlier PtzGetPos stored,
                // or nothing if none did.
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponsePtzSetStop)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                iResult = FunctionErrorCode.LoginFail;
                return iResult;
            }
            return iResult;
        }

        private FunctionErrorCode PtzGetPos(RemoteDevice device)
        {
            FunctionErrorCode iResult = FunctionErrorCode.Success;
            String url;

            if (device.SupportSunapi)
            {
                // Devices whose name contains SNZ are asked for zoom only, so their reply leaves
                // Pan and Tilt on _device unchanged.
                if (device.DeviceName.Contains("SNZ"))
                {
                    url = "/stw-cgi/ptzcontrol.cgi?msubmenu=query&action=view&Query=Zoom";
                }
                else
                {
                    url = "/stw-cgi/ptzcontrol.cgi?msubmenu=query&action=view&Query=Pan,Tilt,Zoom";
                }
            }
            else
            {
                url = "/cgi-bin/ptz.cgi?query=ptz";
            }

            // Both query forms already contain '?', so the channel is appended with '&' in either
            // case.
            url += "&Channel=" + _channel.ToString();

            SunapiWebRequest webRequest = new SunapiWebRequest(device, url, false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponsePtzGetPosAsync)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                iResult = FunctionErrorCode.LoginFail;
                return iResult;
            }
            return iResult;
        }

        public FunctionErrorCode PtzControl(RemoteDevice device, int channel, int pan, int tilt, int zoom, int viewIndex)
        {
            FunctionErrorCode iResult = FunctionErrorCode.Success;
            _device = device;
            _channel = channel;

            // The three integers are formatted straight into the query. Example: pan -10, tilt 0,
            // zoom 0, viewIndex 0 and channel 1 give ...Pan=-10&Tilt=0&Zoom=0&Channel=1. The
            // sub-view rule matches PtzSetStop.
            String temp = String.Format("/stw-cgi/ptzcontrol.cgi?msubmenu=continuous&action=control&Pan={0}&Tilt={1}&Zoom={2}", pan, tilt, zoom);

            if (viewIndex != 0)
                temp += "&SubViewIndex=" + viewIndex.ToString();
            else
                temp += "&Channel=" + channel.ToString();

            SunapiWebRequest webRequest = new SunapiWebRequest(device, temp, false);
            try
            {
                // Completion goes to ResponsePtzFisheye, which, like ResponsePtzSetPosAsync,
                // follows redirects and records only network errors.
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponsePtzFisheye)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                iResult = FunctionErrorCode.LoginFail;
                return iResult;
            }
            return iResult;
        }

        private FunctionErrorCode PtzSetPosInternal(RemoteDevice device, int channel, String pan, String tilt, String zoom, int subViewIndex)
        {
            FunctionErrorCode iResult = FunctionErrorCode.Success;

            String url;
            if(device.SupportSunapi)
            {
                // SNZ devices are sent only the zoom value, so the pan and tilt arguments are
                // ignored for them.
                if(device.DeviceName.Contains("SNZ"))
                {
                    url = "/stw-cgi/ptzcontrol.cgi?msubmenu=absolute&action=control&Zoom=" + zoom ;
                }
                else
                {
                    url = "/stw-cgi/ptzcontrol.cgi?msubmenu=absolute&action=control&Pan=" + pan + "&Tilt="+ tilt + "&Zoom=" + zoom;
                }
            }
            else
            {
                // Older devices use the absmove command with lowercase keys, and the strings are
                // inserted as given.
                url = "/cgi-bin/ptz.cgi?move=absmove&pan=" + pan + "&tilt=" + tilt + "&zoom=" + zoom;
            }
            // A non-zero subViewIndex replaces the Channel parameter, as in PtzSetStop.
            if (subViewIndex != 0)
                url += "&SubViewIndex=" + subViewIndex.ToString();
            else
                url += "&Channel=" + channel.ToString();
            
            SunapiWebRequest webRequest = new SunapiWebRequest(device, url, false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponsePtzSetPosAsync)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                iResult = FunctionErrorCode.LoginFail;
                return iResult;
            }
            return iResult;
        }

        private FunctionErrorCode PtzMoveZoomInternal(RemoteDevice device, String zoom)
        {
            FunctionErrorCode iResult = FunctionErrorCode.Success;

            String url;
            if(device.SupportSunapi)
            {
                url = "/stw-cgi/ptzcontrol.cgi?msubmenu=absolute&action=control&Zoom=";
            }
            else
            {
                url = "/cgi-bin/ptz.cgi?movezoom=";
            }
            // The zoom string is appended as given: for SUNAPI it becomes an absolute command with
            // zoom only, and for cgi-bin the movezoom value.
            url += zoom;
            url += "&Channel=" + _channel.ToString();


            SunapiWebRequest webRequest = new SunapiWebRequest(device, url, false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponsePtzSetPosAsync)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                iResult = FunctionErrorCode.LoginFail;
                return iResult;
            }
            return iResult;
        }

        private FunctionErrorCode PtzMoveHomeInternal(RemoteDevice device)
        {

            FunctionErrorCode iResult = FunctionErrorCode.Success;

            String url;
            if(device.SupportSunapi)
            {
                url = "/stw-cgi/ptzcontrol.cgi?msubmenu=home&action=control";
            }
            else
            {
                url = "/cgi-bin/ptzhome.cgi?action=start";
            }
            // As in the zoom builder, the channel comes from _channel, which PtzMoveHome sets just
            // before this call.
            url += "&Channel=" + _channel.ToString();


            SunapiWebRequest webRequest = new SunapiWebRequest(device, url, false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponsePtzSetPosAsync)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                iResult = FunctionErrorCode.LoginFail;
                return iResult;
            }
            return iResult;
        }

        public FunctionErrorCode PtzFocus(RemoteDevice device, String focus, int channel)
        {
            FunctionErrorCode iResult = FunctionErrorCode.Success;
            _device = device;
            _channel = channel;

            // Channel comes before Focus here, and there is neither a sub-view option nor a SUNAPI
            // check.
            String temp = String.Format("/stw-cgi/ptzcontrol.cgi?msubmenu=continuous&action=control&Channel={0}&Focus={1}", channel, focus);

            SunapiWebRequest webRequest = new SunapiWebRequest(device, temp, false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponsePtzFisheye)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                iResult = FunctionErrorCode.LoginFail;
                return iResult;
            }
            return iResult;
        }

        public void ResponsePtzSetPosAsync(IAsyncResult result)
        {
            HttpWebRequest webRequest = result.AsyncState as HttpWebRequest;

            try
            {
                HttpWebResponse response = webRequest.EndGetResponse(result) as HttpWebResponse;
                // On a 301 or 302 the response is closed and a new request to the redirect
                // location is sent with this same method as its completion. An empty location ends
                // the chain with nothing reported.
                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    String RedirectLocation = DataDefine.GetRedirectLocation(response);
                    response.Close();

                    if (RedirectLocation.Equals(""))
                        return;

                    SunapiWebRequest webRequest2 = new SunapiWebRequest(_device, RedirectLocation, true);
                    ThreadPool.RegisterWaitForSingleObject(webRequest2.BeginGetResponse(new AsyncCallback(ResponsePtzSetPosAsync)).AsyncWaitHandle, Timeout, null, 25000, true);

                    return;
                }
                // The body of a successful command response is not read; closing it releases the
                // connection.
                response.Close();

            }
            catch (WebException we)
            {
                // Network failures update the device state through StateChange. The returned text
                // is discarded because this command has no callback.
                _device.StateChange(we.Status, "");
            }
        }

        public void ResponsePtzSetStop(IAsyncResult result)
        {
            HttpWebRequest webRequest = result.AsyncState as HttpWebRequest;

            try
            {
                HttpWebResponse response = webRequest.EndGetResponse(result) as HttpWebResponse;
                // Redirects are handled as in ResponsePtzSetPosAsync, but re-routed here so a
                // redirected stop still completes in this handler.
                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    String RedirectLocation = DataDefine.GetRedirectLocation(response);
                    response.Close();

                    if (RedirectLocation.Equals(""))
                        return;

                    SunapiWebRequest webRequest2 = new SunapiWebRequest(_device, RedirectLocation, true);
                    ThreadPool.RegisterWaitForSingleObject(webRequest2.BeginGetResponse(new AsyncCallback(ResponsePtzSetStop)).AsyncWaitHandle, Timeout, null, 25000, true);

                    return;
                }
                response.Close();

            }
            catch (WebException we)
            {
                _device.StateChange(we.Status, "");
            }
        }

        public void ResponsePtzGetPosAsync(IAsyncResult result)
        {
            String checkResult = "";
            HttpWebRequest webRequest = result.AsyncState as HttpWebRequest;

            try
            {
                HttpWebResponse response = webRequest.EndGetResponse(result) as HttpWebResponse;
                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    String RedirectLocation = DataDefine.GetRedirectLocation(response);
                    response.Close();

                    if (RedirectLocation.Equals(""))
                        return;

                    SunapiWebRequest webRequest2 = new SunapiWebRequest(_device, RedirectLocation, true);
                    ThreadPool.RegisterWaitForSingleObject(webRequest2.BeginGetResponse(new AsyncCallback(ResponsePtzGetPosAsync)).AsyncWaitHandle, Timeout, null, 25000, true);

                    return;
                }
                // ReadDataStream writes the parsed values onto _device, so the callback below
                // reports only the connection state. Receivers read the position from _device.Pan,
                // Tilt and Zoom.
                ReadDataStream(response);
                response.Close();
            }
            catch (WebException we)
            {
                // Errors reach the callback as the StateChange text for the exception's status,
                // whereas the command handlers discard that text.
                checkResult = _device.StateChange(we.Status, "");
                _callback(_device, checkResult, null);
                return;
            }
            checkResult = _device.StateChange(WebExceptionStatus.Success, "");
            _callback(_device, checkResult, null);
        }

        public void ResponsePtzFisheye(IAsyncResult result)
        {
            HttpWebRequest webRequest = result.AsyncState as HttpWebRequest;

            try
            {
                HttpWebResponse response = webRequest.EndGetResponse(result) as HttpWebResponse;
                // Redirects are handled as in ResponsePtzSetPosAsync, re-routed to this handler
                // for continuous-move and focus requests.
                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    String RedirectLocation = DataDefine.GetRedirectLocation(response);
                    response.Close();

                    if (RedirectLocation.Equals(""))
                        return;

                    SunapiWebRequest webRequest2 = new SunapiWebRequest(_device, RedirectLocation, true);
                    ThreadPool.RegisterWaitForSingleObject(webRequest2.BeginGetResponse(new AsyncCallback(ResponsePtzFisheye)).AsyncWaitHandle, Timeout, null, 25000, true);

                    return;
                }
                response.Close();

            }
            catch (WebException we)
            {
                _device.StateChange(we.Status, "");
            }
        }

        private FunctionErrorCode ReadDataStream(HttpWebResponse httpWebResponse)
        {
            try
            {
                Stream stream = httpWebResponse.GetResponseStream();
                StreamReader streamReader = new StreamReader(stream, Encoding.UTF8);

                // Both reply forms are accepted: lines like pan:12.5 from the cgi-bin query and
                // Pan=12.5 from SUNAPI. Matching is case-sensitive and the colon forms are tried
                // first. Because of the else-if chain, each line sets at most one value, and a
                // value absent from the reply keeps its previous figure on _device.
                string[] arr = Regex.Split(streamReader.ReadToEnd(), "\r\n");

                foreach (String element in arr)
                {
                    if (element.Contains("pan:"))
                    {
                        // The substring assumes the key starts the line. double.Parse uses the
                        // invariant culture, so a decimal point is read the same on every locale. Any parse
                        // error aborts the rest of the lines and returns Fail.
                        _device.Pan = double.Parse(element.Substring("pan:".Length), CultureInfo.InvariantCulture);
                    }
                    else if (element.Contains("Pan="))
                    {
                        _device.Pan = double.Parse(element.Substring("Pan=".Length), CultureInfo.InvariantCulture);
                    }
                    else if (element.Contains("tilt:"))
                    {
                        _device.Tilt = double.Parse(element.Substring("tilt:".Length), CultureInfo.InvariantCulture);
                    }
                    else if (element.Contains("Tilt="))
                    {
                        _device.Tilt = double.Parse(element.Substring("Tilt=".Length), CultureInfo.InvariantCulture);
                    }
                    else if (element.Contains("zoom:"))
                    {
                        _device.Zoom = double.Parse(element.Substring("zoom:".Length), CultureInfo.InvariantCulture);
                    }
                    else if (element.Contains("Zoom="))
                    {
                        _device.Zoom = double.Parse(element.Substring("Zoom=".Length), CultureInfo.InvariantCulture);
                    }
                }
            }
            catch (Exception)
            {
                return FunctionErrorCode.Fail;
            }
            return FunctionErrorCode.Success;
        }

        private void Timeout(object obj, bool bResult)
        {
            if (bResult)
            {
                // This null check matters because only PtzGetPos assigns _callback; before any
                // position query, timeouts of other commands report nothing.
                if(_callback != null)
                {
                    _callback(_device, "Timeout NotConnect", null);
                }
            }
        }
    }
}
