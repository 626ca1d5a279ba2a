/*
 * Reads, changes, adds and deletes a camera's video encoding profiles through HTTP CGI requests,
 * and parses the device's line-based "key:value" replies into the device's profile data. Each
 * public entry stores the device and callback in fields, then hands off to a private method that
 * builds the URL. One read blocks for the reply; every other request starts with BeginGetResponse
 * and registers a 25000 ms thread-pool wait. The matching Response handler follows a 301 or 302
 * redirect, parses or closes the reply, and reports a state string through the stored callback.
 * Writes take values from device.ProfileData filtered by its IsActivate flags, and reads fill that
 * same object.
 */
using System;
using System.Text;
using System.IO;
using System.Net;
using System.Threading;
using System.Text.RegularExpressions;

namespace IP_Installer.Device.IDeviceFunction
{
	/// <summary>
	/// Every response handler and Timeout read the device and callback from fields, not from
	/// per-request state. So one instance serves one outstanding request at a time. A new call
	/// replaces the device and callback that a still-pending reply from an earlier call will use.
	/// </summary>
	internal class CgiVideoInfo : ICgiVideoInfo
	{
		/// <summary>
		/// This is the device whose ProfileData the parsers fill and whose StateChange turns a
		/// WebExceptionStatus into the callback text. Each public entry sets it before any request
		/// starts. The blocking read needs that too, because ReadDataStream writes through this
		/// field rather than through its argument.
		/// </summary>
		private RemoteDevice _device = null;
		/// <summary>
		/// Receives (device, state string, null) from every asynchronous handler and from Timeout;
		/// the third argument is null at every call site here. The blocking GetVideoInfo never sets
		/// or invokes it.
		/// </summary>
		private Common.DelegateCallback3RemoteDeviceAndStringAndObject _callback = null;

		/// <summary>
		/// These are the keys that open each "key:value" line of a view2 reply. The value is taken
		/// as everything after the key, so "profile_no:3" yields "3".
		/// </summary>
		const string CvideoSelect = "video_select:";
		const string CprofileNo = "profile_no:";
		const string CprofileName = "profile_name:";
		const string CencodingType = "encoding_type:";
		const string CdefaultProfile = "default_profile:";
		const string CemailFtpProfile = "email_ftp_profile:";
		const string CrecordProfile = "record_profile:";

		/// <summary>
		/// The mp_ keys belong to MJPEG profiles, as MakeSetVideoInfoQuery writes them when
		/// CodecType is MJPEG. Only resolution, frame rate, compression and bitrate can be set for
		/// this codec.
		/// </summary>
		const string CmpResolution = "mp_resolution:";
		const string CmpFrate = "mp_frate:";
		const string CmpCompression = "mp_compression:";
		const string CmpBitrate = "mp_bitrate:";
		const string CmpWidth = "mp_width:";
		const string CmpHeight = "mp_height:";

		/// <summary>
		/// The h4_ keys are written for EncodingType.H264. Together with the m4_ group, they are
		/// the only keys that carry bit control, priority and GOP size.
		/// </summary>
		const string Ch4Resolution = "h4_resolution:";
		const string Ch4Frate = "h4_frate:";
		const string Ch4Compression = "h4_compression:";
		const string Ch4BitControl = "h4_bit_control:";
		const string Ch4Bitrate = "h4_bitrate:";
		const string Ch4Priority = "h4_priority:";
		const string Ch4Gopsize = "h4_gopsize:";
		const string Ch4Width = "h4_width:";
		const string Ch4Height = "h4_height:";

		/// <summary>
		/// The m4_ keys are written for EncodingType.MPEG4, with the same set of fields as the h4_
		/// group.
		/// </summary>
		const string Cm4Resolution = "m4_resolution:";
		const string Cm4Frate = "m4_frate:";
		const string Cm4Compression = "m4_compression:";
		const string Cm4BitControl = "m4_bit_control:";
		const string Cm4Bitrate = "m4_bitrate:";
		const string Cm4Priority = "m4_priority:";
		const string Cm4Gopsize = "m4_gopsize:";
		const string Cm4Width = "m4_width:";
		const string Cm4Height = "m4_height:";

        /// <summary>
        /// Only ReadDataStreamReport reads these keys. Address, port and TTL appear in the report
        /// only when rtp_mcast_use is 1.
        /// </summary>
        const string CrtpMcastUse = "rtp_mcast_use:";
        const string CrtpMcastAddr = "rtp_mcast_addr:";
        const string CrtpMcastPort = "rtp_mcast_port:";
        const string CrtpMcastTtl = "rtp_mcast_ttl:";

		/// <summary>
		/// This blocking read returns the parse result directly and never touches the callback.
		/// _device must be assigned first, since ReadDataStream writes to _device.ProfileData and
		/// ignores the device argument.
		/// </summary>
		public FunctionErrorCode GetVideoInfo(RemoteDevice device, int profileNumber)
		{
			_device = device;
			return GetVideoInfoSync(device, profileNumber);
		}

