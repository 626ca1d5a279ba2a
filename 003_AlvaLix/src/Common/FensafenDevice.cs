/*
 * Represents one networked camera as a set of settable state (credentials, network settings, model
 * and serial, channel and stream-profile tables) plus a long list of request methods. None of the
 * request methods does work of its own. Each forwards to the ISunapiRequest instance held in the
 * ISunapiRequest property, passing the device itself first, then the caller's callback and any
 * channel, index, token, request-object or JSON arguments unchanged, and returns that call's
 * FuncResult. Because the whole object is handed over, any device values the implementation reads
 * are the ones set at call time. InitChannel builds the channel table from MaxChannel, keyed from
 * zero.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq.Expressions;
using System.Runtime.InteropServices.ComTypes;
using AlvaLix.Common.CoustomPanel;
using AlvaLix.DataModel;
using static AlvaLix.Common.EnumList;
using static AlvaLix.Common.FensafenConfig;

namespace AlvaLix.Common
{
    // 카메라 정보
    public class FensafenDevice
    {
        /// <summary>
        /// Backing field for DeviceType; it starts as default(DeviceType), the enum value zero,
        /// until a value is assigned.
        /// </summary>
        private DeviceType deviceType;
        /// <summary>
        /// Returns a fresh instance with all property initializers applied: MaxChannel 1 but no
        /// Channel entries yet, empty strings for credentials and names, a new NetworkObject and a
        /// new SunapiFunc as the request implementation. Each call creates a separate object;
        /// nothing is cached or shared.
        /// </summary>
        public static FensafenDevice DeviceFactory()
        {
            return new FensafenDevice();
        }

        public DeviceType DeviceType
        {
            get { return this.deviceType; }
            set { this.deviceType = value; }
        }

        /// <summary>
        /// Plain holder for addressing and port settings with no validation. The int ports read 0
        /// until set, and the string members read null until set, unlike the empty-string defaults
        /// on the outer class.
        /// </summary>
        public class NetworkObject
        {
            public string IPAddress { get; set; }
            public string MacAddress { get; set; }
            public string SubnetMask { get; set; }
            public string Gateway { get; set; }
            public string IPv4Type { get; set; }
            public string Dns1 { get; set; }
            public string Dns2 { get; set; }
            public string HostName { get; set; }
            public int Http { get; set; }
            public int Https { get; set; }
            public int Rtsp { get; set; }
            public int VNPPort { get; set; }
            /// <summary>
            /// Nullable, so it has three states: null until assigned, then true or false; readers
            /// must treat null separately from false.
            /// </summary>
            public bool? IsHttp { get; set; }
            public bool? IsHttps { get; set; }
            /// <summary>
            /// Has no initializer, so it stays null until a list is assigned; check it before
            /// enumerating.
            /// </summary>
            public List<string> TlsVersion { get; set; }
        }

        public bool isCheck { get; set; }
        /// <summary>
        /// Created with the device, so network fields can be set without a null check; the setter
        /// still allows replacing it, including with null.
        /// </summary>
        public NetworkObject Network { get; set; } = new NetworkObject();
        /// <summary>
        /// A three-element array, all zero until filled; the setter can replace it with an array of
        /// another length, so readers should not assume three elements.
        /// </summary>
        public int[] SunapiVersion { get; set; } = new int[3];
        /// <summary>
        /// Credentials and names start as empty strings rather than null, so string operations on
        /// them do not throw before assignment; null can still be assigned later.
        /// </summary>
        public string UserId { get; set; } =string.Empty;
        public string Password { get; set; } = string.Empty;
        public string ModelName { get; set; } = string.Empty;
        public string DeviceName { get; set;} = string.Empty;

        /// <summary>
        /// Per-channel state. Profiles is an instance field initialized for each ChannelObject, so
        /// every channel gets its own dictionary and adding a profile to one channel does not
        /// affect another.
        /// </summary>
        public class ChannelObject
        {
            public bool IsSupportDetector { get; set; }
            public int Rotate { get; set; }
            public Dictionary<int, ProfileObject> Profiles = new Dictionary<int, ProfileObject>();
        }

        /// <summary>
        /// Defaults to 1, so InitChannel on a fresh device creates exactly one channel with key 0.
        /// Set it to the real count before the first InitChannel call; later calls ignore it once
        /// Channel has entries.
        /// </summary>
        public int MaxChannel { get; set; } = 1;

        public string SerialNumber { get; set; } = string.Empty;
        /// <summary>
        /// Describes one stream profile. The int key it is stored under in ChannelObject.Profiles
        /// is chosen by whoever adds it and is not tied to the Profile property by this code.
        /// </summary>
        public class ProfileObject
        {
            public int Profile { get; set; }
            public string Name { get; set; }
            public string EncodingType { get; set; }
            public string Resolution { get; set; }
            public int FrameRate { get; set; }
            public int Bitrate { get; set; }
        }
        /// <summary>
        /// Empty on construction, so an indexer lookup such as Channel[0] throws
        /// KeyNotFoundException until InitChannel has run or entries are added; InitChannel fills
        /// it with zero-based keys.
        /// </summary>
        public Dictionary<int, ChannelObject> Channel { get; set; } = new Dictionary<int, ChannelObject>();
        /// <summary>
        /// The implementation that every request method below forwards to, defaulting to a new
        /// SunapiFunc per device. Because it has a setter, another ISunapiRequest can be swapped
        /// in, and each call uses whatever instance is present at that moment; if it is set to
        /// null, every forwarding method throws NullReferenceException.
        /// </summary>
        public ISunapiRequest ISunapiRequest { get; set; } = new SunapiFunc();

        /// <summary>
        /// Builds one empty ChannelObject per channel, with keys 0 to MaxChannel-1. Example:
        /// MaxChannel 4 gives keys 0, 1, 2, 3; MaxChannel 0 or negative skips the loop and leaves
        /// the dictionary empty.
        /// </summary>
        public void InitChannel()
        {
            // Any existing entry makes the method a no-op. Calling it twice is harmless, but the
            // table does not follow later changes to MaxChannel: after an init with 1 and then
            // MaxChannel set to 4, Channel still holds only key 0. Clear Channel first to rebuild
            // it.
            if (this.Channel.Count != 0)
            {
                return;
            }

            for (int i = 0; i < this.MaxChannel; i++)
            {
                ChannelObject channelObject = new ChannelObject();
                // Add cannot hit a duplicate key here, because the guard ensures the dictionary
                // starts empty and each loop index is distinct.
                this.Channel.Add(i, channelObject);
            }
        }

        /// <summary>
        /// The first of the forwarding methods. The returned FuncResult is whatever the
        /// implementation returns, and the callback is handed over untouched, so when and whether
        /// it runs is up to the implementation.
        /// </summary>
        public EnumList.FuncResult GetDeviceInfo(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return ISunapiRequest.GetDeviceInfo(this, callback);
        }
    
        public EnumList.FuncResult GetinitInfo(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return ISunapiRequest.GetinitInfo(this, callback);
        }
        /// <summary>
        /// Defaults to channel 0 and profile 2; channel 0 matches the first key InitChannel
        /// creates. Neither argument is checked against MaxChannel or the Channel keys before
        /// forwarding.
        /// </summary>
        public EnumList.FuncResult GetRtspUrl(DelegateCallback3RemoteDeviceAndStringAndObject callback , 
            int channel = 0, int profile = 2)
        {
            return ISunapiRequest.GetRtspUrl(this, callback, channel, profile);
        }

        public EnumList.FuncResult GetProfile(DelegateCallback3RemoteDeviceAndStringAndObject callback, int channel = 0)
        {
            return ISunapiRequest.GetProfile(this, callback, channel);
        }

        public EnumList.FuncResult GetAttribute(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return ISunapiRequest.GetAttribute(this, callback);
        }

        public EnumList.FuncResult GetAttributesOpenApp(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return ISunapiRequest.GetAttributesOpenApp(this,callback);
        }

        /// <summary>
        /// Takes only a channel, unlike UpdateProfile below, which also takes a profile with the
        /// same defaults as GetRtspUrl (channel 0, profile 2).
        /// </summary>
        public EnumList.FuncResult SetProfile(DelegateCallback3RemoteDeviceAndStringAndObject callback,
             int channel = 0)
        {
            return ISunapiRequest.SetProfile(this, callback, channel);
        }

        public EnumList.FuncResult UpdateProfile(DelegateCallback3RemoteDeviceAndStringAndObject callback,
           int channel = 0, int profile = 2)
        {
            return ISunapiRequest.UpdateProfile(this, callback, channel, profile);
        }
        /// <summary>
        /// Takes no channel argument, so any per-channel choice is left to the implementation.
        /// </summary>
        public EnumList.FuncResult GetFlip(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return ISunapiRequest.GetFlip(this, callback);
        }
        /// <summary>
        /// Detector Event Analytics
        /// </summary>
        /// 
        public EnumList.FuncResult GetListServicesSupported(DelegateCallback3RemoteDeviceAndStringAndObject callback, 
            int[] channels,
            bool includeDetails)
        {
            // The channels array and includeDetails flag are forwarded with no null or empty check
            // here.
            return ISunapiRequest.GetListServicesSupported(this,callback,channels, includeDetails);
        }
        public EnumList.FuncResult GetConfigurationCapability(DelegateCallback3RemoteDeviceAndStringAndObject callback,
            int[] channels)
        {
            return ISunapiRequest.GetConfigurationCapability(this,callback,channels);
        }

        /// <summary>
        /// Configuration : Analytics / Analytics Service / Object Detection
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="channels"></param>
        /// <returns></returns>
        public EnumList.FuncResult GetConfigurationObjectdetection(DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            // The analytics groups from here on share one shape: Get and Get...Options take an
            // int[] of channels, Put takes a single string body, and Delete takes one channel plus
            // an int[] of indexes. This class neither builds nor checks the body, so the string
            // must already be in the form the implementation expects.
            return ISunapiRequest.GetConfigurationObjectdetection(this, callback, channels);
        }

        public EnumList.FuncResult PutConfigurationObjectdetection(DelegateCallback3RemoteDeviceAndStringAndObject callback, string jsonData)
        {
            // The JSON text is forwarded as given; null or an empty string is passed on without a
            // check.
            return ISunapiRequest.PutConfigurationObjectdetection(this, callback, jsonData);
        }

        public EnumList.FuncResult GetConfigurationObjectdetectionOptions(DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            return ISunapiRequest.GetConfigurationObjectdetectionOptions(this, callback, channels);
        }

        /// <summary>
        /// Configuration : Analytics / Analytics Service / Image transfer
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="channels"></param>
        /// <returns></returns>
        public EnumList.FuncResult GetConfigurationImagetransfer(DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            return ISunapiRequest.GetConfigurationImagetransfer(this, callback, channels);
        }

        public EnumList.FuncResult PutConfigurationImagetransfer(DelegateCallback3RemoteDeviceAndStringAndObject callback, string jsonData)
        {
            return ISunapiRequest.PutConfigurationImagetransfer(this, callback, jsonData);
        }

        public EnumList.FuncResult GetConfigurationImagetransferOptions(DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            return ISunapiRequest.GetConfigurationImagetransferOptions(this, callback, channels);
        }

        /// <summary>
        /// Configuration : Analytics / Analytics Rule / Defined area
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="channels"></param>
        /// <returns></returns>
        public EnumList.FuncResult GetConfigurationIvaarea(DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            return ISunapiRequest.GetConfigurationIvaarea(this, callback, channels);
        }

        public EnumList.FuncResult PutConfigurationIvaarea(DelegateCallback3RemoteDeviceAndStringAndObject callback, string data)
        {
            return ISunapiRequest.PutConfigurationIvaarea(this, callback, data);
        }

        public EnumList.FuncResult GetConfigurationIvaareaOptions(DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            return ISunapiRequest.GetConfigurationIvaareaOptions(this, callback, channels);
        }

        public EnumList.FuncResult DeleteConfigurationIvaareaDefinedarea(DelegateCallback3RemoteDeviceAndStringAndObject callback, int channel, int[] index)
        {
            // Unlike the Get calls, Delete targets one channel, with the index array naming the
            // entries to remove on that channel.
            return ISunapiRequest.DeleteConfigurationIvaareaDefinedarea(this, callback, channel, index);
        }

        /// <summary>
        /// Configuration : Analytics / Analytics Rule / Line crossing detection
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="channels"></param>
        /// <returns></returns>
        public EnumList.FuncResult GetConfigurationLinecrossing(DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            return ISunapiRequest.GetConfigurationLinecrossing(this, callback, channels);
        }

        public EnumList.FuncResult PutConfigurationLinecrossing(DelegateCallback3RemoteDeviceAndStringAndObject callback, string data)
        {
            return ISunapiRequest.PutConfigurationLinecrossing(this, callback, data);
        }

        public EnumList.FuncResult GetConfigurationLinecrossingOptions(DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            return ISunapiRequest.GetConfigurationLinecrossingOptions(this, callback, channels);
        }

        public EnumList.FuncResult DeleteConfigurationLinecrossingLine(DelegateCallback3RemoteDeviceAndStringAndObject callback, int channel, int[] index)
        {
            // Same single-channel-plus-indexes form as the defined-area delete above.
            return ISunapiRequest.DeleteConfigurationLinecrossingLine(this, callback, channel, index);
        }

        /// <summary>
        /// Configuration : Analytics / Common Analytics Setting / Exclude areas
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="channels"></param>
        /// <returns></returns>
        public EnumList.FuncResult GetConfigurationAnalyticsexcludesettings(DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            return ISunapiRequest.GetConfigurationAnalyticsexcludesettings(this, callback, channels);
        }

        public EnumList.FuncResult PutConfigurationAnalyticsexcludesettings(DelegateCallback3RemoteDeviceAndStringAndObject callback, string data)
        {
            return ISunapiRequest.PutConfigurationAnalyticsexcludesettings(this, callback, data);
        }

        public EnumList.FuncResult GetConfigurationAnalyticsexcludesettingsOptions(DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            return ISunapiRequest.GetConfigurationAnalyticsexcludesettingsOptions(this, callback, channels);
        }

        public EnumList.FuncResult DeleteConfigurationAnalyticsexcludesettingsExcludeareas(DelegateCallback3RemoteDeviceAndStringAndObject callback, int channel, int[] index)
        {
            // Same delete shape as the other analytics groups: one channel, with an array of
            // indexes.
            return ISunapiRequest.DeleteConfigurationAnalyticsexcludesettingsExcludeareas(this, callback, channel, index);
        }

        /// <summary>
        /// Configuration : Analytics / Analytics Rule / Stopped vehicle detection
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="channels"></param>
        /// <returns></returns>
        public EnumList.FuncResult GetConfigurationStoppedvehicledetection(DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            return ISunapiRequest.GetConfigurationStoppedvehicledetection(this, callback, channels);
        }

        public EnumList.FuncResult PutConfigurationStoppedvehicledetection(DelegateCallback3RemoteDeviceAndStringAndObject callback, string data)
        {
            return ISunapiRequest.PutConfigurationStoppedvehicledetection(this, callback, data);
        }

        public EnumList.FuncResult GetConfigurationStoppedvehicledetectionOptions(DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            return ISunapiRequest.GetConfigurationStoppedvehicledetectionOptions(this, callback, channels);
        }

        public EnumList.FuncResult DeleteConfigurationStoppedvehicledetectionAreas(DelegateCallback3RemoteDeviceAndStringAndObject callback, int channel, int[] index)
        {
            // Same delete shape: one channel and the area indexes to remove.
            return ISunapiRequest.DeleteConfigurationStoppedvehicledetectionAreas(this, callback, channel, index);
        }

        /// <summary>
        /// Configuration : Analytics / Analytics Rule / Traffic jam detection
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="channels"></param>
        /// <returns></returns>
        public EnumList.FuncResult GetConfigurationTrafficjamdetection(DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            return ISunapiRequest.GetConfigurationTrafficjamdetection(this, callback, channels);
        }

        public EnumList.FuncResult PutConfigurationTrafficjamdetection(DelegateCallback3RemoteDeviceAndStringAndObject callback, string data)
        {
            return ISunapiRequest.PutConfigurationTrafficjamdetection(this, callback, data);
        }

        public EnumList.FuncResult GetConfigurationTrafficjamdetectionOptions(DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            return ISunapiRequest.GetConfigurationTrafficjamdetectionOptions(this, callback, channels);
        }

        public EnumList.FuncResult DeleteConfigurationTrafficjamdetectionRules(DelegateCallback3RemoteDeviceAndStringAndObject callback, int channel, int[] index)
        {
            // Same delete shape: one channel and the rule indexes to remove.
            return ISunapiRequest.DeleteConfigurationTrafficjamdetectionRules(this, callback, channel, index);
        }

        /// <summary>
        /// Configuration : Analytics / Analytics Rule / Object counting
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="channels"></param>
        /// <returns></returns>
        public EnumList.FuncResult GetConfigurationObjectcounting(DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            return ISunapiRequest.GetConfigurationObjectcounting(this, callback, channels);
        }

        public EnumList.FuncResult PutConfigurationObjectcounting(DelegateCallback3RemoteDeviceAndStringAndObject callback, string data)
        {
            // Only Get and Put for object counting sit here; its options, counting rules, exclude
            // areas and report calls are grouped with the search methods further down.
            return ISunapiRequest.PutConfigurationObjectcounting(this, callback, data);
        }

        /// <summary>
        /// Configuration : Analytics / Analytics Service / Sample Event Model / Encrypted Sample Event Model
        /// </summary>
        public EnumList.FuncResult GetConfigurationAlvalixModel(DelegateCallback3RemoteDeviceAndStringAndObject callback, int channel)
        {
            // Takes a single int channel rather than the channel array used by most other Get
            // calls.
            return ISunapiRequest.GetConfigurationAlvalixModel(this, callback, channel);
        }

        public EnumList.FuncResult PostConfigurationAlvalixModel(
            DelegateCallback3RemoteDeviceAndStringAndObject callback, 
            string objectName, int channel, string data)
        {
            // The object name, channel and data are forwarded positionally in the same order as
            // this method's parameters.
            return ISunapiRequest.PostConfigurationAlvalixModel(this, callback, objectName,channel, data);
        }

        public EnumList.FuncResult ConfigurationKeyRSA(DelegateCallback3RemoteDeviceAndStringAndObject callback, string format)
        {
            // Forwards to the Get call even though the method name has no Get prefix; the format
            // string is passed unchanged.
            return ISunapiRequest.GetConfigurationKeyRSA(this, callback, format);
        }
        /// <summary>
        /// Configuration : Analytics / Rule
        /// </summary>
        public EnumList.FuncResult ConfigurationValueEachParamsSetting(DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            // Also a Get despite the name, taking a channel array.
            return ISunapiRequest.GetConfigurationValueEachParamsSetting(this, callback, channels);
        }

        /// <summary>
        /// Configuration : Analytics / Common Analytics Setting
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="jsonData"></param>
        /// <returns></returns>
        public EnumList.FuncResult ConfigurationCommonAnalyticsSetting(DelegateCallback3RemoteDeviceAndStringAndObject callback, string jsonData)
        {
            // This string overload forwards to the Put call, while the int[] overload below
            // forwards to the Get call. A literal null as the second argument is ambiguous between
            // the two and does not compile; cast it to string or int[].
            return ISunapiRequest.PutConfigurationCommonAnalyticsSetting(this, callback, jsonData);
        }
        /// <summary>
        /// Configuration : Date & Time ( Date & Time )
        /// </summary>
        /// <param name="callback"></param>
        /// <returns></returns>
        public EnumList.FuncResult ConfigurationUtcDateTime(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // No channel or body argument; only the device and callback are forwarded.
            return ISunapiRequest.GetConfigurationUtcDateTime(this, callback);
        }

        /// <summary>
        /// Configuration : Analytics / Common Analytics Setting
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="channels"></param>
        /// <returns></returns>
        public EnumList.FuncResult ConfigurationCommonAnalyticsSetting(DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            // The int[] overload, which reads the setting; see the string overload above for the
            // write side.
            return ISunapiRequest.GetConfigurationCommonAnalyticsSetting(this, callback, channels);
        }

        /// <summary>
        /// Configuration : Initialization / Reset Default State
        /// </summary>
        /// <param name="callback"></param>
        /// <returns></returns>
        public EnumList.FuncResult ConfigurationResetDefaultState(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // Forwards the reset request only. This class changes none of its own properties, so
            // credentials, network values and the channel table stay as they were.
            return ISunapiRequest.DelConfigurationResetDefaultState(this, callback);
        }

        /// <summary>
        /// Configuration : Analytics / Analytics Service / Sample Event Model 
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="modelID"></param>
        /// <param name="channel"></param>
        /// <returns></returns>
        public EnumList.FuncResult ConfigurationDelModelData(DelegateCallback3RemoteDeviceAndStringAndObject callback, string modelID, int channel)
        {
            // The (string, int) overload forwards to the delete call for a model on one channel;
            // the type of the third argument decides which overload the compiler picks.
            return ISunapiRequest.DelConfigurationDelModelData(this, callback, modelID, channel);
        }
        public EnumList.FuncResult ConfigurationDelModelData(DelegateCallback3RemoteDeviceAndStringAndObject callback, string modelID, string jsonData)
        {
            // Shares the name of the delete overload above, but forwards to
            // PutConfigurationPutModelData with a JSON body; it is chosen whenever the third
            // argument is a string.
            return ISunapiRequest.PutConfigurationPutModelData(this, callback, modelID, jsonData);
        }
        public EnumList.FuncResult ConfigurationDelModelDataGet(DelegateCallback3RemoteDeviceAndStringAndObject callback, string modelID)
        {
            // Forwards to GetConfigurationDelModelData with only the model id; no channel is
            // passed.
            return ISunapiRequest.GetConfigurationDelModelData(this, callback, modelID);
        }
        /// <summary>
        /// Configuration : Analytics / Video Input
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="channel"></param>
        /// <returns></returns>
        public EnumList.FuncResult ConfigurationOptionsGet(DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channel)
        {
            // The parameter is named channel but is an array, forwarded as-is like the channels
            // arrays elsewhere.
            return ISunapiRequest.GetConfigurationOptions(this, callback, channel);
        }
        public EnumList.FuncResult ConfigurationChannelPut(DelegateCallback3RemoteDeviceAndStringAndObject callback, string jsonData)
        {
            // The JSON body is sent unchanged; pairs with ConfigurationChannelGet below, which
            // reads by channel array.
            return ISunapiRequest.PutConfigurationChannel(this, callback, jsonData);
        }
        public EnumList.FuncResult ConfigurationChannelGet(DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channel)
        {
            // Reads the channel configuration for the given channel array.
            return ISunapiRequest.GetConfigurationChannel(this, callback, channel);
        }
        /// <summary>
        /// Configuration : Analytics / Analytics Service / Counting Data
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="channel"></param>
        /// <returns></returns>
        public EnumList.FuncResult ConfigurationCountingDataDel(DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channel)
        {
            // Deletes by channel array, unlike the analytics Delete methods above, which take one
            // channel and an index list.
            return ISunapiRequest.DelConfigurationCountingData(this, callback, channel);
        }
        /// <summary>
        /// Configuration : Analytics / Analytics Service / Counting Data Reporting
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="channel"></param>
        /// <returns></returns>
        public EnumList.FuncResult ConfigurationCountingDataReportingGet(DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channel)
        {
            // Reads reporting settings for the given channel array.
            return ISunapiRequest.GetConfigurationCountingDataReporting(this, callback, channel);
        }

        /// <summary>
        /// Configuration : Backup & Restore
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        public EnumList.FuncResult ConfigurationRestoreAppSettingPost(DelegateCallback3RemoteDeviceAndStringAndObject callback, string url)
        {
            // The url string is forwarded as given; this class neither fetches nor validates it.
            return ISunapiRequest.PostConfigurationRestoreAppSetting(this, callback, url);
        }
        public EnumList.FuncResult ConfigurationRestoreAppSettingGet(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // Takes no arguments beyond the callback.
            return ISunapiRequest.GetConfigurationRestoreAppSetting(this, callback);
        }

        /// <summary>
        /// Configuration : Common Analytics Setting PUT 
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="jsonData"></param>
        /// <returns></returns>
        public EnumList.FuncResult ConfigurationCommonAnalyticsSettingPutCallBack(DelegateCallback3RemoteDeviceAndStringAndObject callback, string jsonData)
        {
            // Forwards to ConfigurationCommonAnalyticsSettingPut, a different interface member
            // from the PutConfigurationCommonAnalyticsSetting used by the string overload of
            // ConfigurationCommonAnalyticsSetting; both receive the JSON text unchanged.
            return ISunapiRequest.ConfigurationCommonAnalyticsSettingPut(this, callback, jsonData);
        }


        /// <summary>
        /// Search : Search / Capability                                                        START
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="channels"></param>
        /// <returns></returns>
        public EnumList.FuncResult SearchCapability(DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            // Start of the search calls; this one takes a channel array like the configuration
            // Gets.
            return ISunapiRequest.SearchCapability(this, callback, channels);
        }

        public EnumList.FuncResult SearchEventLog(DelegateCallback3RemoteDeviceAndStringAndObject callback, SearchEventLog searchEventLog)
        {
            // Takes a prepared request object instead of primitive arguments; the object is
            // forwarded without inspection.
            return ISunapiRequest.SearchEventLog(this, callback, searchEventLog);
        }

        public EnumList.FuncResult SearchSystemLog(DelegateCallback3RemoteDeviceAndStringAndObject callback, SystemLogReq systemLogReq)
        {
            // Same request-object pattern as SearchEventLog.
            return ISunapiRequest.SearchSystemLog(this, callback, systemLogReq);
        }


        public EnumList.FuncResult SearchObjectCounting(DelegateCallback3RemoteDeviceAndStringAndObject callback, ObjectCounting objectCounting)
        {
            // Takes an ObjectCounting request object, forwarded without inspection.
            return ISunapiRequest.SearchObjectCounting(this, callback, objectCounting);
        }

        public EnumList.FuncResult SearchObjectCountingSearch(DelegateCallback3RemoteDeviceAndStringAndObject callback, string searchToken)
        {
            // The token-based calls (search, cancel, results) receive only a searchToken string.
            // This class keeps no record of tokens, so the caller must hold the token between
            // calls.
            return ISunapiRequest.SearchObjectCountingSearch(this, callback, searchToken);
        }

        public EnumList.FuncResult SearchObjectCountingSearchCancel(DelegateCallback3RemoteDeviceAndStringAndObject callback, string searchToken)
        {
            // Forwards the same token string, with no check that a search under it is still
            // active.
            return ISunapiRequest.SearchObjectCountingSearchCancel(this, callback, searchToken);
        }

        public EnumList.FuncResult SearchObjectCountingSearchResults(DelegateCallback3RemoteDeviceAndStringAndObject callback, string searchToken, bool includeAIData)
        {
            // The includeAIData flag is forwarded alongside the token.
            return ISunapiRequest.SearchObjectCountingSearchResults(this, callback, searchToken, includeAIData);
        }

        public EnumList.FuncResult SearchObjectCountingCheck(DelegateCallback3RemoteDeviceAndStringAndObject callback, ObjectCountingCheckReq objectCountingCheckReq)
        {
            // Takes a prepared check request object, forwarded without inspection.
            return ISunapiRequest.SearchObjectCountingCheck(this, callback, objectCountingCheckReq);
        }

        public EnumList.FuncResult ConfigurationObjectcountingOptions(DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            // Object counting options, read by channel array.
            return ISunapiRequest.ConfigurationObjectcountingOptions(this, callback, channels);
        }

        public EnumList.FuncResult ConfigurationObjectcountingCountingRulesLines(DelegateCallback3RemoteDeviceAndStringAndObject callback, ObjectcountingCountingrulesLinesRequest objectcountingCountingrulesLinesRequest)
        {
            // Takes a request object rather than a channel array, unlike the neighboring
            // object-counting calls.
            return ISunapiRequest.ConfigurationObjectcountingCountingRulesLines(this, callback, objectcountingCountingrulesLinesRequest);
        }

        public EnumList.FuncResult ConfigurationObjectcountingCountingRulesExcludeareas(DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            // Reads exclude areas for the given channel array.
            return ISunapiRequest.ConfigurationObjectcountingCountingRulesExcludeareas(this, callback, channels);
        }

        public EnumList.FuncResult ConfigurationObjectcountingReport(DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels)
        {
            // Reads report settings by channel array; ConfigurationObjectcountingPutReport below
            // writes them from a string body.
            return ISunapiRequest.ConfigurationObjectcountingReport(this, callback, channels);
        }

        public EnumList.FuncResult ConfigurationObjectcountingPutReport(DelegateCallback3RemoteDeviceAndStringAndObject callback, string reqBody)
        {
            // The request body is forwarded unchanged.
            return ISunapiRequest.ConfigurationObjectcountingPutReport(this, callback, reqBody);
        }
        /// <summary>
        /// Search : Search / Capability                                                        END
        /// </summary>
    }
}
