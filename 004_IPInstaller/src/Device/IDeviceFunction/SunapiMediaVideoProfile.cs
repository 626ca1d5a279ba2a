/*
 * Checks whether a device's video-profile attributes allow removing profile number 10.
 * GetAttributeMediaVideoProfile stores the device and callback on this instance, requests
 * /stw-cgi/attributes.cgi/media/videoprofile, and registers a 25-second wait bound to Timeout.
 * ResponseGetAttribute follows redirects back into itself and hands the XML body to ReadAttribute.
 * In its finally block it reports the device state through the callback, unless a redirect has
 * taken over.
 */
using System;
using System.Net;
using System.Threading;
using System.Xml.Linq;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    class SunapiMediaVideoProfile : IMediaVideoProfile
    {
        private RemoteDevice device;

        // callback 함수입니다.
        private DelegateCallback3RemoteDeviceAndStringAndObject callback;




        /// <summary>
        /// Stores the device and callback on this instance, so if a second call is made before the
        /// first reply arrives, both replies report for the latest device. Returns Success once the
        /// request is started; only a WebException while starting returns LoginFail.
        /// </summary>
        public FunctionErrorCode GetAttributeMediaVideoProfile(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {

            this.device = device;
            this.callback = callback;
            var result = FunctionErrorCode.Success;

            var webRequest = new SunapiWebRequest(device, "/stw-cgi/attributes.cgi/media/videoprofile", false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(ResponseGetAttribute).AsyncWaitHandle, Timeout, null, TimeSpan.FromSeconds(25), true);
            }
            catch (WebException)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }

            return result;
        }

        private void ResponseGetAttribute(IAsyncResult result)
        {
            string errCode = "";
            bool redirected = false;
            var status = WebExceptionStatus.Success;
            try
            {
                var httpWebResponse = ((HttpWebRequest)result.AsyncState).EndGetResponse(result) as HttpWebResponse;

                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    //eg.)  Location: http://192.168.31.210/stw-cgi/attributes.cgi/media/videoprofile
                    var redirectDestination = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();

                    if (redirectDestination.Equals(""))
                    {
                        return;
                    }
                    var sunapiWebReq = new SunapiWebRequest(device, redirectDestination, true);
                    ThreadPool.RegisterWaitForSingleObject(sunapiWebReq.BeginGetResponse(ResponseGetAttribute).AsyncWaitHandle, Timeout, null, TimeSpan.FromSeconds(25), true);
                    redirected = true;
                    return;
                }

                ReadAttribute(httpWebResponse);
                httpWebResponse.Close();
            }
            catch (Exception e)
            {
                // A non-web exception, such as a failed XML parse rethrown by ReadAttribute,
                // leaves status at Success for the report in finally.
                Console.WriteLine(e.Message.ToString());
                // The finally block still runs after this return and reports a web error's state.
                if (e is WebException) status = ((WebException)e).Status;
                return;
            }
            finally
            {
                // This also runs after the empty-location return; a followed redirect leaves the
                // callback to the redirected reply.
                if (!redirected)
                {
                    errCode = device.StateChange(status, "");
                    callback.Invoke(device, errCode, null);
                }
            }
        }

        private void ReadAttribute(HttpWebResponse httpWebResponse)
        {
            try
            {
                // A missing name, min or max attribute, or a non-numeric bound, throws. The
                // rethrow passes the exception on to ResponseGetAttribute's catch.
                var xDocument = XDocument.Load(httpWebResponse.GetResponseStream());

                if (xDocument.Root != null)
                    foreach (var action in xDocument.Root.Elements("action"))
                        if (action.Attribute("name").Value.Equals("remove"))
                            foreach (var parameter in action.Descendants("parameter"))
                                if (parameter.Attribute("name").Value.Equals("Profile"))
                                    foreach (var profile in parameter.Elements().Descendants("int"))
                                    {
                                        // Only the first int range found under action "remove" and
                                        // parameter "Profile" is tested, because both outcomes
                                        // break. For example, min=1, max=10 contains 10 and sets
                                        // SupportDelete10, while min=1, max=9 leaves it unchanged.
                                        // The flag is only ever set to true here, never cleared.
                                        var minValue = int.Parse(profile.Attribute("min").Value);
                                        var maxValue = int.Parse(profile.Attribute("max").Value);

                                        if (10 < minValue || 10 > maxValue) break;
                                        device.SupportDelete10 = true;
                                        break;
                                    }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reports "Timeout NotConnect" without changing the device state. The request is not
        /// aborted, so a late reply can still report through the finally block.
        /// </summary>
        private void Timeout(object obj, bool bResult)
        {
            if (bResult)
        {
                callback.Invoke(device, "Timeout NotConnect", null);
            }
        }
    }
}
