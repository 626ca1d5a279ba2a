/*
 * Reads and changes a camera's RTP multicast settings for one video profile over HTTP. It uses the
 * stw-cgi media.cgi endpoint when the device supports SUNAPI and the older cgi-bin endpoints
 * otherwise. The callback-taking entry points store the device, callback and profile number in
 * fields, then the overloads without a callback build the URL and start an asynchronous request
 * that completes in ResponseGetMulticast or ResponseSetMulticast. Those handlers follow a 301/302
 * redirect by re-sending the request to themselves; otherwise they read the body and report "Fail"
 * or the text from _device.StateChange through the stored callback. A 25-second thread-pool wait
 * on each request reports "Timeout NotConnect" if no response has arrived by then.
 */
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    class CgiMulticast : IMulticast
    {
        /// <summary>
        /// The asynchronous handlers receive only an IAsyncResult, so they take the device, the
        /// callback and the profile from these fields. A new call made before the previous response
        /// arrives replaces all three.
        /// </summary>
        private RemoteDevice _device;
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback;
        private String profileNumber;

        public virtual FunctionErrorCode GetMulticast(RemoteDevice device, String number, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            profileNumber = number;
            // The returned code only says whether the request could be started; the real outcome
            // arrives later through _callback.
            return GetMulticast(device, number);
        }

        public virtual FunctionErrorCode SetMulticast(RemoteDevice device, String number, bool use, String port, String ttl, String ip, DelegateCallback3RemoteDeviceAndStringAndObject callback) 
        {
            _device = device;
            _callback = callback;
            // profileNumber is not stored here because the set response is only checked for NG,
            // not parsed per profile.
            return SetMulticast(device, number, use, port, ttl, ip);
        }
        
        /// <summary>
        /// Called directly, this overload leaves _callback and profileNumber as an earlier call set
        /// them. If profileNumber was never set, ReadGetMulticast throws on its ToString and the
        /// read ends as Fail.
        /// </summary>
        public FunctionErrorCode GetMulticast(RemoteDevice device, String number) 
        {
            FunctionErrorCode iResult = FunctionErrorCode.Success;
            String url = "";
            if (device.SupportSunapi)
                url = "/stw-cgi/media.cgi?msubmenu=videoprofile&action=view&Profile=" + number;
            else
                url = "/cgi-bin/network.cgi?msubmenu=multicast&action=view&profile_no=" + number;

            SunapiWebRequest webRequest = new SunapiWebRequest(device, url, false);
            try
            {
                // The wait handle is signalled when the response completes. If 25000 ms pass
                // first, Timeout runs with bResult true, and executeOnlyOnce makes the wait fire
                // just once. A WebException raised while starting the request is returned as
                // LoginFail.
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseGetMulticast)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                iResult = FunctionErrorCode.LoginFail;
                return iResult;
            }
            return iResult;
        }

        public FunctionErrorCode SetMulticast(RemoteDevice device, String number, bool use, String port, String ttl, String ip) 
        {
            FunctionErrorCode iResult = FunctionErrorCode.Success;
            String url = "";
            if (device.SupportSunapi)
            {
                // When disabling, only the flag is sent, so the address, port and TTL stay as the
                // device has them. Example: number "1" with use false gives
                // ...&Profile=1&RTPMulticastEnable=False.
                url = "/stw-cgi/media.cgi?msubmenu=videoprofile&action=update&Profile=" + number + "&RTPMulticastEnable=" + (use ? "True" : "False");
                if (use)
                {
                    url += "&RTPMulticastAddress=" + ip + "&RTPMulticastPort=" + port + "&RTPMulticastTTL=" + ttl;
                }
            }
            else
            {
                // The older endpoint encodes the flag as 1 or 0 instead of True/False and uses
                // rtp_mcast_* keys for the other values.
                url = "/cgi-bin/basic.cgi?msubmenu=video&action=apply&profile_no=" + number + "&rtp_mcast_use=" + (use ? "1" : "0");
                if (use)
                {
                    url += "&rtp_mcast_addr=" + ip + "&rtp_mcast_port=" + port + "&rtp_mcast_ttl=" + ttl;
                }
            }

            SunapiWebRequest webRequest = new SunapiWebRequest(device, url, false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseSetMulticast)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                iResult = FunctionErrorCode.LoginFail;
                return iResult;
            }
            return iResult;
        }

        public void ResponseGetMulticast(IAsyncResult result)
        {
            String checkResult = "";
            FunctionErrorCode readResult = FunctionErrorCode.Fail;
            HttpWebRequest webRequest = result.AsyncState as HttpWebRequest;

            try
            {
                HttpWebResponse response = webRequest.EndGetResponse(result) as HttpWebResponse;
                // On a 301 or 302 this response is closed and a new request to the redirect
                // location is handled again by this method. An empty location ends the call
                // without any callback.
                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    String RedirectLocation = DataDefine.GetRedirectLocation(response);
                    response.Close();

                    if (RedirectLocation.Equals(""))
                        return;

                    SunapiWebRequest webRequest2 = new SunapiWebRequest(_device, RedirectLocation, true);
                    ThreadPool.RegisterWaitForSingleObject(webRequest2.BeginGetResponse(new AsyncCallback(ResponseGetMulticast)).AsyncWaitHandle, Timeout, null, 25000, true);

                    return;
                }
                // The parsed settings go onto _device.CommonObject, where the receiver of the
                // callback reads them, since the callback itself passes null as its object.
                readResult = ReadGetMulticast(response);
                response.Close();

            }
            catch (WebException)
            {
                // A failure while ending the request reports "Fail" at once, without consulting
                // StateChange.
                checkResult = "Fail";
                _callback(_device, checkResult, null);
                return;
            }

            // The outcome is taken from ReadGetMulticast, which reports an NG answer or a
            // parsing failure.
            if (readResult != FunctionErrorCode.Success)
                checkResult = "Fail";
            else
                checkResult = _device.StateChange(WebExceptionStatus.Success, "");
            _callback(_device, checkResult, null);
        }

        private FunctionErrorCode ReadGetMulticast(HttpWebResponse httpWebResponse)
        {
            try
            {
                Stream stream = httpWebResponse.GetResponseStream();
                StreamReader streamReader = new StreamReader(stream);

                // The body is split on CRLF into key=value lines. A first line of exactly NG means
                // the device refused the query.
                String[] arr = Regex.Split(streamReader.ReadToEnd(), "\r\n");
                // Keys are matched under Channel.0.Profile.<number>, so only channel 0 is read.
                // Example: number "2" and the line Channel.0.Profile.2.RTPMulticastPort=5000 give
                // Port "5000". The substring assumes the key starts the line.
                String header = "Channel.0.Profile." + profileNumber.ToString();
                if (arr.Length >= 1)
                {
                    if(arr[0].Equals("NG"))
                        return FunctionErrorCode.Fail;
                }

                MulticastInfo multicastInfo = new MulticastInfo();
                foreach (String element in arr)
                {
                    // Use stays false unless an Enable=True line is found, so a missing line and a
                    // False line both mean disabled. Values with no matching line keep
                    // MulticastInfo's defaults.
                    if (element.Contains(header + ".RTPMulticastEnable=True"))
                    {
                        multicastInfo.Use = true;
                        continue;
                    } else if (element.Contains(header + ".RTPMulticastAddress="))
                    {
                        multicastInfo.IP = element.Substring((header + ".RTPMulticastAddress=").Length);
                        continue;
                    } else if (element.Contains(header + ".RTPMulticastPort="))
                    {
                        multicastInfo.Port = element.Substring((header + ".RTPMulticastPort=").Length);
                        continue;
                    } else if (element.Contains(header + ".RTPMulticastTTL="))
                    {
                        multicastInfo.TTL = element.Substring((header + ".RTPMulticastTTL=").Length);
                        continue;
                    }
                }
                // CommonObject is replaced only after every line has been scanned, so an NG answer
                // or an exception leaves its previous value in place.
                _device.CommonObject = multicastInfo;
            }
            catch (Exception)
            {
                return FunctionErrorCode.Fail;
            }
            return FunctionErrorCode.Success;
        }

        public void ResponseSetMulticast(IAsyncResult result)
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
                    ThreadPool.RegisterWaitForSingleObject(webRequest2.BeginGetResponse(new AsyncCallback(ResponseSetMulticast)).AsyncWaitHandle, Timeout, null, 25000, true);

                    return;
                }
                ReadDataStream(response);
                response.Close();
            }
            catch (WebException)
            {
                checkResult = "Fail";
                _callback(_device, checkResult, null);
                return;
            }

            // The NG check runs on the whole body stored by ReadDataStream. If that read failed,
            // CommandResult still holds its earlier content.
            if (_device.CommandResult.Contains("NG"))
                checkResult = "Fail";
            else
                checkResult = _device.StateChange(WebExceptionStatus.Success, "");
            _callback(_device, checkResult, null);

        }

        private FunctionErrorCode ReadDataStream(HttpWebResponse httpWebResponse)
        {
            try
            {
                Stream stream = httpWebResponse.GetResponseStream();
                StreamReader streamReader = new StreamReader(stream);
                // The full response text is kept on the device for the NG check in
                // ResponseSetMulticast.
                _device.CommandResult = streamReader.ReadToEnd();
            }
            catch (Exception)
            {
                return FunctionErrorCode.Fail;
            }
            return FunctionErrorCode.Success;
        }

        private void Timeout(object obj, bool bResult)
        {
            // bResult is true only when the 25 s wait expired before the response completed. A
            // normal completion also runs this method, with false, and nothing happens.
            if (bResult)
            {
                _callback(_device, "Timeout NotConnect", null);
            }
        }
    }
}
