/*
 * Reads and writes a device's video profiles and profile policy through SUNAPI HTTP queries to
 * /stw-cgi/media.cgi. Each public method stores the device, callback, profile and channel in
 * instance fields. A private method then builds the query, starts an asynchronous request and
 * registers a 25000 ms wait whose Timeout handler reports "Timeout NotConnect". The matching
 * response handler follows 301/302 redirects by reissuing itself, parses the CRLF-separated
 * key=value reply into the device's profile data, summary text, profile lists or policies, and
 * reports a status string through the stored callback. Write queries carry only the settings whose
 * bit is set in device.ProfileData.IsActivate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using IP_Installer.Common;
using IP_Installer.LogManager;
using IP_Installer.CommonEnum;
using System.Net;
using System.IO;
using System.Threading;
using System.Text.RegularExpressions;
using IP_Installer.Common.VideoSetup;

namespace IP_Installer.Device.IDeviceFunction
{
    /// <summary>
    /// Implements ISunapiVideoInfo. Every public method only starts a request and returns at once,
    /// so its FunctionErrorCode tells only whether sending began; the outcome arrives later through
    /// the stored callback.
    /// </summary>
    class SunapiVideoInfo : ISunapiVideoInfo
    {
        /// <summary>
        /// The target device and the delegate that receives each outcome. Response and timeout
        /// handlers read both fields when they run, not when the request was made, so a second call
        /// on this instance before a reply is handled changes what that handler sees.
        /// </summary>
        private RemoteDevice device;
        Common.DelegateCallback3RemoteDeviceAndStringAndObject callback;

        /// <summary>
        /// Set by the per-profile entry points and used both to build query strings and to pick the
        /// Channel.{channel}.Profile.{profile} keys out of replies; GetAllProfilePolicy and
        /// GetAllVideoProfileInfo leave them as they were.
        /// </summary>
        private int profileNumber;
        private int channelNumber;

        /// <summary>
        /// Policy key prefixes. They start out for channel 0, and ReadDataStream rebuilds them for
        /// the current channelNumber before each parse, so they hold the channel that was parsed
        /// last.
        /// </summary>
        string CDefaultProfile = "Channel.0.DefaultProfile=";
        string CEventProfile = "Channel.0.EventProfile=";
        string CRecordProfile = "Channel.0.RecordProfile=";

        /// <summary>
        /// Key suffixes for per-profile settings. ReadDataStream appends them to
        /// "Channel.{channel}.Profile.{profile}" and matches with Contains, so prefix
        /// "Channel.0.Profile.2" plus CResolution looks for "Channel.0.Profile.2.Resolution=".
        /// </summary>
        private const string CPrefix = @"Channel.0.Profile.";
        private const string CName = @".Name=";
        private const string CEncodingType = @".EncodingType=";
        private const string CResolution = @".Resolution=";
        private const string CFrameRate = @".FrameRate=";
        private const string CCompressionLevel = @".CompressionLevel=";
        private const string CBitrate = @".Bitrate=";
        /// <summary>
        /// These two carry the H264 codec segment themselves; ReadDataStream spells out the H265
        /// forms inline instead.
        /// </summary>
        private const string CBitrateControlType = @".H264.BitrateControlType=";
        private const string CGovLength = @".GOVLength=";
        private const string CPriorityType = @".H264.PriorityType=";
        private const string CEntropyCoding = @".EntropyCoding=";
        private const string CProfile = @".Profile=";
        private const string CViewModeType = @".ViewModeType=";
        private const string CDynamicGovLength = @".DynamicGOVLength=";
        private const string CAudioInputEnable = @".AudioInputEnable=";
        private const string CFixedFrameRateProfile = @".IsFixedFrameRateProfile=";
        private const string CSmartCodecEnable = @".SmartCodecEnable=";
        /// <summary>
        /// Codec segments placed between the profile prefix and a suffix: profile + CH265 +
        /// CGovLength gives "...Profile.1.H265.GOVLength=".
        /// </summary>
        private const string CH264 = @".H264";
        private const string CH265 = @".H265";

        private const string CDynamicFPSEnable = @".DynamicFPSEnable=";
        private const string CMinDynamicFPS = @".MinDynamicFPS=";

        /// <summary>
        /// Reads the channel policy as it affects one profile. The view query names no channel or
        /// profile, but ReadDataStream uses the stored numbers to decide whether this profile holds
        /// the default, event or record role.
        /// </summary>
        public FunctionErrorCode GetProfilePolicy(RemoteDevice device, int profileNumber, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this.device = device;
            this.callback = callback;

            this.profileNumber = profileNumber;
            this.channelNumber = channelNumber;

            return GetVideoProfilePolicy();            
        }

        /// <summary>
        /// Fetches the policy of every channel into device.Channel[n].Profilepolicy. ReadPolicy
        /// takes the channel numbers from the reply, so profileNumber and channelNumber are not set
        /// here.
        /// </summary>
        public FunctionErrorCode GetAllProfilePolicy(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this.device = device;
            this.callback = callback;

            return GetAllVideoProfilePolicy();
        }

        /// <summary>
        /// Fetches one profile's settings into device.ProfileData and its display text into
        /// device.ProfileInformation. The callback gets the StateCheck string on success or "Empty"
        /// when parsing fails.
        /// </summary>
        public FunctionErrorCode GetVideoProfileInfo(RemoteDevice device, int profileNumber, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this.device = device;
            this.callback = callback;

            this.profileNumber = profileNumber;
            this.channelNumber = channelNumber;

            return GetVideoInfo();
        }        

        /// <summary>
        /// Fetches every profile of every channel and rebuilds the ProfileList of each
        /// device.Channel entry from the reply.
        /// </summary>
        public FunctionErrorCode GetAllVideoProfileInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this.device = device;
            this.callback = callback;

            return GetAllVideoInfo();
        }

        #region PostFunction
        /// <summary>
        /// Sends the activated fields of device.ProfileData as changes to the existing profile
        /// profileNumber on channelNumber.
        /// </summary>
        public FunctionErrorCode SetVideoInfoSunapi(RemoteDevice device, int profileNumber, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this.device = device;
            this.callback = callback;

            this.profileNumber = profileNumber;
            this.channelNumber = channelNumber;

            return SetVideoInfo(true);
        }

        /// <summary>
        /// Creates a new profile from device.ProfileData, taking the Name in the query from
        /// device.ProfileData.ProfileName. On success the callback's third argument is the profile
        /// number the device returned.
        /// </summary>
        public FunctionErrorCode AddVideoInfoSunapi(RemoteDevice device, int profileNumber, string profileName, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this.device = device;
            this.callback = callback;

            this.profileNumber = profileNumber;
            this.channelNumber = channelNumber;

            return SetVideoInfo(false);
        }

        /// <summary>
        /// Assigns profileNumber to the default, record and event roles of channelNumber, as the
        /// activation bits and flags in device.ProfileData direct.
        /// </summary>
        public FunctionErrorCode SetVideoProfilePolicy(RemoteDevice device, int profileNumber, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this.device = device;
            this.callback = callback;

            this.profileNumber = profileNumber;
            this.channelNumber = channelNumber;

            return SetVideoProfilePolicy(device);
        }

        /// <summary>
        /// Joins the fixed part of the query with the optional pairs from MakeSetVideoQuery and
        /// sends it. bUpdate true edits an existing profile; false adds a new one.
        /// </summary>
        private FunctionErrorCode SetVideoInfo(bool bUpdate)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;

            string makequery = MakeSetVideoQuery(device, bUpdate);

            string query = "";
            if (bUpdate)
            {
                // Example: profile 2 on channel 0, with only the Bitrate bit set, a bitrate of
                // 4096 and no ProfileAddByIndex support, gives
                // /stw-cgi/media.cgi?msubmenu=videoprofile&action=update&Profile=2&Channel=0&Bitrate=4096.
                query = "/stw-cgi/media.cgi?msubmenu=videoprofile&action=update&Profile=" + profileNumber.ToString() + "&Channel=" + channelNumber.ToString() + makequery;
            }
            else
            {
                // An add puts the name in this base query, which is why MakeSetVideoQuery leaves
                // out Name when bUpdate is false.
                query = "/stw-cgi/media.cgi?msubmenu=videoprofile&action=add&Name=" + device.ProfileData.ProfileName + "&Channel=" + channelNumber.ToString() + makequery;
            }
            SunapiWebRequest request = new SunapiWebRequest(device, query, false);
            try
            {
                // Waits up to 25000 ms on the request's handle in the thread pool. If the handle
                // is not signalled in time, Timeout runs with true and reports "Timeout
                // NotConnect". The request is not cancelled, so a reply that arrives later still
                // runs ResponseSetVideoInfo, which can call the callback again. executeOnlyOnce is
                // true, so the wait is not re-armed.
                ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseSetVideoInfo)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException e)
            {
                // Only a WebException thrown while the request is being started lands here. The
                // caller gets it back as LoginFail and no callback is made; errors that occur
                // after the start reach the response handler instead.
                if (e is WebException)
                {
                    result = FunctionErrorCode.LoginFail;
                    return result;
                }
            }

            return result;
        }

        /// <summary>
        /// Builds the optional part of a videoprofile query from the bits set in
        /// device.ProfileData.IsActivate: one key=value pair per activated setting, each starting
        /// with '&amp;'. Example: with only Codec and Resolution set, CodecType H264, resolution
        /// "1920x1080" and no ProfileAddByIndex support, the result is
        /// "&amp;EncodingType=H264&amp;Resolution=1920x1080". With no bits set it returns an empty
        /// string.
        /// </summary>
        private string MakeSetVideoQuery(RemoteDevice device, bool bUpdate = true)
        {
            string query = "";
            // A channel that reports ProfileAddByIndex gets an explicit profile number. A channel
            // missing from Media.Support, or one whose flag is null or false, gets none.
            if(device.Attributes.Media.Support.ContainsKey(channelNumber))
            {
                if(device.Attributes.Media.Support[channelNumber].ProfileAddByIndex.GetValueOrDefault())
                {
                    query += "&Profile=" + profileNumber.ToString();
                }
            }

            // The Name pair is written only on update; for an add, SetVideoInfo has already put
            // the name in the base query.
            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.ProfileName) == EnumVideoSetupActivate.ProfileName && bUpdate)
            {
                query += "&Name=" + device.ProfileData.ProfileName;
            }

            // The enum member name becomes the value, so EncodingType.H265 is sent as "H265".
            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.Codec) == EnumVideoSetupActivate.Codec)
            {
                query += "&EncodingType=" + device.ProfileData.CodecType.ToString(); 
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.Resolution) == EnumVideoSetupActivate.Resolution)
            {
                query += "&Resolution=" + device.ProfileData.Resoultion;
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.Bitrate) == EnumVideoSetupActivate.Bitrate)
            {
                query += "&Bitrate=" + device.ProfileData.Bitrate.ToString();
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.Framerate) == EnumVideoSetupActivate.Framerate)
            {
                query += "&FrameRate=" + device.ProfileData.Framerate.ToString();
            }
            // Each ATC value is sent as its ToString text and has its own gating bit, so any
            // subset of them can be sent.
            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.ATCMode) == EnumVideoSetupActivate.ATCMode)
            {
                query += "&ATCMode=" + device.ProfileData.ATCMode.ToString();
            }
            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.ATCTrigger) == EnumVideoSetupActivate.ATCTrigger)
            {
                query += "&ATCTrigger=" + device.ProfileData.ATCTrigger.ToString();
            }
            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.ATCEventType) == EnumVideoSetupActivate.ATCEventType)
            {
                query += "&ATCEventType=" + device.ProfileData.ATCEventType.ToString();
            }
            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.ATCSensitivity) == EnumVideoSetupActivate.ATCSensitivity)
            {
                query += "&ATCSensitivity=" + device.ProfileData.ATCSensitivity.ToString();
            }
            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.ATCLimit) == EnumVideoSetupActivate.ATCLimit)
            {
                query += "&ATCLimit=" + device.ProfileData.ATCLimit.ToString();
            }

            // bool.ToString gives "True" or "False", the same spelling that the read parsers
            // compare against.
            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.DigitalPTZProfile) == EnumVideoSetupActivate.DigitalPTZProfile)
            {
                query += "&IsDigitalPTZProfile=" + device.ProfileData.IsDigitalPTZProfile.ToString();
            }
            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.VOIPProfile) == EnumVideoSetupActivate.VOIPProfile)
            {
                query += "&IsVoIPProfile=" + device.ProfileData.IsVoIPProfile.ToString();
            }

            // The key prefix follows the current CodecType. With MJPEG, no key name is written,
            // and the value is then left out.
            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.Bitratecontrol) == EnumVideoSetupActivate.Bitratecontrol)
            {
                switch (device.ProfileData.CodecType)
                {
                    case EncodingType.MPEG4:
                        {
                            query += "&MPEG4.BitrateControlType=";
                            break;
                        }
                    case EncodingType.H264:
                        {
                            query += "&H264.BitrateControlType=";
                            break;
                        }
                    case EncodingType.H265:
                        {
                            query += "&H265.BitrateControlType=";
                            break;
                        }
                }
                if (query.EndsWith("BitrateControlType="))
                    query += device.ProfileData.BitControl.ToString();
            }

            // Compression is sent without a codec prefix, unlike bit-rate control, priority and
            // GOV length.
            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.Compression) == EnumVideoSetupActivate.Compression)
            {
                query += "&CompressionLevel=" + device.ProfileData.Compression.ToString();
            }

            // This block has a key for all four codecs, MJPEG included, and the value follows
            // directly after the switch.
            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.EncodignPriority) == EnumVideoSetupActivate.EncodignPriority)
            {
                switch (device.ProfileData.CodecType)
                {
                    case EncodingType.MJPEG:
                        query += "&MJPEG.PriorityType=";
                        break;
                    case EncodingType.MPEG4:
                        query += "&MPEG4.PriorityType=";
                        break;
                    case EncodingType.H264:
                        query += "&H264.PriorityType=";
                        break;
                    case EncodingType.H265:
                        query += "&H265.PriorityType=";
                        break;
                }

                // EncodingPriority.Compression is sent as "CompressionLevel"; any other priority
                // goes out as its enum name.
                if (device.ProfileData.EncodingPriority == EncodingPriority.Compression)
                    query += "CompressionLevel";
                else
                    query += device.ProfileData.EncodingPriority.ToString();
            }

            // Only MPEG4, H264 and H265 have a GOV key. For MJPEG nothing is written, and the
            // EndsWith check then leaves out the value as well.
            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.GopSize) == EnumVideoSetupActivate.GopSize)
            {
                switch (device.ProfileData.CodecType)
                {
                    case EncodingType.MPEG4:
                        query += "&MPEG4.GOVLength=";
                        break;
                    case EncodingType.H264:
                        query += "&H264.GOVLength=";
                        break;
                    case EncodingType.H265:
                        query += "&H265.GOVLength=";
                        break;
                }
                if (query.EndsWith(".GOVLength="))
                    query += device.ProfileData.GopSize.ToString();
            }

            // A length is sent only together with its enable flag. The size bit alone adds
            // nothing, because its check sits inside the enable block. The H265 block and both
            // dynamic FPS blocks below nest the same way.
            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.H264DynamicGovEnable) == EnumVideoSetupActivate.H264DynamicGovEnable)
            {
                query += "&H264.DynamicGOVEnable=" + device.ProfileData.IsH264DynamicGovEnable.ToString();

                if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.H264DynamicGovSize) == EnumVideoSetupActivate.H264DynamicGovSize)
                    query += "&H264.DynamicGOVLength=" + device.ProfileData.H264DynamicGovSize.ToString();
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.H265DynamicGovEnable) == EnumVideoSetupActivate.H265DynamicGovEnable)
            {
                query += "&H265.DynamicGOVEnable=" + device.ProfileData.IsH265DynamicGovEnable.ToString();

                if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.H265DynamicGovSize) == EnumVideoSetupActivate.H265DynamicGovSize)
                    query += "&H265.DynamicGOVLength=" + device.ProfileData.H265DynamicGovSize.ToString();
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.H264DynamicFPSEnable) == EnumVideoSetupActivate.H264DynamicFPSEnable)
            {
                query += "&H264.DynamicFPSEnable=" + device.ProfileData.IsH264DynamicFPSEnable.ToString();

                if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.H264DynamicFPS) == EnumVideoSetupActivate.H264DynamicFPS)
                    query += "&H264.MinDynamicFPS=" + device.ProfileData.H264DynamicFPS.ToString();
            }

            // This block is gated by the H265 dynamic FPS bits and sends IsH265DynamicFPSEnable as
            // the FPS enable value.
            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.H265DynamicFPSEnable) == EnumVideoSetupActivate.H265DynamicFPSEnable)
            {
                query += "&H265.DynamicFPSEnable=" + device.ProfileData.IsH265DynamicFPSEnable.ToString();

                if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.H265DynamicFPS) == EnumVideoSetupActivate.H265DynamicFPS)
                    query += "&H265.MinDynamicFPS=" + device.ProfileData.H265DynamicFPS.ToString();
            }

            // ConvertH264EntropyCoding.Convert turns the enum into the text that is sent; the
            // Profile and H265 blocks below use their own converters the same way.
            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.H264EntropyCoding) == EnumVideoSetupActivate.H264EntropyCoding)
            {
                query += "&H264.EntropyCoding=" + ConvertH264EntropyCoding.Convert(device.ProfileData.H264EntropyCoding);
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.H264Profile) == EnumVideoSetupActivate.H264Profile)
            {
                query += "&H264.Profile=" + ConvertH264Profile.Convert(device.ProfileData.ProfileH264);
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.H265EntropyCoding) == EnumVideoSetupActivate.H265EntropyCoding)
            {
                query += "&H265.EntropyCoding=" + ConvertH265EntropyCoding.Convert(device.ProfileData.H265EntropyCoding);
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.H265Profile) == EnumVideoSetupActivate.H265Profile)
            {
                query += "&H265.Profile=" + ConvertH265Profile.Convert(device.ProfileData.ProfileH265);
            }

            // Any view mode other than exactly "Overview" (the comparison is case-sensitive) also
            // sends ViewModeIndex=1.
            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.ViewModeType) == EnumVideoSetupActivate.ViewModeType)
            {
                query += "&ViewModeType=" + device.ProfileData.ViewModeType;

                if (!device.ProfileData.ViewModeType.Equals("Overview"))
                    query += "&ViewModeIndex=1";
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.AudioInputEnable) == EnumVideoSetupActivate.AudioInputEnable)
            {
                query += "&AudioInputEnable=" + device.ProfileData.IsAudioInputEnable.ToString();
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.FixedFrameRateProfile) == EnumVideoSetupActivate.FixedFrameRateProfile)
            {
                query += "&IsFixedFrameRateProfile=" + device.ProfileData.IsFixedFrameRateProfile.ToString();
            }

            // The smart codec flags are sent as bool text, one per codec, and each has its own
            // bit.
            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.H264SmartCodecEnable) == EnumVideoSetupActivate.H264SmartCodecEnable)
            {
                query += "&H264.SmartCodecEnable=" + device.ProfileData.IsH264SmartCodecEnable.ToString();
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.H265SmartCodecEnable) == EnumVideoSetupActivate.H265SmartCodecEnable)
            {
                query += "&H265.SmartCodecEnable=" + device.ProfileData.IsH265SmartCodecEnable.ToString();
            }

            // The pairs always come out in this fixed order, whatever order the bits were set in.
            return query;
        }

        /// <summary>
        /// Builds and sends a videoprofilepolicy set for channelNumber that names profileNumber in
        /// each role the bits and flags ask for. Example: profile 3 on channel 1, with only the
        /// DefaultProfile bit set and IsDefaultProfile true, sends
        /// /stw-cgi/media.cgi?msubmenu=videoprofilepolicy&amp;action=set&amp;Channel=1&amp;DefaultProfile=3.
        /// </summary>
        private FunctionErrorCode SetVideoProfilePolicy(RemoteDevice device)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;

            string query = "";
            // The default and record roles can only be assigned here. A false flag adds nothing,
            // so the query does not name another profile for that role.
            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.DefaultProfile) == EnumVideoSetupActivate.DefaultProfile)
            {
                if (device.ProfileData.IsDefaultProfile)
                {
                    query += "&DefaultProfile=" + profileNumber.ToString();
                }
            }

            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.RecordProfile) == EnumVideoSetupActivate.RecordProfile)
            {
                if (device.ProfileData.IsRecordProfile)
                {
                    query += "&RecordProfile=" + profileNumber.ToString();
                }
            }

            // The event role is sent only when ReadPolicy has already stored an EventProfile for
            // this channel, which requires device.Channel[channelNumber] to exist. In that case a
            // false flag sends -1 instead of the profile number.
            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.EmailFtpProfile) == EnumVideoSetupActivate.EmailFtpProfile)
            {
                if (device.Channel[channelNumber].Profilepolicy.EventProfile.HasValue)
                {
                    if (device.ProfileData.IsEmailFtpProfile)
                    {
                        query += "&EventProfile=" + profileNumber.ToString();
                    }
                    else
                    {
                        query += "&EventProfile=-1";
                    }
                }
            }

            // The channel goes first and the role pairs follow it. With no pairs, the query
            // carries only the channel.
            query = "/stw-cgi/media.cgi?msubmenu=videoprofilepolicy&action=set&Channel=" + channelNumber.ToString() + query;
            SunapiWebRequest request = new SunapiWebRequest(device, query, false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseSetVideoPolicy)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException e)
            {
                if (e is WebException)
                {
                    result = FunctionErrorCode.LoginFail;
                    return result;
                }
            }

            return result;
        }

        /// <summary>
        /// Handles the reply to a policy set. It reports "Policy Fail : " plus the line that
        /// follows an "Error Details" line, or "Policy Fail : " plus the message on a WebException;
        /// otherwise the finally block reports "Success".
        /// </summary>
        private void ResponseSetVideoPolicy(IAsyncResult result)
        {
            bool bSuccess = false;
            try
            {
                HttpWebResponse response = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                // A 301 or 302 reply is not taken as a result. The request is reissued to the
                // redirect location with this same method as its handler and a new 25000 ms wait.
                if (response.StatusCode == HttpStatusCode.MovedPermanently || response.StatusCode == HttpStatusCode.Found)
                {
                    //모듈에 따라서 하위계정으로 로그인 시도시 MovedPermanently가 발생
                    string NewLocation = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    // When there is no location, the method returns with bSuccess still false, so
                    // the finally block stays silent and the caller gets no callback. The first
                    // wait has already been signalled, so Timeout does not report either.
                    if (NewLocation.Equals(""))
                        return;
                    SunapiWebRequest newrequest = new SunapiWebRequest(device, NewLocation, true);
                    ThreadPool.RegisterWaitForSingleObject(newrequest.BeginGetResponse(new AsyncCallback(ResponseSetVideoPolicy)).AsyncWaitHandle, Timeout, null, 25000, true);
                    return;
                }

                // The body is split on CRLF only, so a reply that uses bare LF is read as a single
                // line.
                StreamReader reader = new StreamReader(response.GetResponseStream());
                string[] lines = Regex.Split(reader.ReadToEnd(), "\r\n");
                bool bErrorCheck = false;

                foreach (string line in lines)
                {
                    // The marker line itself only arms bErrorCheck and is skipped; the next line,
                    // whatever it holds, is taken as the error text. If the marker is the last
                    // line, the loop ends and Success is reported.
                    if (line.Contains("Error Details"))
                    {
                        bErrorCheck = true;
                        continue;
                    }
                    if (bErrorCheck)
                    {
                        string thisLine = line;
                        callback(device, "Policy Fail : " + thisLine, "");
                        response.Close();
                        return;
                    }
                }
                response.Close();
                bSuccess = true;
            }
            catch (WebException e)
            {
                // A WebException from EndGetResponse, such as one raised for an HTTP error status,
                // goes to the console and to the callback. bSuccess stays false, so finally adds
                // nothing.
                System.Console.WriteLine(e.Message.ToString());
                callback(device, "Policy Fail : " + e.Message, "");
            }
            finally
            {                
                // Success is reported only when the reply was read without an error line.
                if (bSuccess)
                    callback(device, "Success", "");
            }
        }

        /// <summary>
        /// Handles the reply to a profile update or add. On success the callback's third argument
        /// is the profile number found in the reply, or 0 when no line holds "Profile=". Errors are
        /// reported as "Fail : " plus the error line or the exception message.
        /// </summary>
        private void ResponseSetVideoInfo(IAsyncResult result)
        {
            int profile = 0;
            string strResult = "";
            bool bSuccess = false;
            try
            {
                HttpWebResponse response = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                // Handles redirects the same way as ResponseSetVideoPolicy: the request is
                // reissued with this handler, or the method ends silently when no location is
                // given.
                if (response.StatusCode == HttpStatusCode.MovedPermanently || response.StatusCode == HttpStatusCode.Found)
                {
                    //모듈에 따라서 하위계정으로 로그인 시도시 MovedPermanently가 발생
                    string NewLocation = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    if (NewLocation.Equals(""))
                        return;
                    SunapiWebRequest newrequest = new SunapiWebRequest(device, NewLocation, true);
                    ThreadPool.RegisterWaitForSingleObject(newrequest.BeginGetResponse(new AsyncCallback(ResponseSetVideoInfo)).AsyncWaitHandle, Timeout, null, 25000, true);
                    return;
                }

                StreamReader reader = new StreamReader(response.GetResponseStream());
                string[] lines = Regex.Split(reader.ReadToEnd(), "\r\n");
                bool bErrorCheck = false;

                foreach (string line in lines)
                {
                    if (line.Contains("Error Details"))
                    {
                        bErrorCheck = true;
                    }
                    else if (bErrorCheck)
                    {                        
                        strResult = line;
                        callback(device, "Fail : " + strResult, "");
                        response.Close();
                        return;
                    }
                    // The first line containing "Profile=" ends the scan. The number is read from
                    // after the first 8 characters, so the line must begin with "Profile="; a
                    // reply line "Profile=5" gives 5, and the callback receives (device,
                    // "Success", 5).
                    if (line.Contains("Profile="))
                    {
                        profile = int.Parse(line.Substring("Profile=".Length));
                        break;
                    }
                }
                response.Close();
                bSuccess = true;
            }
            catch (WebException e)
            {
                System.Console.WriteLine(e.Message.ToString());
                strResult = e.Message;
                callback(device, "Fail : " + strResult, "");
            }
            finally 
            {
                // Success is reported only when the reply was read and no error line was found;
                // the error path has already called the callback.
                if (bSuccess && string.IsNullOrEmpty(strResult))
                {
                    callback(device, "Success", profile);
                }
            }
        }
        #endregion

        #region Response
        /// <summary>
        /// Requests the policy view of all channels; ResponseGetVideoProfilePolicy then parses it
        /// only for the stored channel and profile.
        /// </summary>
        private FunctionErrorCode GetVideoProfilePolicy()
        {
            FunctionErrorCode result = FunctionErrorCode.Success;
            string query = "/stw-cgi/media.cgi?msubmenu=videoprofilepolicy&action=view";

            SunapiWebRequest request = new SunapiWebRequest(device, query, false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseGetVideoProfilePolicy)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException e)
            {
                if (e is WebException)
                {
                    result = FunctionErrorCode.LoginFail;
                    return result;
                }
            }

            return result;
        }

        /// <summary>
        /// Sends the same policy view query as GetVideoProfilePolicy, but the reply goes to
        /// ResponseGetVideoAllProfilePolicy, which parses every channel through ReadPolicy.
        /// </summary>
        private FunctionErrorCode GetAllVideoProfilePolicy()
        {
            FunctionErrorCode result = FunctionErrorCode.Success;
            string query = "/stw-cgi/media.cgi?msubmenu=videoprofilepolicy&action=view";

            SunapiWebRequest request = new SunapiWebRequest(device, query, false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseGetVideoAllProfilePolicy)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException e)
            {
                if (e is WebException)
                {
                    result = FunctionErrorCode.LoginFail;
                    return result;
                }
            }

            return result;
        }

        /// <summary>
        /// Parses a policy reply with ReadDataStream. If the reply holds only
        /// Channel.N.DefaultProfile, EventProfile and RecordProfile lines, then besides
        /// ProfileNumber only the three role flags of device.ProfileData change, buf stays empty
        /// and ProfileInformation is left alone. The callback gets the StateCheck string on
        /// success, "Fail" on a parse failure, or the StateCheck string for the status of a
        /// WebException.
        /// </summary>
        private void ResponseGetVideoProfilePolicy(IAsyncResult result)
        {
            string strResult = "";
            try
            {
                HttpWebResponse response = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                // Redirects are handled as in the other handlers: the request is reissued to this
                // method, or the method ends silently when no location is given.
                if (response.StatusCode == HttpStatusCode.MovedPermanently || response.StatusCode == HttpStatusCode.Found)
                {
                    //모듈에 따라서 하위계정으로 로그인 시도시 MovedPermanently가 발생
                    string NewLocation = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    if (NewLocation.Equals(""))
                        return;
                    SunapiWebRequest newrequest = new SunapiWebRequest(device, NewLocation, true);
                    ThreadPool.RegisterWaitForSingleObject(newrequest.BeginGetResponse(new AsyncCallback(ResponseGetVideoProfilePolicy)).AsyncWaitHandle, Timeout, null, 25000, true);
                    return;
                }
                if (ReadDataStream(response) == FunctionErrorCode.Success)
                {
                    strResult = device.StateCheck(WebExceptionStatus.Success);
                }
                else
                {
                    System.Console.WriteLine("[ResponseGetVideoProfilePolicy][Parsing Fail]");
                    strResult = "Fail";
                }
                response.Close();
            }
            catch (WebException e)
            {
                // A WebException returns here after its own callback, so the callback line at the
                // end is not reached and the callback runs once.
                strResult = device.StateCheck(e.Status);
                callback(device, strResult, null);
                return;
            }
            callback(device, strResult, null);
        }

        /// <summary>
        /// Parses a policy reply for every channel through ReadPolicy. The method is async void and
        /// awaits Task.Delay(100) before the success or parse-failure callback. The WebException
        /// path calls back at once, without the pause.
        /// </summary>
        private async void ResponseGetVideoAllProfilePolicy(IAsyncResult result)
        {
            string strResult = "";
            try
            {
                HttpWebResponse response = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                if (response.StatusCode == HttpStatusCode.MovedPermanently || response.StatusCode == HttpStatusCode.Found)
                {
                    //모듈에 따라서 하위계정으로 로그인 시도시 MovedPermanently가 발생
                    string NewLocation = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    if (NewLocation.Equals(""))
                        return;
                    SunapiWebRequest newrequest = new SunapiWebRequest(device, NewLocation, true);
                    ThreadPool.RegisterWaitForSingleObject(newrequest.BeginGetResponse(new AsyncCallback(ResponseGetVideoAllProfilePolicy)).AsyncWaitHandle, Timeout, null, 25000, true);
                    return;
                }
                if (ReadPolicy(response) == FunctionErrorCode.Success)
                {
                    strResult = device.StateCheck(WebExceptionStatus.Success);
                }
                else
                {
                    System.Console.WriteLine("[ResponseGetVideoAllProfilePolicy][Parsing Fail]");
                    strResult = "Fail";
                }
                response.Close();
            }
            catch (WebException e)
            {
                strResult = device.StateCheck(e.Status);
                callback(device, strResult, null);
                return;
            }

            // The callback runs at least 100 ms after parsing finished, by which time the handler
            // has already returned to whoever invoked it.
            await Task.Delay(100);
            System.Console.WriteLine("[" + device.Network.IPAddress + "] VideoInfo >> GetAllVideoInfo 요청");
            callback(device, strResult, null);
        }
        #endregion

        /// <summary>
        /// Asks for one profile of one channel; ReadDataStream parses the reply for the same stored
        /// numbers.
        /// </summary>
        private FunctionErrorCode GetVideoInfo()
        {
            FunctionErrorCode result = FunctionErrorCode.Success;
            string query = "/stw-cgi/media.cgi?msubmenu=videoprofile&action=view&Profile=" + profileNumber.ToString() + "&Channel=" + channelNumber.ToString();

            SunapiWebRequest request = new SunapiWebRequest(device, query, false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseGetVideoInfo)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException e)
            {
                if (e is WebException)
                {
                    result = FunctionErrorCode.LoginFail;
                    return result;
                }
            }
            
            return result;
        }

        /// <summary>
        /// Asks for every profile of every channel with no filter; ReadAllDataStream parses the
        /// reply.
        /// </summary>
        private FunctionErrorCode GetAllVideoInfo()
        {
            FunctionErrorCode result = FunctionErrorCode.Success;
            string query = "/stw-cgi/media.cgi?msubmenu=videoprofile&action=view";

            SunapiWebRequest request = new SunapiWebRequest(device, query, false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseGetAllVideoInfo)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException e)
            {
                if (e is WebException)
                {
                    result = FunctionErrorCode.LoginFail;
                    return result;
                }
            }
           
            return result;
        }

        /// <summary>
        /// Reports "Empty" when ReadDataStream fails, which covers both an "NG" reply and a value
        /// that does not parse. Otherwise it reports the StateCheck string for success or for the
        /// status of a WebException.
        /// </summary>
        private void ResponseGetVideoInfo(IAsyncResult result)
        {
            string strResult = "";
            try
            {
                HttpWebResponse response = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                // Redirects are handled as in the other handlers, reissued with
                // ResponseGetVideoInfo as the handler.
                if (response.StatusCode == HttpStatusCode.MovedPermanently || response.StatusCode == HttpStatusCode.Found)
                {
                    //모듈에 따라서 하위계정으로 로그인 시도시 MovedPermanently가 발생
                    string NewLocation = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    if (NewLocation.Equals(""))
                        return;
                    SunapiWebRequest newrequest = new SunapiWebRequest(device, NewLocation, true);
                    ThreadPool.RegisterWaitForSingleObject(newrequest.BeginGetResponse(new AsyncCallback(ResponseGetVideoInfo)).AsyncWaitHandle, Timeout, null, 25000, true);
                    return;
                }
                FunctionErrorCode result_read;
                result_read = ReadDataStream(response);
                if (!result_read.Equals(FunctionErrorCode.Success))
                {
                    strResult = "Empty";
                }
                else
                {                    
                    strResult = device.StateCheck(WebExceptionStatus.Success);
                }
                response.Close();
            }
            catch (WebException e)
            {
                strResult = device.StateCheck(e.Status);
                callback(device, strResult, null);
                return;
            }
            callback(device, strResult, null);
        }

        /// <summary>
        /// Follows the same flow as ResponseGetVideoInfo, but ReadAllDataStream fills the
        /// per-channel profile lists instead of device.ProfileData.
        /// </summary>
        private void ResponseGetAllVideoInfo(IAsyncResult result)
        {
            string strResult = "";
            try
            {
                HttpWebResponse response = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                if (response.StatusCode == HttpStatusCode.MovedPermanently || response.StatusCode == HttpStatusCode.Found)
                {
                    //모듈에 따라서 하위계정으로 로그인 시도시 MovedPermanently가 발생
                    string NewLocation = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    if (NewLocation.Equals(""))
                        return;
                    SunapiWebRequest newrequest = new SunapiWebRequest(device, NewLocation, true);
                    ThreadPool.RegisterWaitForSingleObject(newrequest.BeginGetResponse(new AsyncCallback(ResponseGetAllVideoInfo)).AsyncWaitHandle, Timeout, null, 25000, true);
                    return;
                }
                FunctionErrorCode result_read;
                result_read = ReadAllDataStream(response);
                if (!result_read.Equals(FunctionErrorCode.Success))
                {
                    strResult = "Empty";
                }
                else
                {
                    strResult = device.StateCheck(WebExceptionStatus.Success);
                }
                response.Close();                          
            }
            catch (WebException e)
            {
                strResult = device.StateCheck(e.Status);
                callback(device, strResult, null);
                return;
            }
            callback(device, strResult, null);
        }

        /// <summary>
        /// Parses a view reply for one profile into device.ProfileData and builds a readable
        /// summary. Each line is tested against the keys in a fixed order, and the first match wins
        /// through continue; lines for other channels or profiles match nothing and are skipped.
        /// The summary goes to device.ProfileInformation[channelNumber, profileNumber - 1], so
        /// profile numbers here start at 1.
        /// </summary>
        private FunctionErrorCode ReadDataStream(HttpWebResponse httpWebResponse)
        {
            string buf = "";
            bool EnableMulticast = false;
            string buf_multicast = "";

            try
            {
                StreamReader sr = new StreamReader(httpWebResponse.GetResponseStream());
                string data = sr.ReadToEnd();
                string[] Lines = Regex.Split(data, "\r\n");

                // Example: channel 0 and profile 2 give the prefix "Channel.0.Profile.2". Every
                // suffix starts with a dot, so profile 2's keys are never matched inside profile
                // 20's lines.
                string profile = "Channel." + channelNumber.ToString() + ".Profile." + profileNumber.ToString();
                device.ProfileData.ProfileNumber = profileNumber;

                // An "NG" first line resets each listed ProfileData field to an empty value, sets
                // IsActivate to None and returns Fail, so the callers report a failure.
                if (Lines.Length != 0 && Lines[0].Equals("NG"))
                {
                    device.ProfileData.IsActivate = EnumVideoSetupActivate.None;
                    device.ProfileData.ProfileNumber = 0;
                    device.ProfileData.VideoSelect = VideoSelect.Nouse;
                    device.ProfileData.CodecType = EncodingType.MJPEG;
                    device.ProfileData.IsDefaultProfile = false;
                    device.ProfileData.IsEmailFtpProfile = false;
                    device.ProfileData.IsRecordProfile = false;
                    device.ProfileData.Framerate = 0;
                    device.ProfileData.Compression = 0;
                    device.ProfileData.BitControl = BitrateControl.CBR;
                    device.ProfileData.Bitrate = 0;
                    device.ProfileData.GopSize = 0;
                    device.ProfileData.H264DynamicGovSize = 0;
                    device.ProfileData.H265DynamicGovSize = 0;
                    device.ProfileData.H264DynamicFPS = 0;
                    device.ProfileData.H265DynamicFPS = 0;
                    device.ProfileData.IsH264DynamicGovEnable = false;
                    device.ProfileData.IsH265DynamicGovEnable = false;
                    device.ProfileData.IsH264DynamicFPSEnable = false;
                    device.ProfileData.IsH265DynamicFPSEnable = false;
                    device.ProfileData.ProfileName = "";
                    device.ProfileData.Resoultion = "";

                    return FunctionErrorCode.Fail;
                }

                // The policy prefixes are rebuilt for the current channel, so
                // "Channel.2.DefaultProfile=" is looked for when channelNumber is 2.
                CDefaultProfile = "Channel." + channelNumber.ToString() + ".DefaultProfile=";
                CEventProfile = "Channel." + channelNumber.ToString() + ".EventProfile=";
                CRecordProfile = "Channel." + channelNumber.ToString() + ".RecordProfile=";

                try
                {
                    foreach (string line in Lines)
                    {
                        string bufline = line;

                        // A role flag is true only when the value equals this profile's number as
                        // text: "Channel.0.DefaultProfile=1" with profileNumber 2 sets
                        // IsDefaultProfile to false.
                        if (bufline.Contains(CDefaultProfile))
                        {
                            string resultnumber = bufline.Substring(CDefaultProfile.Length);
                            device.ProfileData.IsDefaultProfile = (resultnumber.Equals(profileNumber.ToString())) ? true : false;
                            continue;
                        }
                        if (bufline.Contains(CEventProfile))
                        {
                            string resultnumber = bufline.Substring(CEventProfile.Length);
                            device.ProfileData.IsEmailFtpProfile = (resultnumber.Equals(profileNumber.ToString())) ? true : false;
                            continue;
                        }
                        if (bufline.Contains(CRecordProfile))
                        {
                            string resultnumber = bufline.Substring(CRecordProfile.Length);
                            device.ProfileData.IsRecordProfile = (resultnumber.Equals(profileNumber.ToString())) ? true : false;
                            continue;
                        }
                        // The role labels are written into buf when the Name line is met. A policy
                        // line that comes after the Name line in the reply still sets its flag,
                        // but its label does not appear in the summary.
                        if (bufline.Contains(profile + CName))
                        {
                            device.ProfileData.ProfileName = bufline.Substring((profile + CName).Length);
                            buf += (device.ProfileData.IsDefaultProfile) ? ("Default Profile" + System.Environment.NewLine) : ("");
                            buf += (device.ProfileData.IsEmailFtpProfile) ? ("E-mail/FTP Profile" + System.Environment.NewLine) : ("");
                            buf += (device.ProfileData.IsRecordProfile) ? ("Record Profile" + System.Environment.NewLine) : ("");
                            buf += "Name : " + device.ProfileData.ProfileName;
                            continue;
                        }
                        // Codec, resolution, frame rate, compression, bit rate, bit-rate control
                        // and GOP size are appended to buf on new lines in reply order; the
                        // remaining keys only update ProfileData.
                        if (bufline.Contains(profile + CEncodingType))
                        {
                            string resultstr = bufline.Substring((profile + CEncodingType).Length);
                            device.ProfileData.CodecType = DataDefine.ConvertCodec(resultstr);
                            buf += System.Environment.NewLine + "Codec : " + resultstr;
                            continue;
                        }
                        if (bufline.Contains(profile + CResolution))
                        {
                            device.ProfileData.Resoultion = bufline.Substring((profile + CResolution).Length);
                            buf += System.Environment.NewLine + "Resolution : " + device.ProfileData.Resoultion;
                            continue;
                        }
                        // int.Parse throws on a non-numeric value. The inner catch then returns
                        // Fail, and the ProfileData fields already set from earlier lines keep
                        // their new values.
                        if (bufline.Contains(profile + CFrameRate))
                        {
                            string resultstr = bufline.Substring((profile + CFrameRate).Length);
                            device.ProfileData.Framerate = int.Parse(resultstr);
                            buf += System.Environment.NewLine + "Framerate : " + resultstr + "fps";
                            continue;
                        }
                        if (bufline.Contains(profile + CCompressionLevel))
                        {
                            string resultstr = bufline.Substring((profile + CCompressionLevel).Length);
                            device.ProfileData.Compression = int.Parse(resultstr);
                            buf += System.Environment.NewLine + "Compression : " + resultstr;
                            continue;
                        }
                        if (bufline.Contains(profile + CBitrate))
                        {
                            string resultstr = bufline.Substring((profile + CBitrate).Length);
                            device.ProfileData.Bitrate = int.Parse(resultstr);
                            buf += System.Environment.NewLine + "Bitrate : " + resultstr + "kbps";
                            continue;
                        }
                        // H264 bit-rate control uses the constant and the H265 key is matched
                        // next. Both write the same BitControl field, just as the two GOV checks
                        // below both write GopSize.
                        if (bufline.Contains(profile + CBitrateControlType))
                        {
                            string resultstr = bufline.Substring((profile + CBitrateControlType).Length);
                            device.ProfileData.BitControl = DataDefine.ConvertBitrateControlEx(resultstr);
                            buf += System.Environment.NewLine + "Bitrate control: " + resultstr;
                            continue;
                        }
                        if (bufline.Contains(profile + CH265 + ".BitrateControlType="))
                        {
                            string resultstr = bufline.Substring((profile + CH265 + ".BitrateControlType=").Length);
                            device.ProfileData.BitControl = DataDefine.ConvertBitrateControlEx(resultstr);
                            buf += System.Environment.NewLine + "Bitrate control: " + resultstr;
                            continue;
                        }
                        if (bufline.Contains(profile + CH264 + CGovLength))
                        {
                            string resultstr = bufline.Substring((profile + CH264 + CGovLength).Length);
                            device.ProfileData.GopSize = int.Parse(resultstr);
                            buf += System.Environment.NewLine + "GOP size : " + resultstr;
                            continue;
                        }
                        if (bufline.Contains(profile + CH265 + CGovLength))
                        {
                            string resultstr = bufline.Substring((profile + CH265 + CGovLength).Length);
                            device.ProfileData.GopSize = int.Parse(resultstr);
                            buf += System.Environment.NewLine + "GOP size : " + resultstr;
                            continue;
                        }
                        if (bufline.Contains(profile + CH264 + CDynamicGovLength))
                        {
                            string resultstr = bufline.Substring((profile + CH264 + CDynamicGovLength).Length);
                            device.ProfileData.H264DynamicGovSize = int.Parse(resultstr);
                            continue;
                        }
                        if (bufline.Contains(profile + CH265 + CDynamicGovLength))
                        {
                            string resultstr = bufline.Substring((profile + CH265 + CDynamicGovLength).Length);
                            device.ProfileData.H265DynamicGovSize = int.Parse(resultstr);
                            continue;
                        }
                        // Priority, codec profile and entropy coding are converted to enums and
                        // are not added to the summary.
                        if (bufline.Contains(profile + CPriorityType))
                        {
                            string resultstr = bufline.Substring((profile + CPriorityType).Length);
                            device.ProfileData.EncodingPriority = ConvertPriorityType.Convert(resultstr);
                            continue;
                        }
                        if (bufline.Contains(profile + CH265 + ".PriorityType="))
                        {
                            string resultstr = bufline.Substring((profile + CH265 + ".PriorityType=").Length);
                            device.ProfileData.EncodingPriority = ConvertPriorityType.Convert(resultstr);
                            continue;
                        }
                        if (bufline.Contains(profile + CH264 + CProfile))
                        {
                            string resultstr = bufline.Substring((profile + CH264 + CProfile).Length);
                            device.ProfileData.ProfileH264 = ConvertH264Profile.Convert(resultstr);
                            continue;
                        }
                        if (bufline.Contains(profile + CH265 + CProfile))
                        {
                            string resultstr = bufline.Substring((profile + CH265 + CProfile).Length);
                            device.ProfileData.ProfileH265 = ConvertH265Profile.Convert(resultstr);
                            continue;
                        }
                        if (bufline.Contains(profile + CH264 + CEntropyCoding))
                        {
                            string resultstr = bufline.Substring((profile + CH264 + CEntropyCoding).Length);
                            device.ProfileData.H264EntropyCoding = ConvertH264EntropyCoding.Convert(resultstr);
                            continue;
                        }
                        if (bufline.Contains(profile + CH265 + CEntropyCoding))
                        {
                            string resultstr = bufline.Substring((profile + CH265 + CEntropyCoding).Length);
                            device.ProfileData.H265EntropyCoding = ConvertH265EntropyCoding.Convert(resultstr);
                            continue;
                        }
                        if (bufline.Contains(profile + CViewModeType))
                        {
                            string resultstr = bufline.Substring((profile + CViewModeType).Length);
                            device.ProfileData.ViewModeType = resultstr;
                            continue;
                        }
                        // A boolean setting is true only for the exact text "True"; "true" or "1"
                        // gives false.
                        if (bufline.Contains(profile + CAudioInputEnable))
                        {
                            string resultstr = bufline.Substring((profile + CAudioInputEnable).Length);
                            device.ProfileData.IsAudioInputEnable = (resultstr.Equals("True")) ? true : false;
                            continue;
                        }
                        if (bufline.Contains(profile + CH264 + CDynamicFPSEnable))
                        {
                            string resultstr = bufline.Substring((profile + CH264 + CDynamicFPSEnable).Length);
                            device.ProfileData.IsH264DynamicFPSEnable = (resultstr.Equals("True")) ? true : false;
                            continue;
                        }
                        if (bufline.Contains(profile + CH265 + CDynamicFPSEnable))
                        {
                            string resultstr = bufline.Substring((profile + CH265 + CDynamicFPSEnable).Length);
                            device.ProfileData.IsH265DynamicFPSEnable = (resultstr.Equals("True")) ? true : false;
                            continue;
                        }
                        if (bufline.Contains(profile + CH264 + CMinDynamicFPS))
                        {
                            string resultstr = bufline.Substring((profile + CH264 + CMinDynamicFPS).Length);
                            device.ProfileData.H264DynamicFPS = int.Parse(resultstr);
                            continue;
                        }
                        if (bufline.Contains(profile + CH265 + CMinDynamicFPS))
                        {
                            string resultstr = bufline.Substring((profile + CH265 + CMinDynamicFPS).Length);
                            device.ProfileData.H265DynamicFPS = int.Parse(resultstr);
                            continue;
                        }
                        if (bufline.Contains(profile + CFixedFrameRateProfile))
                        {
                            string resultstr = bufline.Substring((profile + CFixedFrameRateProfile).Length);
                            device.ProfileData.IsFixedFrameRateProfile = (resultstr.Equals("True")) ? true : false;
                            continue;
                        }

                        if (bufline.Contains(profile + CH264 + CSmartCodecEnable))
                        {
                            string resultstr = bufline.Substring((profile + CH264 + CSmartCodecEnable).Length);
                            device.ProfileData.IsH264SmartCodecEnable = (resultstr.Equals("True")) ? true : false;
                            continue;
                        }
                        if (bufline.Contains(profile + CH265 + CSmartCodecEnable))
                        {
                            string resultstr = bufline.Substring((profile + CH265 + CSmartCodecEnable).Length);
                            device.ProfileData.IsH265SmartCodecEnable = (resultstr.Equals("True")) ? true : false;
                            continue;
                        }

                        // Multicast lines are collected apart from buf. They are added under a "<
                        // Multicast(RTP) >" heading only if an RTPMulticastEnable=True line was
                        // seen, with address, port and TTL in reply order.
                        if (bufline.Contains(profile + ".RTPMulticastEnable=True"))
                        {
                            EnableMulticast = true;
                            continue;
                        }
                        if (bufline.Contains(profile + ".RTPMulticastAddress="))
                        {
                            buf_multicast += System.Environment.NewLine + "IP : " + bufline.Substring((profile + ".RTPMulticastAddress=").Length);
                            continue;
                        }
                        if (bufline.Contains(profile + ".RTPMulticastPort="))
                        {
                            buf_multicast += System.Environment.NewLine + "Port : " + bufline.Substring((profile + ".RTPMulticastPort=").Length);
                            continue;
                        }
                        if (bufline.Contains(profile + ".RTPMulticastTTL="))
                        {
                            buf_multicast += System.Environment.NewLine + "TTL : " + bufline.Substring((profile + ".RTPMulticastTTL=").Length);
                            continue;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any exception while scanning lines ends the parse with Fail, and
                    // ProfileInformation is not written.
                    return FunctionErrorCode.Fail;
                }                
                sr.Close();
                
            }
            catch (Exception e)
            {               
                return FunctionErrorCode.Fail;
            }

            if(EnableMulticast)
            {
                buf += System.Environment.NewLine + "< Multicast(RTP) >" + buf_multicast;
            }

            // An empty summary does not overwrite the stored one, as happens with a policy reply
            // that has no Name or codec lines.
            if (!string.IsNullOrEmpty(buf))
                device.ProfileInformation[channelNumber, profileNumber - 1] = buf;
            return FunctionErrorCode.Success;
        }

        /// <summary>
        /// Fills device.Channel[n].Profilepolicy from a policy view reply, taking the channel from
        /// each line rather than from channelNumber.
        /// </summary>
        private FunctionErrorCode ReadPolicy(HttpWebResponse httpWebResponse)
        {
            try
            {
                StreamReader sr = new StreamReader(httpWebResponse.GetResponseStream());
                string data = sr.ReadToEnd();
                string[] Lines = Regex.Split(data, "\r\n");

                // Example: "Channel.1.EventProfile=3" gives channel 1, name "EventProfile" and
                // result "3". The name group is greedy, so a per-profile key such as
                // "Channel.0.Profile.1.Name=x" yields the name "Profile.1.Name", which matches no
                // case and is ignored.
                Regex reg = new Regex(@"Channel[.](?<channel>\w+)[.](?<name>.+)[=](?<result>.+)");
                foreach (string line in Lines)
                {
                    Match match = reg.Match(line);
                    if (match.Success)
                    {
                        // \w+ also accepts letters, so a non-numeric channel still matches the
                        // regex but throws here, and the catch returns Fail.
                        int channel = int.Parse(match.Groups["channel"].Value);
                        string name = match.Groups["name"].Value;
                        string result = match.Groups["result"].Value;

                        // Only the three role names are stored, each parsed as an int, so a value
                        // of -1 stores -1. Any exception ends the parse with Fail, and the roles
                        // set from earlier lines keep their values.
                        switch (name)
                        {
                            case "DefaultProfile":
                                {
                                    device.Channel[channel].Profilepolicy.DefaultProfile = int.Parse(result);
                                    break;
                                }
                            case "EventProfile":
                                {
                                    device.Channel[channel].Profilepolicy.EventProfile = int.Parse(result);
                                    break;
                                }
                            case "RecordProfile":
                                {                                    
                                    device.Channel[channel].Profilepolicy.RecordProfile = int.Parse(result);
                                    break;
                                }

                        }
                    }
                }
            }
            catch (Exception e)
            {
                return FunctionErrorCode.Fail;
            }

            return FunctionErrorCode.Success;
        }

        /// <summary>
        /// Rebuilds every channel's ProfileList from a full videoprofile view. Profiles are keyed
        /// by number: a Name line creates or renames an entry, every other key updates that entry,
        /// and at the end entries whose Name was not in the reply are removed. On any exception it
        /// logs the device address and channel count and returns Fail.
        /// </summary>
        private FunctionErrorCode ReadAllDataStream(HttpWebResponse httpWebResponse)
        {
            try
            {
                StreamReader sr = new StreamReader(httpWebResponse.GetResponseStream());
                string data = sr.ReadToEnd();
                string[] Lines = Regex.Split(data, "\r\n");
                
                // Example: "Channel.0.Profile.3.H264.GOVLength=30" gives channel 0, profile 3,
                // name "H264.GOVLength" and result "30", which the default branch below stores as
                // GOVLength 30.
                Regex reg = new Regex(@"Channel[.](?<channel>\w+)[.]Profile[.](?<profile>\w+)[.](?<name>.+)[=](?<result>.+)");
                // Both counters restart from zero on each parse. They count every line whose
                // DynamicGOVEnable or DynamicFPSEnable value is "True", across all channels and
                // profiles.
                device.DynamicGoVEnableCount = 0;
                device.DynamicFPSEnableCount = 0;

                // Marks which profiles had a Name line, with one row per channel up to MaxChannel
                // and ten columns for profiles 1 to 10. A channel at or above MaxChannel, or a
                // profile outside 1 to 10, indexes outside this array; the exception turns the
                // whole parse into Fail.
                bool[,] check = new bool[device.Attributes.System.Limit.MaxChannel, 10];
 
                foreach (string line in Lines)
                {
                    Match match = reg.Match(line);
                    if (match.Success)
                    {
                        int ch = int.Parse(match.Groups["channel"].Value);
                        int pro = int.Parse(match.Groups["profile"].Value);
                        string name = match.Groups["name"].Value;
                        string result = match.Groups["result"].Value;
                        
                        // When a line names a channel at or past the current count,
                        // device.MakeNewObject is called once before that channel is used.
                        if (device.Channel.Count <= ch)
                        {
                            device.MakeNewObject();
                        }

                        // Only the Name line creates a profile entry, so each other key of that
                        // profile is expected to come after it; a setting that arrives before its
                        // Name has no entry to write to.
                        if (name == "Name")
                        {
                            check[ch, pro - 1] = true;
                            if (!device.Channel[ch].ProfileList.ContainsKey(pro))
                            {
                                ProfileObject obj = new ProfileObject();
                                obj.Name = result;
                                device.Channel[ch].ProfileList.Add(pro, obj);
                            }
                            else
                            {
                                device.Channel[ch].ProfileList[pro].Name = result;
                            }
                        }
                        else
                        {
                            // The default label sits between other cases, but C# still tries every
                            // listed case first; only names with no exact case, such as the
                            // codec-prefixed ones, reach default.
                            switch (name)
                            {
                                case "EncodingType":
                                    {
                                        device.Channel[ch].ProfileList[pro].Codec = result;
                                        break;
                                    }
                                case "Resolution":
                                    {
                                        device.Channel[ch].ProfileList[pro].Resolution = result;
                                        break;
                                    }
                                case "FrameRate":
                                    {
                                        device.Channel[ch].ProfileList[pro].FrameRate = int.Parse(result);
                                        break;
                                    }
                                case "Bitrate":
                                    {
                                        device.Channel[ch].ProfileList[pro].Bitrate = int.Parse(result);
                                        break;
                                    }
                                case "CompressionLevel":
                                    {
                                        device.Channel[ch].ProfileList[pro].CompressionLevel = int.Parse(result);
                                        break;
                                    }
                                default:
                                    {
                                        // Codec-prefixed names are sorted by substring in this
                                        // order, and the first test that matches wins. Names that
                                        // match none of the tests are ignored.
                                        if (name.Contains(".BitrateControlType"))
                                        {
                                            device.Channel[ch].ProfileList[pro].BitrateControlType = result;
                                        }
                                        else if (name.Contains(".PriorityType"))
                                        {
                                            device.Channel[ch].ProfileList[pro].PriorityType = result;
                                        }
                                        else if (name.Contains(".GOVLength"))
                                        {
                                            device.Channel[ch].ProfileList[pro].GOVLength = int.Parse(result);
                                        }
                                        else if (name.Contains(".Profile"))
                                        {
                                            device.Channel[ch].ProfileList[pro].Profile = result;
                                        }
                                        else if (name.Contains(".EntropyCoding"))
                                        {
                                            device.Channel[ch].ProfileList[pro].EntropyCoding = result;
                                        }
                                        else if (name.Contains(".SmartCodecEnable"))
                                        {
                                            device.Channel[ch].ProfileList[pro].SmartCodecEnable = (result.Equals("True")) ? true : false;
                                        }
                                        else if (name.Contains(".DynamicGOVEnable"))
                                        {
                                            // Example: H264.DynamicGOVEnable=True on profile 1 and
                                            // H265.DynamicGOVEnable=True on profile 2 leave
                                            // DynamicGoVEnableCount at 2.
                                            device.Channel[ch].ProfileList[pro].DynamicGOVEnable = (result.Equals("True")) ? true : false;

                                            if (result.Equals("True"))
                                                device.DynamicGoVEnableCount++;
                                        }
                                        else if (name.Contains(".DynamicGOVLength"))
                                        {
                                            device.Channel[ch].ProfileList[pro].DynamicGOVLength = int.Parse(result);
                                        }
                                        else if (name.Contains(".DynamicFPSEnable"))
                                        {
                                            device.Channel[ch].ProfileList[pro].DynamicFPSEnable = (result.Equals("True")) ? true : false;

                                            if (result.Equals("True"))
                                                device.DynamicFPSEnableCount++;
                                        }
                                        else if (name.Contains(".MinDynamicFPS"))
                                        {
                                            device.Channel[ch].ProfileList[pro].MinDynamicFPS = int.Parse(result);
                                        }
                                        break;
                                    }
                                case "AudioInputEnable":
                                    {
                                        device.Channel[ch].ProfileList[pro].IsAudioInputEnable = (result == "True") ? true : false;
                                        break;
                                    }
                                case "ViewModeType":
                                    {
                                        device.Channel[ch].ProfileList[pro].ViewModeType = result;
                                        break;
                                    }
                                case "IsFixedProfile":
                                    {
                                        device.Channel[ch].ProfileList[pro].IsFixedProfile = (result == "True") ? true : false;
                                        break;
                                    }
                                case "IsDigitalPTZProfile":
                                    {
                                        device.Channel[ch].ProfileList[pro].IsDigitalPTZProfile = (result == "True") ? true : false;
                                        break;
                                    }
                                case "IsVoIPProfile":
                                    {
                                        device.Channel[ch].ProfileList[pro].IsVoIPProfile = (result == "True") ? true : false;
                                        break;
                                    }
                                case "ATCTrigger":
                                    {
                                        device.Channel[ch].ProfileList[pro].ATCTrigger = result;
                                        break;
                                    }
                                case "ATCEventType":
                                    {
                                        device.Channel[ch].ProfileList[pro].ATCEventType = result;
                                        break;
                                    }
                                case "ATCMode":
                                    {
                                        device.Channel[ch].ProfileList[pro].ATCMode = result;
                                        break;
                                    }
                                case "ATCSensitivity":
                                    {
                                        device.Channel[ch].ProfileList[pro].ATCSensitivity = result;
                                        break;
                                    }
                                case "ATCLimit":
                                    {
                                        device.Channel[ch].ProfileList[pro].ATCLimit = int.Parse(result);
                                        break;
                                    }
                                case "IsFixedFrameRateProfile":
                                    {
                                        device.Channel[ch].ProfileList[pro].IsFixedFrameRateProfile = (result == "True") ? true : false;
                                        break;
                                    }

                            }
                        }


                    }
                }

                // Removes stale entries: a profile still in ProfileList whose Name line did not
                // appear is dropped. Example: channel 0 held profiles 1, 2 and 3 and the reply
                // named only 1 and 3, so profile 2 is removed. The loop reads device.Channel[i]
                // for each i below MaxChannel, so the channel list must hold that many entries by
                // this point.
                for (int i = 0; i < check.GetLength(0); i++)
                {
                    for (int j = 0; j < check.GetLength(1); j++)
                    {
                        if (!check[i, j] && device.Channel[i].ProfileList.ContainsKey(j + 1))
                        {
                            device.Channel[i].ProfileList.Remove(j + 1);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Both lines go to the temporary log with the device address; the first records
                // how many channel entries existed when the parse failed.
                LogManagerSingleton.Instance.WriteTempLog(string.Format("[SunapiVideoInfo] IP = {0} :: Channel 정보 :: Count = {1}", device.Network.IPAddress, device.Channel.Count));
                LogManagerSingleton.Instance.WriteTempLog("[SunapiVideoInfo] " + device.Network.IPAddress + " Exception\n" + e.ToString());

                return FunctionErrorCode.Fail;
            }

            return FunctionErrorCode.Success;
        }

        /// <summary>
        /// The wait callback registered with each request. bResult is true only when the 25000 ms
        /// wait ran out before the request completed. It runs on a thread-pool thread and reports
        /// "Timeout NotConnect" with a null payload through the current callback field.
        /// </summary>
        private void Timeout(object obj, bool bResult)
        {
            if (bResult)
            {
                callback(device, "Timeout NotConnect", null);                
            }
        }
    }
}
