/*
 * Declares every camera request in one shape: each method takes the target FensafenDevice and a
 * DelegateCallback3RemoteDeviceAndStringAndObject first. After these comes what selects or carries
 * the data: an int[] of channels for most reads, a single channel for the AlvaLix model calls and
 * most deletes, a string body (jsonData, data, reqBody, url) for writes, a searchToken, or a
 * request object for searches. The returned FuncResult says only whether the request was started,
 * so any answer has to be taken from the callback. Many analytics features come as a family of
 * read, write, options read and, for some, delete.
 */
using AlvaLix.DataModel;

namespace AlvaLix.Common
{
    /// <summary>
    /// Requests a FensafenDevice sends to its camera (implemented by SunapiFunc). Each starts the
    /// request and returns at once; the reply goes to the callback.
    /// </summary>
    public interface ISunapiRequest
    {
        /// <summary>
        /// GetDeviceInfo, GetinitInfo, GetAttribute, GetAttributesOpenApp and GetFlip take nothing
        /// beyond the device and the callback; no channel can be chosen for them.
        /// </summary>
        EnumList.FuncResult GetDeviceInfo(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        EnumList.FuncResult GetinitInfo(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        /// <summary>
        /// channel and profile are optional: a call with only device and callback asks for channel
        /// 0 and profile 2, and passing channel 1 alone still uses profile 2.
        /// </summary>
        EnumList.FuncResult GetRtspUrl(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int channel = 0, int profile = 2);
        EnumList.FuncResult GetProfile(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int channel = 0);
        EnumList.FuncResult GetAttribute(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        EnumList.FuncResult GetAttributesOpenApp(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        /// <summary>
        /// SetProfile takes only a channel (default 0), while UpdateProfile takes a channel and a
        /// profile with the same defaults as GetRtspUrl, 0 and 2.
        /// </summary>
        EnumList.FuncResult SetProfile(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int channel = 0);
        EnumList.FuncResult UpdateProfile(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int channel = 0, int profile = 2);
        EnumList.FuncResult GetFlip(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        /// <summary>
        /// The only channel-array read with an extra argument: includeDetails is passed along with
        /// the channels.
        /// </summary>
        EnumList.FuncResult GetListServicesSupported(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels, bool includeDetails);
        EnumList.FuncResult GetConfigurationCapability(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels);
        /// <summary>
        /// The object detection family starts here; reads take channels as an array, so one request
        /// can name several, e.g. new[] { 0, 1 }.
        /// </summary>
        EnumList.FuncResult GetConfigurationObjectdetection(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels);
        /// <summary>
        /// The write takes no channel argument; besides the device and callback, the jsonData
        /// string is all it is given.
        /// </summary>
        EnumList.FuncResult PutConfigurationObjectdetection(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string jsonData);
        EnumList.FuncResult GetConfigurationObjectdetectionOptions(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels);
        EnumList.FuncResult GetConfigurationImagetransfer(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels);
        EnumList.FuncResult PutConfigurationImagetransfer(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string jsonData);
        EnumList.FuncResult GetConfigurationImagetransferOptions(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels);
        EnumList.FuncResult GetConfigurationIvaarea(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels);
        EnumList.FuncResult PutConfigurationIvaarea(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string data);
        EnumList.FuncResult GetConfigurationIvaareaOptions(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels);
        /// <summary>
        /// IVA area deletes take one channel and an int[] index of the entries to delete, e.g.
        /// channel 0 with { 1, 3 }; the line crossing, exclude settings, stopped vehicle and
        /// traffic jam deletes below have the same shape.
        /// </summary>
        EnumList.FuncResult DeleteConfigurationIvaareaDefinedarea(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int channel, int[] index);
        EnumList.FuncResult GetConfigurationLinecrossing(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels);
        EnumList.FuncResult PutConfigurationLinecrossing(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string data);
        EnumList.FuncResult GetConfigurationLinecrossingOptions(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels);
        EnumList.FuncResult DeleteConfigurationLinecrossingLine(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int channel, int[] index);
        EnumList.FuncResult GetConfigurationAnalyticsexcludesettings(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels);
        EnumList.FuncResult PutConfigurationAnalyticsexcludesettings(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string data);
        EnumList.FuncResult GetConfigurationAnalyticsexcludesettingsOptions(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels);
        EnumList.FuncResult DeleteConfigurationAnalyticsexcludesettingsExcludeareas(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int channel, int[] index);
        EnumList.FuncResult GetConfigurationStoppedvehicledetection(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels);
        EnumList.FuncResult PutConfigurationStoppedvehicledetection(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string data);
        EnumList.FuncResult GetConfigurationStoppedvehicledetectionOptions(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels);
        EnumList.FuncResult DeleteConfigurationStoppedvehicledetectionAreas(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int channel, int[] index);
        EnumList.FuncResult GetConfigurationTrafficjamdetection(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels);
        EnumList.FuncResult PutConfigurationTrafficjamdetection(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string data);
        EnumList.FuncResult GetConfigurationTrafficjamdetectionOptions(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels);
        EnumList.FuncResult DeleteConfigurationTrafficjamdetectionRules(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int channel, int[] index);
        /// <summary>
        /// Object counting has a read and a write here but no options read or delete beside them;
        /// its options, rule and report calls are the ConfigurationObjectcounting methods at the
        /// end.
        /// </summary>
        EnumList.FuncResult GetConfigurationObjectcounting(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels);
        EnumList.FuncResult PutConfigurationObjectcounting(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string data);
        /// <summary>
        /// The AlvaLix model calls take one int channel rather than an array; the post also names
        /// the object and carries the model as the data string.
        /// </summary>
        EnumList.FuncResult GetConfigurationAlvalixModel(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int channel);
        EnumList.FuncResult PostConfigurationAlvalixModel(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string objectName, int channel, string data);
        /// <summary>
        /// format, a string, is the only argument besides the device and callback.
        /// </summary>
        EnumList.FuncResult GetConfigurationKeyRSA(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string format);
        EnumList.FuncResult GetConfigurationValueEachParamsSetting(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels);
        /// <summary>
        /// Same parameter list as ConfigurationCommonAnalyticsSettingPut below: device, callback
        /// and one jsonData string.
        /// </summary>
        EnumList.FuncResult PutConfigurationCommonAnalyticsSetting(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string jsonData);
        EnumList.FuncResult GetConfigurationUtcDateTime(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        EnumList.FuncResult GetConfigurationCommonAnalyticsSetting(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels);
        /// <summary>
        /// Takes nothing beyond the device and the callback, so no channel or body limits it.
        /// </summary>
        EnumList.FuncResult DelConfigurationResetDefaultState(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        /// <summary>
        /// The model data calls are keyed by a modelID string: the Del adds a channel, the Put adds
        /// jsonData, and GetConfigurationDelModelData takes the modelID alone.
        /// </summary>
        EnumList.FuncResult DelConfigurationDelModelData(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string modelID, int channel);
        EnumList.FuncResult PutConfigurationPutModelData(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string modelID, string jsonData);
        EnumList.FuncResult GetConfigurationDelModelData(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string modelID);
        EnumList.FuncResult GetConfigurationOptions(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels);
        EnumList.FuncResult PutConfigurationChannel(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string jsonData);
        EnumList.FuncResult GetConfigurationChannel(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels);
        /// <summary>
        /// Unlike the other deletes, this one takes an int[] of channels and no index array.
        /// </summary>
        EnumList.FuncResult DelConfigurationCountingData(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels);
        EnumList.FuncResult GetConfigurationCountingDataReporting(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels);
        /// <summary>
        /// The post carries a url string; the matching read below takes nothing beyond the device
        /// and callback.
        /// </summary>
        EnumList.FuncResult PostConfigurationRestoreAppSetting(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string url);
        EnumList.FuncResult GetConfigurationRestoreAppSetting(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        EnumList.FuncResult ConfigurationCommonAnalyticsSettingPut(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string jsonData);
        EnumList.FuncResult SearchCapability(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels);
        /// <summary>
        /// These three searches take request objects rather than channels or strings; the object's
        /// fields are all that selects what is searched.
        /// </summary>
        EnumList.FuncResult SearchEventLog(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, SearchEventLog searchEventLog);
        EnumList.FuncResult SearchSystemLog(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, SystemLogReq systemLogReq);
        EnumList.FuncResult SearchObjectCounting(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, ObjectCounting objectCounting);
        /// <summary>
        /// These three take the searchToken string in place of channels; only the results call adds
        /// a flag, includeAIData.
        /// </summary>
        EnumList.FuncResult SearchObjectCountingSearch(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string searchToken);
        EnumList.FuncResult SearchObjectCountingSearchCancel(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string searchToken);
        EnumList.FuncResult SearchObjectCountingSearchResults(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string searchToken, bool includeAIData);
        EnumList.FuncResult SearchObjectCountingCheck(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, ObjectCountingCheckReq objectCountingCheckReq);
        EnumList.FuncResult ConfigurationObjectcountingOptions(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels);
        /// <summary>
        /// Counting rule lines go as an ObjectcountingCountingrulesLinesRequest object, while the
        /// exclude areas and report reads take channel arrays.
        /// </summary>
        EnumList.FuncResult ConfigurationObjectcountingCountingRulesLines(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, ObjectcountingCountingrulesLinesRequest objectcountingCountingrulesLinesRequest);
        EnumList.FuncResult ConfigurationObjectcountingCountingRulesExcludeareas(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels);
        EnumList.FuncResult ConfigurationObjectcountingReport(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, int[] channels);
        /// <summary>
        /// The report write sends reqBody as a plain string, like the JSON writes above.
        /// </summary>
        EnumList.FuncResult ConfigurationObjectcountingPutReport(FensafenDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string reqBody);
    }
}
