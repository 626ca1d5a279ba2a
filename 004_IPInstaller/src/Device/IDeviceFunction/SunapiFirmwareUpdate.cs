/*
 * Uploads a firmware file to a SUNAPI device as a multipart POST, then reads the device's streamed
 * progress reply and reports it through a callback. UpdateFirmware stores the device, path and
 * callback in fields, has MakeFirmware build the full request body in memory, and starts the
 * request with a two-minute thread-pool wait. ResponseFirmwareUpdate follows 301/302 redirects by
 * rebuilding the body for the new location. It then sends "WriteOK" and parses Status=,
 * FirmwareModule= and Progress= lines into "status,module,progress" callback strings until an End
 * or Fail result is reached. Timeout reports "Timeout NotConnect" if no response arrives in time.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using IP_Installer.Common;
using System.IO.Compression;
using IP_Installer.LogManager;

namespace IP_Installer.Device.IDeviceFunction
{
    class SunapiFirmwareUpdate : IUpdateFirmware
    {
        RemoteDevice _device;
        DelegateCallback3RemoteDeviceAndStringAndObject _callback;
        string _path;
        string _appName;
        /// <summary>
        /// Always returns Success. Errors found while building or starting the request are reported
        /// through the callback instead.
        /// </summary>
        public FunctionErrorCode UpdateFirmware(RemoteDevice device, string filePath, string appName, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode functionErrorCode = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;
            _path = filePath;
            _appName = appName;
            string strResult = "";

            try
            {
                // The whole file is read and attached before the request starts, so a missing or
                // unreadable file surfaces here as an exception.
                var sunapiWebRequest = this.MakeFirmware(false);
                Console.WriteLine("[" + DateTime.Now.ToString("HH:mm:sss") + "] MakeFirmware 완료");
                // The wait is 120000 ms rather than the 25000 ms used for smaller requests, which
                // leaves room to transfer the whole image.
                ThreadPool.RegisterWaitForSingleObject(sunapiWebRequest.BeginGetResponse2(new AsyncCallback(ResponseFirmwareUpdate), callback).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 120000, true);
            }
            catch (WebException wex)
            {
                LogManagerSingleton.Instance.WriteTempLog("[WebException][UpdateFirmware]" + wex);
                // A ProtocolError (an HTTP error status) is reported as "Not Supported". Other
                // network failures are turned into a device state string.
                if (wex.Status.Equals(WebExceptionStatus.ProtocolError))
                {
                    strResult = "Not Supported";
                }
                else
                {
                    strResult = _device.StateChange(wex.Status, "");
                }
                _callback(_device, strResult, null);
            }
            catch (Exception ex)
            {
                LogManagerSingleton.Instance.WriteTempLog("[Exception][UpdateFirmware]" + ex);
                // Any other failure is reported by its exception type name, for example
                // "System.IO.FileNotFoundException".
                strResult = ex.GetType().ToString();
                _callback(_device, strResult, null);
                return functionErrorCode;
            }
            return functionErrorCode;
        }
        /// <summary>
        /// Firmware 업데이트 해더 제작
        /// </summary>
        /// <param name="bRedirect"></param>
        /// <param name="strlocation"></param>
        /// <returns></returns>
        private SunapiWebRequest MakeFirmware(bool bRedirect, String strlocation = "")
        {
            SunapiWebRequest _sunapiWebRequest = null;

            try
            {
                long totalMemory0 = GC.GetTotalMemory(false);

                Console.WriteLine(string.Format("[{0}] MakeFirmware 시작 전 Memory : {1}", DateTime.Now.ToString("HH:mm:sss"), totalMemory0));

                

                byte[] file;
                string boundary = GetBoundary();


                using (FileStream fs = new FileStream(_path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    file = new byte[fs.Length];
                    // The file is held in one byte array sized by its length. The body therefore
                    // needs memory for the whole image at once.
                    fs.Read(file, 0, (int)fs.Length);
                    fs.Close();

                }





                byte[] boundarybytes = GetBoundaryDataStart(boundary);
                string formdataTemplate = GetFormdataTemplate();
                byte[] formData = System.Text.Encoding.UTF8.GetBytes(formdataTemplate);
                byte[] byte_end = GetBoundaryDataEnd(boundary);
                string strAck = null;
                // A redirect reuses the Location target as the request path. Otherwise the normal
                // firmware-update control path is used.
                if (bRedirect)
                {
                    strAck = strlocation;
                }
                else
                {
                    strAck = "/stw-cgi/system.cgi?msubmenu=firmwareupdate&action=control&Type=Normal";
                }
                // The length is the sum of the four parts written in order. With the 13-character
                // boundary, the start bytes are 19 and the end bytes are 21, so a 1,000,000-byte
                // file with a 120-byte header gives 1,000,160.
                int DataLength = boundarybytes.Length + formData.Length + file.Length + byte_end.Length;
                _sunapiWebRequest = new SunapiWebRequest(boundary, strAck, DataLength, _device);
                _sunapiWebRequest.SetRequestStream(new byte[][] { boundarybytes, formData, file, byte_end });
            }
            catch (Exception e)
            {
                LogManagerSingleton.Instance.WriteTempLog("[Exception][MakeFirmware]" + e);
                long totalMemory1 = GC.GetTotalMemory(false);

                Console.WriteLine(string.Format("[{0}] MakeFirmware Exception Memory : {1}", DateTime.Now.ToString("HH:mm:sss"), totalMemory1));
                // Logs and rethrows, so UpdateFirmware's catch blocks report the failure through
                // the callback.
                throw;
            }
            finally
            {
                // Runs after both success and failure, to reclaim memory held by earlier firmware
                // buffers.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Console.WriteLine("[MakeFirmware] -- GC.Collect()");
            }
           
            return _sunapiWebRequest;
        }

        private string GetBoundary()
        {
            // The same boundary appears in the start and end markers and is passed to
            // SunapiWebRequest, so all three must match.
            return "*****mgd*****";
        }

        private string GetFormdataTemplate()
        {
            // The filename sent is the full local path as given, encoded as UTF-8. The boundary
            // lines are ASCII.
            return "Content-Disposition: form-data; name=\"UploadedFile\"; filename=\"" + _path + "\"\r\n"
                    + "Content-Type: application/octet-stream\r\n\r\n";
        }

        private static byte[] GetBoundaryDataStart(string boundary)
        {
            // The body starts with CRLF before the first boundary line, and the closing marker
            // adds "--" after the boundary.
            return ASCIIEncoding.ASCII.GetBytes("\r\n" + "--" + boundary + "\r\n");
        }

        private static byte[] GetBoundaryDataEnd(string boundary)
        {
            return ASCIIEncoding.ASCII.GetBytes("\r\n" + "--" + boundary + "--" + "\r\n");
        }
        private void Timeout(object obj, bool bResult)
        {
            if (bResult)
            {
                // 타임아웃이 발생하였습니다.
                _callback(_device, "Timeout NotConnect", null);
            }
        }
        public void ResponseFirmwareUpdate(IAsyncResult result)
        {
            String strResult = "";
            HttpWebResponse response = null;
            try
            {
                 // The async state must be the HttpWebRequest for EndGetResponse. The response is
                 // kept outside the try so the catch can close it.
                 response = ((HttpWebRequest)result.AsyncState).EndGetResponse(result) as HttpWebResponse;

                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    string strRedirection = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    if (strRedirection.Equals(""))
                        return;
                    // 리다이렉션
                    var request = MakeFirmware(true, strRedirection);
                    ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse2(new AsyncCallback(ResponseFirmwareUpdate), _callback).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 120000, true);
                    return;
                }

                // Upload 완성을 event로 전송한다.
                _callback(_device, "WriteOK", null);


                // Defaults are "Fail", "None" and "0". If the stream ends without any Status line,
                // status remains "Fail" with module "None", and no final message is sent.
                string status = "Fail", strModule = "None", progress = "0";
                string strResultInfo = "";
                using (Stream resStream = response.GetResponseStream())
                {
                    Encoding enc = System.Text.Encoding.GetEncoding("utf-8");
                    using (StreamReader sr = new StreamReader(resStream, enc))
                    {
                        // Reads in 1024-char blocks and splits each one on CRLF. A line that
                        // crosses a block edge is held until the rest of it arrives.
                        char[] readBuff = new char[1024];
                        string pending = "";
                        int nCount = sr.Read(readBuff, 0, 1024);
                        // When Read returns 0, any held-back text is processed once as the final
                        // line, and the next Read of 0 ends the loop.
                        while (nCount > 0 || pending.Length > 0)
                        {
                            string readStr = pending + new string(readBuff, 0, nCount);
                            string[] strArray = System.Text.RegularExpressions.Regex.Split(readStr, "\r\n");
                            if (nCount > 0)
                            {
                                pending = strArray[strArray.Length - 1];
                                strArray = strArray.Take(strArray.Length - 1).ToArray();
                            }
                            else
                            {
                                pending = "";
                            }
                            foreach (string str in strArray)
                            {
                                Console.WriteLine(str);                               
                                if (str.Contains("Status="))
                                {
                                    // Takes everything after the first seven characters, so the
                                    // line is expected to begin with "Status=".
                                    status = str.Substring("Status=".Length);

                                    // End is final. It sends "End,None,100" and stops reading.
                                    if (status.Equals("End"))
                                    {
                                        Console.WriteLine("[원본] :: Status:" + status + ", Module:None, Progress:100");
                                        response.Close();
                                        _callback(_device, status + ",None,100", null);
                                        return;
                                    }
                                    else if (status.Equals("Fail"))
                                    {
                                        strModule = string.Empty;
                                        continue;
                                    }
                                }
                                if (str.Contains("FirmwareModule="))
                                {
                                    strModule = str.Substring("FirmwareModule=".Length);
                                    // A module line after a Fail status ends the update. For
                                    // example, module "A" sends "Fail,A,0".
                                    if (status.Equals("Fail"))
                                    {
                                        Console.WriteLine(string.Format("[원본] :: Status:{0}, Module:{1}, Progress:{2}", status, strModule, 0));
                                        response.Close();
                                        _callback(_device, status + "," + strModule + ",0", null);
                                        return;
                                    }
                                    continue;
                                }
                                if (str.Contains("Progress="))
                                {
                                    // Drops the last character of the line before parsing.
                                    // A line that is too short or not a number is skipped.
                                    if (str.Length <= "Progress=".Length)
                                        continue;
                                    progress = str.Substring(0, str.Length - 1).Substring("Progress=".Length);
                                    int _progress;
                                    if (!int.TryParse(progress, out _progress))
                                        continue;
                                    // While the overall module "None" is in a download phase, the
                                    // parsed progress is halved. For example, "DownloadOK" with 80
                                    // sends "DownloadOK,None,40", while any other module or status
                                    // sends the value unchanged.
                                    if (status.Equals("DownloadAck") || status.Equals("DownloadOK") || status.Equals("Alive") || status.Equals("Skip"))
                                    {                                       
                                        if (strModule.Equals("None") && int.TryParse(progress, out _progress))
                                        {
                                            _progress = _progress / 2;
                                        }
                                    }
                                    strResultInfo = string.Format("{0},{1},{2}", status, strModule, _progress);
                                    _callback(_device, strResultInfo, null);
                                    strResultInfo = string.Empty;
                                }                                
                            }

                            nCount = sr.Read(readBuff, 0, 1024);

                        }


                        sr.Close();
                    }

                    resStream.Close();
                }

                
                // A Fail status with no FirmwareModule line afterwards is still reported once the
                // stream ends, as "Fail,,0".
                if (status.Equals("Fail") && string.IsNullOrEmpty(strModule))
                {
                    Console.WriteLine(string.Format("[status : Fail -> Module 없을 경우 체크] :: Status:{0}, Module:{1}, Progress:{2}", status, strModule,0));
                    response.Close();
                    _callback(_device, status + "," + strModule + ",0", null);
                                        
                }
                             
            }
            catch (WebException wex)
            {
                if (response != null)
                {
                    response.Close();
                }

                // As in UpdateFirmware, an HTTP error status becomes "Not Supported", and other
                // failures become a device state string.
                if (wex.Status.Equals(WebExceptionStatus.ProtocolError))
                {
                    strResult = "Not Supported";
                }
                else
                {
                    strResult = _device.StateChange(wex.Status, "");
                }
                _callback(_device, strResult, null);
            }
        }     
    }
}