		/// <summary>
		/// Starts the view2 request for profileNumber and returns at once. The formatted summary
		/// lands in _device.ProfileInformation, and the callback only receives the transport state
		/// string.
		/// </summary>
		public FunctionErrorCode GetVideoReportInfo(RemoteDevice device, int profileNumber, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
		{
			_device = device;
			_callback = callback;
			return GetVideoReportInfo(device, profileNumber);
		}

		/// <summary>
		/// This is the asynchronous counterpart of the blocking read. ProfileData is filled on the
		/// thread-pool thread before the callback fires with the StateChange result.
		/// </summary>
		public FunctionErrorCode GetVideoInfo(RemoteDevice device, int profileNumber, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
		{
			_device = device;
			_callback = callback;
            return GetVideoInfoAsync(device, profileNumber);
        }

		/// <summary>
		/// Sends the flagged fields of device.ProfileData as an apply request for profileNumber.
		/// Fields whose IsActivate bit is clear are left out of the URL entirely.
		/// </summary>
		public FunctionErrorCode SetVideoInfo(RemoteDevice device, int profileNumber, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
		{
			_device = device;
			_callback = callback;
            return SetVideoInfoAsync(device, profileNumber);
        }

        /// <summary>
        /// Sends the same apply request as SetVideoInfo, built only from device.ProfileData and its
        /// IsActivate flags. Completion is reported through ResponseAddVideoInfoAsync.
        /// </summary>
        public FunctionErrorCode AddVideoInfo(RemoteDevice device, int profileNumber, string profileName, int encodingType, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
		{
			_device = device;
			_callback = callback;
			return AddVideoSelectInfoAsync(device, profileNumber);
		}
		
		/// <summary>
		/// channelNumber reaches the URL only when the device supports SUNAPI. The legacy CGI call
		/// removes by profile number alone.
		/// </summary>
		public FunctionErrorCode DeleteVideoInfo(RemoteDevice device, int channelNumber, int profileNumber, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
		{
			_device = device;
			_callback = callback;
			return DeleteVideoInfoAsync(device, channelNumber, profileNumber);
		}

		/// <summary>
		/// Switches the capture mode stored in device.ProfileData.VideoSelect. When the VideoSelect
		/// flag is clear, the value part of the URL is empty.
		/// </summary>
		public FunctionErrorCode ChangeVideoSelectInfo(RemoteDevice device, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
		{
			_device = device;
			_callback = callback;
            return ChangeVideoSelectInfoAsync(device);
        }

		/// <summary>
		/// Runs on a thread-pool thread when the view2 reply arrives and parses it into
		/// _device.ProfileData. Success is then reported through StateChange even if the parse
		/// returned Fail, so the callback text reflects only the transport outcome.
		/// </summary>
		public void ResponseGetVideoInfoAsync(IAsyncResult result)
		{
			// AsyncState is expected to be the HttpWebRequest that started the call.
			// EndGetResponse throws WebException for connection failures and HTTP error statuses,
			// and the catch below turns those into a StateChange string.
			HttpWebRequest request = result.AsyncState as HttpWebRequest;
			string rString = "";

			try
			{
				HttpWebResponse response = request.EndGetResponse(result) as HttpWebResponse;
				//Location 값을 받아오고 Redirect한다.
				if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
				{
					// A redirect sends a new request to the Location and re-registers this same
					// handler with a fresh 25000 ms wait, so a chain of redirects loops through
					// here. An empty Location ends the call without any callback.
					string url = Common.DataDefine.GetRedirectLocation(response);
					response.Close();
					if (url.Equals(""))
						return;

					SunapiWebRequest req = new SunapiWebRequest(_device, url, true);

					ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(ResponseGetVideoInfoAsync).AsyncWaitHandle, Timeout, null, 25000, true);
					return;
				}
				else
				{
					ReadDataStream(response);
				}

				response.Close();
			}
			catch (WebException ex)
			{
				// StateChange receives the failure status and the empty string and returns the
				// text handed to the callback. ReadDataStream catches its own exceptions, so a
				// WebException here means no parsing took place.
				rString = _device.StateChange(ex.Status, rString);

				_callback(_device, rString, null);
				return;
			}
			// This point is reached only after a reply was parsed. The return code of
			// ReadDataStream does not change the status passed here.
			rString = _device.StateChange(WebExceptionStatus.Success, rString);
			_callback(_device, rString, null);
		}

        /// <summary>
        /// Follows the same redirect and error flow as ResponseGetVideoInfoAsync. The difference is
        /// that the reply becomes display text in _device.ProfileInformation instead of filling
        /// individual ProfileData fields.
        /// </summary>
        public void ResponseGetVideoReportInfo(IAsyncResult result)
        {
            HttpWebRequest request = result.AsyncState as HttpWebRequest;
            string rString = "";

            try
            {
                HttpWebResponse response = request.EndGetResponse(result) as HttpWebResponse;
                
                //Location 값을 받아오고 Redirect한다.
                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    string url = Common.DataDefine.GetRedirectLocation(response);
                    response.Close();

                    if (url.Equals(""))
                        return;

                    SunapiWebRequest req = new SunapiWebRequest(_device, url, true);

                    ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(ResponseGetVideoReportInfo).AsyncWaitHandle, Timeout, null, 25000, true);
                    return;
                }
                else
                {
                    // The return code is dropped. On Fail, ProfileInformation keeps its earlier
                    // text for that profile; on an "NG" body, ProfileData is reset instead.
                    ReadDataStreamReport(response);
                }

                response.Close();
            }
            catch (WebException ex)
            {
                rString = _device.StateChange(ex.Status, rString);

                _callback(_device, rString, null);
                return;
            }
            rString = _device.StateChange(WebExceptionStatus.Success, rString);
            _callback(_device, rString, null);
        }

        /// <summary>
        /// The write handlers do not read the body. Any reply that EndGetResponse accepts, other
        /// than a redirect, is reported as success.
        /// </summary>
        public void ResponseSetVideoInfoAsync(IAsyncResult result)
		{
			HttpWebRequest request = result.AsyncState as HttpWebRequest;
			string rString = "";

			try
			{
				HttpWebResponse response = request.EndGetResponse(result) as HttpWebResponse;
				//Location 값을 받아오고 Redirect한다.
				if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
				{
					string url = Common.DataDefine.GetRedirectLocation(response);
					response.Close();
					if (url.Equals(""))
						return;

					SunapiWebRequest req = new SunapiWebRequest(_device, url, true);

					ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(ResponseSetVideoInfoAsync).AsyncWaitHandle, Timeout, null, 25000, true);
					return;
				}

				response.Close();
			}
			catch (WebException ex)
			{
				rString = _device.StateChange(ex.Status, rString);

				_callback(_device, rString, null);
				return;
			}
			rString = _device.StateChange(WebExceptionStatus.Success, rString);
			_callback(_device, rString, null);
		}

		/// <summary>
		/// Follows the same flow as ResponseSetVideoInfoAsync and differs only in the method it
		/// re-registers after a redirect.
		/// </summary>
		public void ResponseAddVideoInfoAsync(IAsyncResult result)
		{
			HttpWebRequest request = result.AsyncState as HttpWebRequest;
			string rString = "";

			try
			{
				HttpWebResponse response = request.EndGetResponse(result) as HttpWebResponse;
				//Location 값을 받아오고 Redirect한다.
				if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
				{
					string url = Common.DataDefine.GetRedirectLocation(response);
					response.Close();
					if (url.Equals(""))
						return;

					SunapiWebRequest req = new SunapiWebRequest(_device, url, true);

					ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(ResponseAddVideoInfoAsync).AsyncWaitHandle, Timeout, null, 25000, true);
					return;
				}

				response.Close();
			}
			catch (WebException ex)
			{
				rString = _device.StateChange(ex.Status, rString);

				_callback(_device, rString, null);
				return;
			}
			rString = _device.StateChange(WebExceptionStatus.Success, rString);
			_callback(_device, rString, null);
		}
		
		/// <summary>
		/// Works like the other write handlers, except that a successful reply replaces the
		/// StateChange result with the literal "Delete". Failures still pass the StateChange
		/// string.
		/// </summary>
		public void ResponseDeleteVideoInfoAsync(IAsyncResult result)
		{
			HttpWebRequest request = result.AsyncState as HttpWebRequest;
			string rString = "";

			try
			{
				HttpWebResponse response = request.EndGetResponse(result) as HttpWebResponse;
				//Location 값을 받아오고 Redirect한다.
				if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
				{
					string url = Common.DataDefine.GetRedirectLocation(response);
					response.Close();
					if (url.Equals(""))
						return;
					
					SunapiWebRequest req = new SunapiWebRequest(_device, url, true);

					ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(ResponseDeleteVideoInfoAsync).AsyncWaitHandle, Timeout, null, 25000, true);
					return;
				}

				response.Close();
			}
			catch (WebException ex)
			{
				rString = _device.StateChange(ex.Status, rString);

				_callback(_device, rString, null);
				return;
			}
			rString = _device.StateChange(WebExceptionStatus.Success, rString);
            rString = "Delete";
			_callback(_device, rString, null);
		}

