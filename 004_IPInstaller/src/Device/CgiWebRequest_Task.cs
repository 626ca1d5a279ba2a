/*
 * Runs a device web request in the background and hands completion to the caller's AsyncCallback.
 * The wait is bounded by a 25-second timer, WebExceptions are reported through a result callback,
 * and Instance serves one shared object.
 */
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.UI.Main_Menu_Function.Project_Setting.Certificate_Setting;
using System;
using System.Net;
using System.Threading;

namespace IP_Installer.Device
{
    public class CgiWebRequest_Task
    {
        private static CgiWebRequest_Task instance = null;
        private static readonly object padlock = new object();
        public static CgiWebRequest_Task Instance
        {
            get
            {
                // The null check sits inside the lock, so racing first calls still create only one
                // instance.
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new CgiWebRequest_Task();
                    }
                    return instance;
                }
            }
        }

        public void DigestWebRequest(RemoteDevice device, string query, AsyncCallback asyncCallback, WaitOrTimerCallback timeout, Common.DelegateCallback3RemoteDeviceAndStringAndObject _callback)
        {
            TaskUtil.Start(() =>
            {
                try
                {
                    SunapiWebRequest _sunapiWebRequest = new SunapiWebRequest(device, query, false);

                    var _iAsyncResult = _sunapiWebRequest.BeginGetResponse(asyncCallback);
                    // executeOnlyOnce is true, so timeout runs once: with timedOut false if the
                    // response arrives within 25000 ms, or with timedOut true after 25 seconds
                    // otherwise.
                    ThreadPool.RegisterWaitForSingleObject(_iAsyncResult.AsyncWaitHandle, timeout, null, 25000, true);
                }
                catch (WebException webex)
                {
                    // StateChange turns the web status into the error text. For a protocol error
                    // that carries HTTP status 490, the server's status description replaces that
                    // text.
                    string errorString = device.StateChange(webex.Status, "");
                    if (webex.Status == WebExceptionStatus.ProtocolError)
                    {
                        var response = webex.Response as HttpWebResponse;
                        if (response != null)
                        {
                            var statusCode = response.StatusCode;
                            if (statusCode == (HttpStatusCode)490)
                            {
                                errorString = response.StatusDescription;
                            }
                        }
                    }
                    // Only the failure path calls _callback, and it passes null as the last
                    // argument.
                    _callback(device, errorString, null);
                }
            });
        }
    }
}