		/// <summary>
		/// Reports completion of the capture-mode change. Like the other write handlers, it closes
		/// the reply unread.
		/// </summary>
		public void ResponseChangeVideoSelectInfoAsync(IAsyncResult result)
		{
			HttpWebRequest request = result.AsyncState as HttpWebRequest;
			string rString = "";

			try
			{
				HttpWebResponse response = request.EndGetResponse(result) as HttpWebResponse;
				//Location 값을 받아오고 Redirect한다.
				if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
				{
					string url = Common.DataDefine.GetRedirectLocation(response);
					response.Close();
					if (url.Equals(""))
						return;

					SunapiWebRequest req = new SunapiWebRequest(_device, url, true);

					ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(ResponseChangeVideoSelectInfoAsync).AsyncWaitHandle, Timeout, null, 25000, true);
					return;
				}

				response.Close();
			}
			catch (WebException ex)
			{
				rString = _device.StateChange(ex.Status, rString);

				_callback(_device, rString, null);
				return;
			}
			rString = _device.StateChange(WebExceptionStatus.Success, rString);
			_callback(_device, rString, null);
		}
		
		/// <summary>
		/// Blocks on GetResponse for the view2 query. The status description is trimmed and
		/// lowercased, so "OK " passes, while any other text returns NoSupport without parsing.
		/// Every WebException, including a request timeout, maps to LoginFail.
		/// </summary>
		private FunctionErrorCode GetVideoInfoSync(RemoteDevice device, int profileNumber)
		{
			FunctionErrorCode retCode = FunctionErrorCode.Success;

			SunapiWebRequest req = new SunapiWebRequest(device, "/cgi-bin/basic.cgi?msubmenu=video&action=view2&profile_no=" + profileNumber.ToString(), false);
			try
			{
				HttpWebResponse response = req.GetResponse();
				if (!response.StatusDescription.ToLower().Trim().Equals("ok"))
				{
					response.Close();
					return FunctionErrorCode.NoSupport;
				}

				// Passes on ReadDataStream's own Success or Fail, so an "NG" body yields Fail with
				// ProfileData reset.
				retCode = ReadDataStream(response);

				response.Close();
			}
			catch (WebException)
			{
				retCode = FunctionErrorCode.LoginFail;
				return retCode;
			}

			return retCode;
		}

		/// <summary>
		/// Success here means only that the request was started; the outcome arrives later through
		/// the callback.
		/// </summary>
		private FunctionErrorCode GetVideoReportInfo(RemoteDevice device, int profileNumber)
		{
			FunctionErrorCode retCode = FunctionErrorCode.Success;

			SunapiWebRequest req = new SunapiWebRequest(device, "/cgi-bin/basic.cgi?msubmenu=video&action=view2&profile_no=" + profileNumber.ToString(), false);
			try
			{
				// With executeOnlyOnce set to true, Timeout runs exactly once. It runs with
				// timedOut true after 25000 ms, or with false when the reply signals first. A
				// WebException raised while starting the request becomes LoginFail.
				ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(ResponseGetVideoReportInfo).AsyncWaitHandle, Timeout, null, 25000, true);
			}
			catch (WebException)
			{
				retCode = FunctionErrorCode.LoginFail;
				return retCode;
			}

			return retCode;
		}

		/// <summary>
		/// Uses the same URL as GetVideoReportInfo. Only the handler differs, and it decides
		/// whether the reply fills ProfileData or builds report text.
		/// </summary>
		private FunctionErrorCode GetVideoInfoAsync(RemoteDevice device, int profileNumber)
		{
			FunctionErrorCode retCode = FunctionErrorCode.Success;

			SunapiWebRequest req = new SunapiWebRequest(device, "/cgi-bin/basic.cgi?msubmenu=video&action=view2&profile_no=" + profileNumber.ToString(), false);
			try
			{
				ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(ResponseGetVideoInfoAsync).AsyncWaitHandle, Timeout, null, 25000, true);
			}
			catch (WebException)
			{
				retCode = FunctionErrorCode.LoginFail;
				return retCode;
			}

			return retCode;
		}

		/// <summary>
		/// The parameter tail from MakeSetVideoInfoQuery follows profile_no directly. For example,
		/// profile 2 with only the ProfileName flag and the name "P1" gives
		/// "...action=apply&amp;profile_no=2&amp;profile_name=P1".
		/// </summary>
		private FunctionErrorCode AddVideoSelectInfoAsync(RemoteDevice device, int profileNumber)
		{
			FunctionErrorCode retCode = FunctionErrorCode.Success;

			string query = string.Empty;
			MakeSetVideoInfoQuery(device, out query);

			SunapiWebRequest req = new SunapiWebRequest(device, "/cgi-bin/basic.cgi?msubmenu=video&action=apply&profile_no=" + profileNumber.ToString()+ query, false);
			try
			{
				ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(ResponseAddVideoInfoAsync).AsyncWaitHandle, Timeout, null, 25000, true);
			}
			catch (WebException)
			{
				retCode = FunctionErrorCode.LoginFail;
				return retCode;
			}

			return retCode;
		}

		/// <summary>
		/// Sends exactly the URL that AddVideoSelectInfoAsync sends for the same profile and data;
		/// only the completion handler differs.
		/// </summary>
		private FunctionErrorCode SetVideoInfoAsync(RemoteDevice device, int profileNumber)
		{
			FunctionErrorCode retCode = FunctionErrorCode.Success;

			string query = string.Empty;
			MakeSetVideoInfoQuery(device, out query);

			SunapiWebRequest req = new SunapiWebRequest(device, "/cgi-bin/basic.cgi?msubmenu=video&action=apply&profile_no=" + profileNumber.ToString() + query, false);
			try
			{
				ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(ResponseSetVideoInfoAsync).AsyncWaitHandle, Timeout, null, 25000, true);
			}
			catch (WebException)
			{
				retCode = FunctionErrorCode.LoginFail;
				return retCode;
			}

			return retCode;
		}


		/// <summary>
		/// On a SUNAPI device, channel 0 and profile 3 give
		/// "/stw-cgi/media.cgi?msubmenu=videoprofile&amp;action=remove&amp;Channel=0&amp;Profile=3".
		/// On any other device the same call gives
		/// ".../basic.cgi?msubmenu=video&amp;action=delete&amp;profile_no=3".
		/// </summary>
		private FunctionErrorCode DeleteVideoInfoAsync(RemoteDevice device, int channelNumber, int profileNumber)
		{
			FunctionErrorCode retCode = FunctionErrorCode.Success;

			string query;
			if (device.SupportSunapi)
			{
				query = string.Format("/stw-cgi/media.cgi?msubmenu=videoprofile&action=remove&Channel={0}&Profile={1}", channelNumber, profileNumber);
			}
			else
			{
				query = "/cgi-bin/basic.cgi?msubmenu=video&action=delete&profile_no=" + profileNumber.ToString();
			}
			SunapiWebRequest req = new SunapiWebRequest(device, query, false);
			try
			{
				ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(ResponseDeleteVideoInfoAsync).AsyncWaitHandle, Timeout, null, 25000, true);
			}
			catch (WebException)
			{
				retCode = FunctionErrorCode.LoginFail;
				return retCode;
			}

			return retCode;
		}

		/// <summary>
		/// The SUNAPI path appends "M" to the digit and the legacy path sends it bare. Mega5 with
		/// its flag set gives "SensorCaptureSize=5M" or "video_select=5". With the flag clear or
		/// Nouse selected, the digit is empty, and SUNAPI receives just "M".
		/// </summary>
		private FunctionErrorCode ChangeVideoSelectInfoAsync(RemoteDevice device)
		{
			FunctionErrorCode retCode = FunctionErrorCode.Success;

			string query = string.Empty;
			MakeChangeVideoInfoQuery(device, out query);
            string action;

            if (device.SupportSunapi)
            {
                action = "/stw-cgi/media.cgi?msubmenu=videosource&action=set&SensorCaptureSize=" + query + "M";
            }
            else
            {
                action = "/cgi-bin/basic.cgi?msubmenu=video&action=change&video_select=" + query;
            }
			
			SunapiWebRequest req = new SunapiWebRequest(device, action, false);

			try
			{
				ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(ResponseChangeVideoSelectInfoAsync).AsyncWaitHandle, Timeout, null, 25000, true);
			}
			catch (WebException)
			{
				retCode = FunctionErrorCode.LoginFail;
				return retCode;
			}

			return retCode;
		}

		/// <summary>
		/// This wait callback is registered with every asynchronous request. bResult is true only
		/// when 25000 ms pass before the reply signals; the callback then gets the fixed text
		/// "Timeout NotConnect" with the current _device. When the reply signals first, this method
		/// does nothing.
		/// </summary>
		private void Timeout(Object obj, bool bResult)
		{
			if (bResult == true)
				_callback(_device, "Timeout NotConnect", null);
		}

		/// <summary>
		/// Parses a view2 reply into _device.ProfileData. The body is compared with "NG" exactly,
		/// so surrounding whitespace sends it down the parsing branch instead. Each CRLF-separated
		/// line is tested against the keys in a fixed order, and only the first key it contains is
		/// applied. A parse error returns Fail but leaves the fields set by earlier lines in place.
		/// </summary>
		private FunctionErrorCode ReadDataStream(HttpWebResponse httpWebResponse)
		{
			string resolution = "";
			try
			{
                using (StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream()))
                {
                    string contentsString = streamReader.ReadToEnd();
                    //httpWebResponse.GetResponseStream()에서 "NG" 값을 받을 경우 n/a 처리
                    if (contentsString.Equals("NG"))
					{
						// Setting IsActivate to None also means that a later MakeSetVideoInfoQuery
						// emits no parameters until flags are set again.
						_device.ProfileData.IsActivate = CommonEnum.EnumVideoSetupActivate.None;

						_device.ProfileData.ProfileNumber = 0;
						_device.ProfileData.VideoSelect = CommonEnum.VideoSelect.Nouse;
						_device.ProfileData.CodecType = CommonEnum.EncodingType.MJPEG;

						_device.ProfileData.IsDefaultProfile = false;
						_device.ProfileData.IsEmailFtpProfile = false;
						_device.ProfileData.IsRecordProfile = false;
						_device.ProfileData.Framerate = 0;
						_device.ProfileData.Compression = 0;
						_device.ProfileData.BitControl = CommonEnum.BitrateControl.CBR;
						_device.ProfileData.Bitrate = 0;
						_device.ProfileData.GopSize = 0;
						_device.ProfileData.ProfileName = "";
						_device.ProfileData.Resoultion = "";

						return FunctionErrorCode.Fail;
					}
					else
					{
						// The pattern is a literal CRLF, so a body that uses bare LF line ends
						// yields a single token.
						string[] tokens = Regex.Split(contentsString, "\r\n");

						//token 치환
						foreach (string token in tokens)
						{
							// Keys are found with Contains, but the value is cut with
							// Substring(key.Length). Each key must therefore begin its line, as in
							// "video_select:5", which yields "5".
							if (token.Contains(CvideoSelect))
							{
								// Codes without a case, such as 1, leave VideoSelect unchanged. A
								// non-numeric value throws, and the method ends in the Fail catch.
								switch (int.Parse(token.Substring(CvideoSelect.Length)))
								{
									case 0:
										_device.ProfileData.VideoSelect = CommonEnum.VideoSelect.Nouse;
										break;
									case 2:
										_device.ProfileData.VideoSelect = CommonEnum.VideoSelect.Mega2;
										break;
									case 3:
										_device.ProfileData.VideoSelect = CommonEnum.VideoSelect.Mega3;
										break;
									case 4:
										_device.ProfileData.VideoSelect = CommonEnum.VideoSelect.Mega4;
										break;
									case 5:
										_device.ProfileData.VideoSelect = CommonEnum.VideoSelect.Mega5;
										break;
									case 8:
										_device.ProfileData.VideoSelect = CommonEnum.VideoSelect.Mega8;
										break;
									case 9:
										_device.ProfileData.VideoSelect = CommonEnum.VideoSelect.Mega9;
										break;
									case 12:
										_device.ProfileData.VideoSelect = CommonEnum.VideoSelect.Mega12;
										break;
								}
							}
							else if (token.Contains(CprofileName))
							{
								_device.ProfileData.ProfileName = token.Substring(CprofileName.Length);
							}
							else if (token.Contains(CprofileNo))
							{
								_device.ProfileData.ProfileNumber = Int32.Parse(token.Substring(CprofileNo.Length));
							}
							else if (token.Contains(CencodingType))
							{
								// The integer is cast to EncodingType without a range check, so a
								// code with no enum member is stored as is.
								_device.ProfileData.CodecType = (CommonEnum.EncodingType)Int32.Parse(token.Substring(CencodingType.Length));
							}
							else if (token.Contains(CdefaultProfile))
							{
								// Convert.ToBoolean maps 0 to false and any other integer to true,
								// so "default_profile:2" also sets the flag.
								_device.ProfileData.IsDefaultProfile = Convert.ToBoolean(Int32.Parse(token.Substring(CdefaultProfile.Length)));
							}
							else if (token.Contains(CemailFtpProfile))
							{
								_device.ProfileData.IsEmailFtpProfile = Convert.ToBoolean(Int32.Parse(token.Substring(CemailFtpProfile.Length)));
							}
							else if (token.Contains(CrecordProfile))
							{
								_device.ProfileData.IsRecordProfile = Convert.ToBoolean(Int32.Parse(token.Substring(CrecordProfile.Length)));
							}
							else if (token.Contains(CmpResolution))
							{
								// The mp_, h4_ and m4_ branches write the same ProfileData fields.
								// When one reply holds several codec groups, the line that comes
								// last wins.
								_device.ProfileData.Resoultion = token.Substring(CmpResolution.Length);
							}
							else if (token.Contains(CmpFrate))
							{
								_device.ProfileData.Framerate = Int32.Parse(token.Substring(CmpFrate.Length));
							}
							else if (token.Contains(CmpBitrate))
							{
								_device.ProfileData.Bitrate = Int32.Parse(token.Substring(CmpBitrate.Length));
							}
							else if (token.Contains(CmpCompression))
							{
								_device.ProfileData.Compression = Int32.Parse(token.Substring(CmpCompression.Length));
							}
							else if (token.Contains(CmpWidth))
							{
								// A width line starts a new "WxH" string and the height line
								// completes it: "mp_width:1920" then "mp_height:1080" gives
								// "1920x1080". A height line that precedes its width is lost,
								// because the width line resets the string.
								resolution = token.Substring(CmpWidth.Length) + "x";
							}
							else if (token.Contains(CmpHeight))
							{
								resolution += token.Substring(CmpHeight.Length);
							}
							else if (token.Contains(Ch4Resolution))
							{
								_device.ProfileData.Resoultion = token.Substring(Ch4Resolution.Length);
							}
							else if (token.Contains(Ch4Frate))
							{
								_device.ProfileData.Framerate = Int32.Parse(token.Substring(Ch4Frate.Length));
							}
							else if (token.Contains(Ch4Compression))
							{
								_device.ProfileData.Compression = Int32.Parse(token.Substring(Ch4Compression.Length));
							}
							else if (token.Contains(Ch4BitControl))
							{
								// The value is cast straight to BitrateControl.
								// MakeSetVideoInfoQuery writes this field back as 0 for CBR and 1
								// for any other value.
								_device.ProfileData.BitControl = (CommonEnum.BitrateControl)Int32.Parse(token.Substring(Ch4BitControl.Length));
							}
							else if (token.Contains(Ch4Bitrate))
							{
								_device.ProfileData.Bitrate = Int32.Parse(token.Substring(Ch4Bitrate.Length));
							}
							else if (token.Contains(Ch4Priority))
							{
								// Only the h4_ and m4_ groups set EncodingPriority, so an MJPEG
								// reply leaves the previous value in place.
								_device.ProfileData.EncodingPriority = (CommonEnum.EncodingPriority)Int32.Parse(token.Substring(Ch4Priority.Length));
							}
							else if (token.Contains(Ch4Gopsize))
							{
								_device.ProfileData.GopSize = Int32.Parse(token.Substring(Ch4Gopsize.Length));
							}
							else if (token.Contains(Ch4Width))
							{
								resolution = token.Substring(Ch4Width.Length) + "x";
							}
							else if (token.Contains(Ch4Height))
							{
								resolution += token.Substring(Ch4Height.Length);
							}
							else if (token.Contains(Cm4Resolution))
							{
								_device.ProfileData.Resoultion = token.Substring(Cm4Resolution.Length);
							}
							else if (token.Contains(Cm4Frate))
							{
								_device.ProfileData.Framerate = Int32.Parse(token.Substring(Cm4Frate.Length));
							}
							else if (token.Contains(Cm4Compression))
							{
								_device.ProfileData.Compression = Int32.Parse(token.Substring(Cm4Compression.Length));
							}
							else if (token.Contains(Cm4BitControl))
							{
								_device.ProfileData.BitControl = (CommonEnum.BitrateControl)Int32.Parse(token.Substring(Cm4BitControl.Length));
							}
							else if (token.Contains(Cm4Bitrate))
							{
								_device.ProfileData.Bitrate = Int32.Parse(token.Substring(Cm4Bitrate.Length));
							}
							else if (token.Contains(Cm4Priority))
							{
								_device.ProfileData.EncodingPriority = (CommonEnum.EncodingPriority)Int32.Parse(token.Substring(Cm4Priority.Length));
							}
							else if (token.Contains(Cm4Gopsize))
							{
								_device.ProfileData.GopSize = Int32.Parse(token.Substring(Cm4Gopsize.Length));
							}
							else if (token.Contains(Cm4Width))
							{
								resolution = token.Substring(Cm4Width.Length) + "x";
							}
							else if (token.Contains(Cm4Height))
							{
								resolution += token.Substring(Cm4Height.Length);
							}
						}
					}
                }
			}
			catch (Exception)
			{
				// Any exception, such as a FormatException from Int32.Parse or a stream error,
				// returns Fail. The resolution step below is then skipped, so Resoultion keeps
				// whatever a resolution line stored.
				return FunctionErrorCode.Fail;
			}

			// The width/height pair takes precedence over the resolution index. The index lookup
			// runs only when the camera reported no width line, and a Resoultion that is not an
			// integer returns Fail.
			if (resolution.Equals(""))
			{
				int resolutionIndex;
				// Resoultion can still hold "WxH" text from an earlier read when this reply
				// carried neither width nor resolution. That text also fails TryParse and returns
				// Fail.
				if (!Int32.TryParse(_device.ProfileData.Resoultion, out resolutionIndex))
					return FunctionErrorCode.Fail;
				// The index is translated using the device name, VideoSelect and Broadcasting.
				// VideoSelect has already been updated from this reply, because the loop has
				// finished.
				Common.StaticDeviceInfo.GetResolutionIndexToString(_device.DeviceName, _device.ProfileData.VideoSelect, _device.Broadcasting, resolutionIndex, out resolution);
			}

			// Resoultion ends as text, either the "WxH" pair or the looked-up string.
			// MakeSetVideoInfoQuery converts this text back to an index with
			// GetResolutionStringToIndex.
			_device.ProfileData.Resoultion = resolution;

			return FunctionErrorCode.Success;
		}

		/// <summary>
		/// Turns a view2 reply into a multi-line summary stored in _device.ProfileInformation.
		/// Lines match keys with the same first-key-wins test as ReadDataStream, but most values
		/// are appended as raw text. Only encoding_type, the bit control keys and rtp_mcast_use are
		/// parsed as integers.
		/// </summary>
		private FunctionErrorCode ReadDataStreamReport(HttpWebResponse httpWebResponse)
		{
			string findDataString = "";
			string ipAdressInfo = "";
			bool enabledMcast = false;
			// channel defaults to 1, so a reply without a profile_no line writes column 0.
			int channel = 1;

			try
			{
                using (StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream()))
                {
                    string contentsString = streamReader.ReadToEnd();
                    if (contentsString.Equals("NG"))
					{
						_device.ProfileData.IsActivate = CommonEnum.EnumVideoSetupActivate.None;

						_device.ProfileData.ProfileNumber = 0;
						_device.ProfileData.VideoSelect = CommonEnum.VideoSelect.Nouse;
						_device.ProfileData.CodecType = CommonEnum.EncodingType.MJPEG;

						_device.ProfileData.IsDefaultProfile = false;
						_device.ProfileData.IsEmailFtpProfile = false;
						_device.ProfileData.IsRecordProfile = false;
						_device.ProfileData.Framerate = 0;
						_device.ProfileData.Compression = 0;
						_device.ProfileData.BitControl = CommonEnum.BitrateControl.CBR;
						_device.ProfileData.Bitrate = 0;
						_device.ProfileData.GopSize = 0;
						_device.ProfileData.ProfileName = "";
						_device.ProfileData.Resoultion = "";

						return FunctionErrorCode.Fail;
					}
					else
					{
						string[] tokens = Regex.Split(contentsString, "\r\n");

						//token 치환
						foreach (string token in tokens)
						{
							if (token.Contains(CprofileNo))
							{
								channel = Int32.Parse(token.Substring(CprofileNo.Length));

							}
							else if (token.Contains(CencodingType))
							{
								// The codec line has no leading newline, so it joins directly onto
								// the text built so far. It shows the enum member name, or the
								// number when the code has no member.
								findDataString += "Codec : " + ( (CommonEnum.EncodingType)Int32.Parse(token.Substring(CencodingType.Length) ) )
																.ToString();
							}
							else if (token.Contains(CdefaultProfile))
							{
								// Only the exact value "1" adds the flag line; "0" or anything
								// else adds nothing.
								findDataString += (token.Substring(CdefaultProfile.Length).Equals("1") ? Environment.NewLine + "Default Profile" : "");
							}
							else if (token.Contains(CemailFtpProfile))
							{
								findDataString += (token.Substring(CemailFtpProfile.Length).Equals("1") ? Environment.NewLine + "E-mail/FTP Profile" : "");
							}
							else if (token.Contains(CrecordProfile))
							{
								findDataString += (token.Substring(CrecordProfile.Length).Equals("1") ? Environment.NewLine + "Record Profile" : "");
							}
							else if (token.Contains(CprofileName))
							{
								// The name is prepended rather than appended, so it heads the
								// summary wherever profile_name appears. "Codec : H264" followed
								// by "profile_name:P1" becomes "Name : P1", a newline, then "Codec
								// : H264".
								findDataString = "Name : " + token.Substring(CprofileName.Length) + Environment.NewLine + findDataString;
							}
							else if (token.Contains(CmpWidth))
							{
								// The width opens a "Resolution : Wx" line and the following
								// height line finishes it, giving for example "Resolution :
								// 1920x1080".
								findDataString += Environment.NewLine + "Resolution : " + token.Substring(CmpWidth.Length) + "x";
							}
							else if (token.Contains(CmpHeight))
							{
								findDataString += token.Substring(CmpHeight.Length);
							}
							else if (token.Contains(CmpFrate))
							{
								// Units are appended as literal text: fps for frame rate and kbps
								// for bitrate.
								findDataString += Environment.NewLine + "Framerate : " + token.Substring(CmpFrate.Length) + "fps";
							}
							else if (token.Contains(CmpCompression))
							{
								findDataString += Environment.NewLine + "Compression : " + token.Substring(CmpCompression.Length);
							}
							else if (token.Contains(CmpBitrate))
							{
								findDataString += Environment.NewLine + "Bitrate : " + token.Substring(CmpBitrate.Length) + "kbps";
							}
							else if (token.Contains(Ch4Width))
							{
								findDataString += Environment.NewLine + "Resolution : " + token.Substring(Ch4Width.Length) + "x";
							}
							else if (token.Contains(Ch4Height))
							{
								findDataString += token.Substring(Ch4Height.Length);
							}
							else if (token.Contains(Ch4Frate))
							{
								findDataString += Environment.NewLine + "Framerate : " + token.Substring(Ch4Frate.Length) + "fps";
							}
							else if (token.Contains(Ch4Compression))
							{
								findDataString += Environment.NewLine + "Compression : " + token.Substring(Ch4Compression.Length);
							}
							else if (token.Contains(Ch4BitControl))
							{
								findDataString += Environment.NewLine + "Bitrate control : " + ((CommonEnum.BitrateControl)Int32.Parse(token.Substring(Ch4BitControl.Length)))
																																	.ToString();
							}
							else if (token.Contains(Ch4Bitrate))
							{
								findDataString += Environment.NewLine + "Bitrate : " + token.Substring(Ch4Bitrate.Length) + "kbps";
							}
							else if (token.Contains(Ch4Gopsize))
							{
								findDataString += Environment.NewLine + "GOP size : " + token.Substring(Ch4Gopsize.Length);
							}
							else if (token.Contains(Cm4Width))
							{
								findDataString += Environment.NewLine + "Resolution : " + token.Substring(Cm4Width.Length) + "x";
							}
							else if (token.Contains(Cm4Height))
							{
								findDataString += token.Substring(Cm4Height.Length);
							}
							else if (token.Contains(Cm4Frate))
							{
								findDataString += Environment.NewLine + "Framerate : " + token.Substring(Cm4Frate.Length) + "fps";
							}
							else if (token.Contains(Cm4Compression))
							{
								findDataString += Environment.NewLine + "Compression : " + token.Substring(Cm4Compression.Length);
							}
							else if (token.Contains(Cm4BitControl))
							{
								findDataString += Environment.NewLine + "Bitrate control : " + ((CommonEnum.BitrateControl)Int32.Parse(token.Substring(Cm4BitControl.Length)))
																																	.ToString();
							}
							else if (token.Contains(Cm4Bitrate))
							{
								findDataString += Environment.NewLine + "Bitrate : " + token.Substring(Cm4Bitrate.Length) + "kbps";
							}
							else if (token.Contains(Cm4Gopsize))
							{
								findDataString += Environment.NewLine + "GOP size : " + token.Substring(Cm4Gopsize.Length);
							}
							else if (token.Contains(CrtpMcastUse))
							{
								// Only the value 1 enables the multicast section. A non-numeric
								// value throws, and the whole report returns Fail.
								enabledMcast = (Int32.Parse(token.Substring(CrtpMcastUse.Length)).Equals(1) ? true : false);
							}
							else if (token.Contains(CrtpMcastAddr))
							{
								// Multicast details collect in a separate string, so they can
								// follow all the profile lines whatever order the reply uses.
								ipAdressInfo += Environment.NewLine + "IP : " + token.Substring(CrtpMcastAddr.Length);
							}
							else if (token.Contains(CrtpMcastPort))
							{
								ipAdressInfo += Environment.NewLine + "Port : " + token.Substring(CrtpMcastPort.Length);
							}
							else if (token.Contains(CrtpMcastTtl))
							{
								ipAdressInfo += Environment.NewLine + "TTL : " + token.Substring(CrtpMcastTtl.Length);
							}
						}
					}
                }
			}
			catch (Exception)
			{
				// On any exception nothing is written to ProfileInformation, and the previous text
				// for that profile stays.
				return FunctionErrorCode.Fail;
			}

			// When enabled, the summary gains a "< Multicast(RTP) >" header followed by the IP,
			// Port and TTL lines, in the order those keys appeared.
			if (enabledMcast)
				findDataString += Environment.NewLine + "< Multicast(RTP) >" + ipAdressInfo;
			
			// Only row 0 is written here. The column is profile_no minus one, so profile_no 3
			// fills column 2.
			_device.ProfileInformation[0, channel - 1] = findDataString;

			return FunctionErrorCode.Success;
		}

		/// <summary>
		/// Produces only the digit used as the video_select or SensorCaptureSize value, the reverse
		/// of ReadDataStream's code switch; Mega12 gives "12". With the VideoSelect flag clear, or
		/// for Nouse and any value without a case, the result is empty.
		/// </summary>
		private void MakeChangeVideoInfoQuery(RemoteDevice device, out string query)
		{
			StringBuilder queryBuilder = new StringBuilder();
			// IsActivate is a bit set, and the mask test passes whenever the VideoSelect bit is
			// on, regardless of the other bits.
			if ((device.ProfileData.IsActivate & CommonEnum.EnumVideoSetupActivate.VideoSelect) == CommonEnum.EnumVideoSetupActivate.VideoSelect)
			{
				switch (device.ProfileData.VideoSelect)
				{
					case CommonEnum.VideoSelect.Mega2:
						queryBuilder.Append("2");
						break;
					case CommonEnum.VideoSelect.Mega3:
						queryBuilder.Append("3");
						break;
					case CommonEnum.VideoSelect.Mega4:
						queryBuilder.Append("4");
						break;
					case CommonEnum.VideoSelect.Mega5:
						queryBuilder.Append("5");
						break;
					case CommonEnum.VideoSelect.Mega8:
						queryBuilder.Append("8");
						break;
					case CommonEnum.VideoSelect.Mega9:
						queryBuilder.Append("9");
						break;
					case CommonEnum.VideoSelect.Mega12:
						queryBuilder.Append("12");
						break;
				}
			}

			query = queryBuilder.ToString();
		}

		/// <summary>
		/// Builds the "&amp;key=value" tail for an apply request. Each block is gated by one
		/// IsActivate bit and appended in a fixed order: name, codec, resolution, bitrate, frame
		/// rate, bit control, compression, priority, GOP size, then the default, email/FTP and
		/// record flags. Codec-specific keys take their prefix from CodecType, so CodecType decides
		/// which codec group the device receives.
		/// </summary>
		private void MakeSetVideoInfoQuery(RemoteDevice device, out string query)
		{
			StringBuilder queryBuilder = new StringBuilder();

			System.Type type = typeof(CommonEnum.VideoSelect);
			string[] strResult = System.Enum.GetNames(type);
			foreach (string eEnum in strResult)
			{
				System.Enum eTest = (CommonEnum.VideoSelect)Enum.Parse(type, eEnum);
			}

			if ((device.ProfileData.IsActivate & CommonEnum.EnumVideoSetupActivate.ProfileName) == CommonEnum.EnumVideoSetupActivate.ProfileName)
			{
				// A ProfileName of "P1" gives "&profile_name=P1".
				queryBuilder.Append("&profile_name=")
							.Append(device.ProfileData.ProfileName);
			}

			if ((device.ProfileData.IsActivate & CommonEnum.EnumVideoSetupActivate.Codec) == CommonEnum.EnumVideoSetupActivate.Codec)
			{
				// The enum's integer value is sent, the same kind of code that ReadDataStream
				// casts back from encoding_type.
				queryBuilder.Append("&encoding_type=").Append((int)device.ProfileData.CodecType);
			}
			if ((device.ProfileData.IsActivate & CommonEnum.EnumVideoSetupActivate.Resolution) == CommonEnum.EnumVideoSetupActivate.Resolution)
			{
				// An empty DeviceFormat is replaced with "NTSC" on the device object itself. The
				// default therefore persists after this call and feeds later lookups.
				if (device.DeviceVideoSpec.DeviceFormat.Equals(""))
					device.DeviceVideoSpec.DeviceFormat = "NTSC";

				int res;
				// Converts the resolution text in Resoultion back to the device's index for the
				// current video select and format. res receives the index that is appended below.
				IP_Installer.Common.StaticDeviceInfo.GetResolutionStringToIndex(device.DeviceName,
																				device.ProfileData.VideoSelect,
																				device.DeviceVideoSpec.DeviceFormat,
																				device.ProfileData.Resoultion,
																				out res);

				// MJPEG writes mp_resolution, MPEG4 m4_resolution and H264 h4_resolution. For
				// example, H264 with index 3 gives "&h4_resolution=3".
				switch (device.ProfileData.CodecType)
				{
					case CommonEnum.EncodingType.MJPEG:
						queryBuilder.Append("&mp_resolution=");
						break;
					case CommonEnum.EncodingType.MPEG4:
						queryBuilder.Append("&m4_resolution=");
						break;
					case CommonEnum.EncodingType.H264:
						queryBuilder.Append("&h4_resolution=");
						break;
				}

				queryBuilder.Append(res.ToString());
			}
			if ((device.ProfileData.IsActivate & CommonEnum.EnumVideoSetupActivate.Bitrate) == CommonEnum.EnumVideoSetupActivate.Bitrate)
			{
				switch (device.ProfileData.CodecType)
				{
					case CommonEnum.EncodingType.MJPEG:
						queryBuilder.Append("&mp_bitrate=");
						break;
					case CommonEnum.EncodingType.MPEG4:
						queryBuilder.Append("&m4_bitrate=");
						break;
					case CommonEnum.EncodingType.H264:
						queryBuilder.Append("&h4_bitrate=");
						break;
				}
				// The bitrate is sent as a plain integer, so 2048 under H264 gives
				// "&h4_bitrate=2048".
				queryBuilder.Append(device.ProfileData.Bitrate.ToString());
			}
			if ((device.ProfileData.IsActivate & CommonEnum.EnumVideoSetupActivate.Framerate) == CommonEnum.EnumVideoSetupActivate.Framerate)
			{
				switch (device.ProfileData.CodecType)
				{
					case CommonEnum.EncodingType.MJPEG:
						queryBuilder.Append("&mp_frate=");
						break;
					case CommonEnum.EncodingType.MPEG4:
						queryBuilder.Append("&m4_frate=");
						break;
					case CommonEnum.EncodingType.H264:
						queryBuilder.Append("&h4_frate=");
						break;
				}
				queryBuilder.Append(device.ProfileData.Framerate.ToString());
			}
			if ((device.ProfileData.IsActivate & CommonEnum.EnumVideoSetupActivate.Bitratecontrol) == CommonEnum.EnumVideoSetupActivate.Bitratecontrol)
			{
				// Bit control has keys only for MPEG4 and H264. CBR is sent as 0, and every other
				// BitrateControl value as 1.
				switch (device.ProfileData.CodecType)
				{
					case CommonEnum.EncodingType.MPEG4:
						queryBuilder.Append("&m4_bit_control=");
						break;
					case CommonEnum.EncodingType.H264:
						queryBuilder.Append("&h4_bit_control=");
						break;
				}

				if (device.ProfileData.BitControl == CommonEnum.BitrateControl.CBR)
				{
					queryBuilder.Append("0");
				}
				else
				{
					queryBuilder.Append("1");
				}
			}
			if ((device.ProfileData.IsActivate & CommonEnum.EnumVideoSetupActivate.Compression) == CommonEnum.EnumVideoSetupActivate.Compression)
			{
				switch (device.ProfileData.CodecType)
				{
					case CommonEnum.EncodingType.MJPEG:
						queryBuilder.Append("&mp_compression=");
						break;
					case CommonEnum.EncodingType.MPEG4:
						queryBuilder.Append("&m4_compression=");
						break;
					case CommonEnum.EncodingType.H264:
						queryBuilder.Append("&h4_compression=");
						break;
				}
				queryBuilder.Append(device.ProfileData.Compression.ToString());
			}
			// Priority has keys only for MPEG4 and H264. FrameRate is sent as 0, and any other
			// EncodingPriority value as 1.
			if ((device.ProfileData.IsActivate & CommonEnum.EnumVideoSetupActivate.EncodignPriority) == CommonEnum.EnumVideoSetupActivate.EncodignPriority)
			{
				switch (device.ProfileData.CodecType)
				{
					case CommonEnum.EncodingType.MPEG4:
						queryBuilder.Append("&m4_priority=");
						break;
					case CommonEnum.EncodingType.H264:
						queryBuilder.Append("&h4_priority=");
						break;
				}

				if (device.ProfileData.EncodingPriority == CommonEnum.EncodingPriority.FrameRate)
				{
					queryBuilder.Append("0");
				}
				else
				{
					queryBuilder.Append("1");
				}

			}
			// GOP size has keys only for MPEG4 and H264, and the value is sent as a plain integer.
			if ((device.ProfileData.IsActivate & CommonEnum.EnumVideoSetupActivate.GopSize) == CommonEnum.EnumVideoSetupActivate.GopSize)
			{
				switch (device.ProfileData.CodecType)
				{
					case CommonEnum.EncodingType.MPEG4:
						queryBuilder.Append("&m4_gopsize=");
						break;
					case CommonEnum.EncodingType.H264:
						queryBuilder.Append("&h4_gopsize=");
						break;
				}
				queryBuilder.Append(device.ProfileData.GopSize.ToString());
			}
			// The three profile-role flags carry no codec prefix and are sent as 1 when set and 0
			// when clear.
			if ((device.ProfileData.IsActivate & CommonEnum.EnumVideoSetupActivate.DefaultProfile) == CommonEnum.EnumVideoSetupActivate.DefaultProfile)
			{
				queryBuilder.Append("&default_profile=");
				if (device.ProfileData.IsDefaultProfile)
				{
					queryBuilder.Append("1");
				}
				else
				{
					queryBuilder.Append("0");
				}
				
			}
			if ((device.ProfileData.IsActivate & CommonEnum.EnumVideoSetupActivate.EmailFtpProfile) == CommonEnum.EnumVideoSetupActivate.EmailFtpProfile)
			{
				queryBuilder.Append("&email_ftp_profile=");
				if (device.ProfileData.IsEmailFtpProfile)
				{
					queryBuilder.Append("1");
				}
				else
				{
					queryBuilder.Append("0");
				}
			}
			if ((device.ProfileData.IsActivate & CommonEnum.EnumVideoSetupActivate.RecordProfile) == CommonEnum.EnumVideoSetupActivate.RecordProfile)
			{
				queryBuilder.Append("&record_profile=");
				if (device.ProfileData.IsRecordProfile)
				{
					queryBuilder.Append("1");
				}
				else
				{
					queryBuilder.Append("0");
				}
			}

			query = queryBuilder.ToString();
		}
	}
}
