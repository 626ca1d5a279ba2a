/*
 * Collects the relative request paths, with their query strings, that the program sends to a
 * device: device CGI paths under /stw-cgi and /init-cgi, and application paths under
 * /opensdk/WiseAI. Every entry is a constant string. Those containing {0}, {1}… are composite
 * format templates that a caller fills by position, for example with string.Format, and then
 * prefixes with a scheme and host. No member holds state or performs a request, so nothing here
 * imposes a call order. The HTTP verb appears only in the name suffix, and several entries have
 * identical text.
 */
namespace AlvaLix.Common
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to its assembly. It holds only const
    /// fields, and the compiler copies their values into every place that uses them.
    /// </summary>
    class SunapiURL
    {
        /// <summary>
        /// Has no placeholders, so it can be appended to a base address as it stands; the same
        /// holds for the next four entries.
        /// </summary>
        public const string initcgi = "/init-cgi/pw_init.cgi?msubmenu=statuscheck&action=view";

        public const string GetDeviceInfo = "/stw-cgi/system.cgi?msubmenu=deviceinfo&action=view";

        public const string GetAttributesCgis = "/stw-cgi/attributes.cgi";
        public const string GetAttributesOpenAppCgis = "/opensdk/WiseAI/configuration/capability";

        /// <summary>
        /// Placeholder order matters here: {0} is the channel and {1} the profile, so formatting
        /// with 0 and 2 yields Channel=0 … Profile=2. Media type, mode, stream type and transport
        /// are fixed in the text. Adding a literal brace to any template would need doubling ({{
        /// }}), or string.Format would throw a FormatException.
        /// </summary>
        public const string GetRtspUrl = "/stw-cgi/media.cgi?msubmenu=streamuri&action=view&Channel={0}&MediaType=Live&Mode=Full&StreamType=RTPUnicast&TransportProtocol=TCP&RTSPOverHTTP=False&Profile={1}";

        public const string GetProfile = "/stw-cgi/media.cgi?msubmenu=videoprofile&action=view&Channel={0}";
        /// <summary>
        /// Here {0} is the profile name and {1} the channel, the reverse of the order in
        /// GetRtspUrl. Codec H264, 1920x1080, 15 fps and GOV length 15 are fixed, so only the name
        /// and channel vary. A name containing &amp; or spaces would change the query unless it is
        /// encoded before formatting.
        /// </summary>
        public const string AddProfile = "/stw-cgi/media.cgi?msubmenu=videoprofile&action=add&Name={0}&EncodingType=H264&Resolution=1920x1080&FrameRate=15&H264.GOVLength=15&Channel={1}";
        /// <summary>
        /// {0} is the channel and {1} the profile. The only settings carried in the text are frame
        /// rate and GOV length, both 10.
        /// </summary>
        public const string UpdateProfile = "/stw-cgi/media.cgi?msubmenu=videoprofile&action=update&FrameRate=10&H264.GOVLength=10&Channel={0}&Profile={1}";

        public const string GetFlip = "/stw-cgi/image.cgi?msubmenu=flip&action=view";

        /// <summary>
        /// {0} lands in the query as the format value, inserted exactly as the caller supplies it.
        /// </summary>
        public const string ConfigurationKeyRSAGetUrl = "/opensdk/WiseAI/configuration/rsa?format={0}";
        // "value" of each parameters' setting
        public const string ConfigurationValueEachParamsSettingGetUrl = "/opensdk/WiseAI/configuration/commonanalyticssettings/options?channel={0}";
        /// <summary>
        /// Like the other write-style entries in this class, this path has no placeholder, so no
        /// channel appears in the URL itself.
        /// </summary>
        public const string ConfigurationCommonAnalyticsSettingPutUrl = "/opensdk/WiseAI/configuration/commonanalyticssettings";
        public const string ConfigurationUtcDateTimeGetUrl = "/opensdk/WiseAI/configuration/date";

        // "GET"common analytics setting
        public const string ConfigurationCommonAnalyticsSettingGetUrl = "/opensdk/WiseAI/configuration/commonanalyticssettings?channel={0}";
        
        // Delete "Reset"
        public const string ConfigurationResetDefaultStateDelUrl = "/opensdk/WiseAI/configuration/settings";

        // Delete "Model Measurement"
        public const string ConfigurationDelModelDataDelUrl = "/opensdk/WiseAI/configuration/alvalix/model?modelID={0}&channel={1}";
        /// <summary>
        /// This entry and the next have identical text. The delete form above differs only by also
        /// carrying the channel as {1}, so for these two, only the request method the caller picks
        /// tells them apart.
        /// </summary>
        public const string ConfigurationDelModelDataPutUrl = "/opensdk/WiseAI/configuration/alvalix/model?modelID={0}";
        public const string ConfigurationDelModelDataGetUrl = "/opensdk/WiseAI/configuration/alvalix/model?modelID={0}";

        // Configuration : channel - GET
        public const string ConfigurationOptionsGetUrl = "/opensdk/WiseAI/configuration/alvalix/options?channel={0}";
        /// <summary>
        /// The options and read templates take a channel, while this write path takes none; the
        /// same three-way split recurs in the blocks below.
        /// </summary>
        public const string ConfigurationChannelPutUrl = "/opensdk/WiseAI/configuration/alvalix";
        public const string ConfigurationChannelGetUrl = "/opensdk/WiseAI/configuration/alvalix?channel={0}";

        // Configuration : OAoperator-Reset Count
        public const string ConfigurationCountingDataDelUrl = "/opensdk/WiseAI/configuration/objectcounting/data?channel={0}";
        // Configuration : OAsettings-Data Reporting on count event options
        public const string ConfigurationCountingDataReportingGetUrl = "/opensdk/WiseAI/configuration/objectcounting/report/options?channel={0}";

        
        // Configuration : "Factory Reset"
        public const string ConfigurationRestoreAppSettingPostUrl = "/opensdk/WiseAI/configuration/settings";
        /// <summary>
        /// Has the same text as ConfigurationRestoreAppSettingPostUrl and
        /// ConfigurationResetDefaultStateDelUrl; the three differ only in name.
        /// </summary>
        public const string ConfigurationRestoreAppSettingGetUrl = "/opensdk/WiseAI/configuration/settings";

        // Search 
        public const string SearchCapability = "/opensdk/WiseAI/search/capability?channel={0}";
        /// <summary>
        /// {0} is the channel, {1} the type, and {2} and {3} bound the date range. The date text is
        /// inserted unchanged, so its format is whatever the caller passes.
        /// </summary>
        public const string SearchEventLog = "/opensdk/WiseAI/search/eventlog?channel={0}&type={1}&fromDate={2}&toDate={3}";
        public const string SearchSystemLog = "/opensdk/WiseAI/search/systemlog?type={0}&fromDate={1}&toDate={2}";
        /// <summary>
        /// Adds {3} as an index after the date range; unlike the system log template above, this
        /// one begins with the channel.
        /// </summary>
        public const string SearchObjectCounting = "/opensdk/WiseAI/search/objectcounting?channel={0}&fromDate={1}&toDate={2}&index={3}";

        // Disperse Search
        public const string SearchObjectCountingSearch = "/opensdk/WiseAI/search/objectcounting/{0}";
        /// <summary>
        /// As in the entry above, {0} fills a path segment rather than a query value, so a value
        /// containing a slash would add a segment. Here /cancel follows it, and on the next line
        /// /results follows it with includeAIData as {1}.
        /// </summary>
        public const string SearchObjectCountingSearchCancel = "/opensdk/WiseAI/search/objectcounting/{0}/cancel";
        public const string SearchObjectCountingSearchResults = "/opensdk/WiseAI/search/objectcounting/{0}/results?includeAIData={1}";

        /// <summary>
        /// Takes the channel, index and includeAIData in that order. A bool passed to string.Format
        /// is written as "True" or "False".
        /// </summary>
        public const string SearchObjectCountingCheck = "/opensdk/WiseAI/search/objectcounting/check?channel={0}&index={1}&includeAIData={2}";

        // GET services supported by IVA Area
        public const string GetLstServicesSupportedUrl = "/opensdk/WiseAI/configuration/getservices?channel={0}&includeDetails={1}";

        // Get information about the capability of configuration
        public const string ConfigurationCapabilityUrl = "/opensdk/WiseAI/configuration/capability?channel={0}";
        // Get information about Basic setup state
        public const string ConfigurationObjectdetectionUrl = "/opensdk/WiseAI/configuration/objectdetection?channel={0}";
        /// <summary>
        /// Object detection, like the image transfer block below, follows the read/write/options
        /// pattern without a delete template.
        /// </summary>
        public const string ConfigurationObjectdetectionPutUrl = "/opensdk/WiseAI/configuration/objectdetection";
        public const string ConfigurationObjectdetectionOptionsUrl = "/opensdk/WiseAI/configuration/objectdetection/options?channel={0}";
        // Get information about Image transfer state
        public const string ConfigurationImagetransferUrl = "/opensdk/WiseAI/configuration/imagetransfer?channel={0}";
        public const string ConfigurationImagetransferPutUrl = "/opensdk/WiseAI/configuration/imagetransfer";
        public const string ConfigurationImagetransferOptionsUrl = "/opensdk/WiseAI/configuration/imagetransfer/options?channel={0}";
        // Get AI information about the current model
        public const string GetConfigurationAlvalixModelUrl = "/opensdk/WiseAI/configuration/alvalix/model?channel={0}";
        // Reload the model
        public const string PostConfigurationAlvalixModelUrl = "/opensdk/WiseAI/configuration/alvalix/model?channel={0}&objectName={1}";

        // Get information about IVA Area detection
        public const string GetConfigurationIvaareaUrl = "/opensdk/WiseAI/configuration/ivaarea?channel={0}";
        public const string PutConfigurationIvaareaUrl = "/opensdk/WiseAI/configuration/ivaarea";
        public const string GetConfigurationIvaareaOptionsUrl = "/opensdk/WiseAI/configuration/ivaarea/options?channel={0}";
        /// <summary>
        /// Delete templates in these analytics blocks take the channel as {0} and the index of the
        /// item to remove as {1}.
        /// </summary>
        public const string DeleteConfigurationIvaareaDefinedareaUrl = "/opensdk/WiseAI/configuration/ivaarea/definedarea?channel={0}&index={1}";

        // Get information about Line crossing detection
        public const string GetConfigurationLinecrossingUrl = "/opensdk/WiseAI/configuration/linecrossing?channel={0}";
        public const string PutConfigurationLinecrossingUrl = "/opensdk/WiseAI/configuration/linecrossing";
        public const string GetConfigurationLinecrossingOptionsUrl = "/opensdk/WiseAI/configuration/linecrossing/options?channel={0}";
        public const string DeleteConfigurationLinecrossingLineUrl = "/opensdk/WiseAI/configuration/linecrossing/line?channel={0}&index={1}";

        // Get information about exclude area IVA setting state
        public const string GetConfigurationAnalyticsexcludesettingsUrl = "/opensdk/WiseAI/configuration/analyticsexcludesettings?channel={0}";
        public const string PutConfigurationAnalyticsexcludesettingsUrl = "/opensdk/WiseAI/configuration/analyticsexcludesettings";
        public const string GetConfigurationAnalyticsexcludesettingsOptionsUrl = "/opensdk/WiseAI/configuration/analyticsexcludesettings/options?channel={0}";
        /// <summary>
        /// Unlike the neighbouring delete templates, this one has no index placeholder, so the
        /// request names only the channel.
        /// </summary>
        public const string DeleteConfigurationAnalyticsexcludesettingsExcludeareasUrl = "/opensdk/WiseAI/configuration/analyticsexcludesettings/excludeareas?channel={0}";

        // Get information about stopped vehicle detection
        public const string GetConfigurationStoppedvehicledetectionUrl = "/opensdk/WiseAI/configuration/stoppedvehicledetection?channel={0}";
        public const string PutConfigurationStoppedvehicledetectionUrl = "/opensdk/WiseAI/configuration/stoppedvehicledetection";
        public const string GetConfigurationStoppedvehicledetectionOptionsUrl = "/opensdk/WiseAI/configuration/stoppedvehicledetection/options?channel={0}";
        /// <summary>
        /// Same channel-and-index shape as the IVA area and line-crossing delete templates.
        /// </summary>
        public const string DeleteConfigurationStoppedvehicledetectionAreasUrl = "/opensdk/WiseAI/configuration/stoppedvehicledetection/areas?channel={0}&index={1}";

        // Get information about traffic jam detection
        public const string GetConfigurationTrafficjamdetectionUrl = "/opensdk/WiseAI/configuration/trafficjamdetection?channel={0}";
        public const string PutConfigurationTrafficjamdetectionUrl = "/opensdk/WiseAI/configuration/trafficjamdetection";
        public const string GetConfigurationTrafficjamdetectionOptionsUrl = "/opensdk/WiseAI/configuration/trafficjamdetection/options?channel={0}";
        public const string DeleteConfigurationTrafficjamdetectionRulesUrl = "/opensdk/WiseAI/configuration/trafficjamdetection/rules?channel={0}&index={1}";

        // Get information about objectcounting
        public const string GetConfigurationObjectcountingUrl = "/opensdk/WiseAI/configuration/objectcounting?channel={0}";
        public const string PutConfigurationObjectcountingUrl = "/opensdk/WiseAI/configuration/objectcounting";
        public const string ConfigurationObjectcountingOptions = "/opensdk/WiseAI/configuration/objectcounting/options?channel={0}";

        /// <summary>
        /// {1} selects the counting rule and {2} the line within it; for example, (0, 1, 3) gives
        /// channel=0&amp;countingruleindex=1&amp;index=3. The exclude-area template below uses the
        /// same three positions.
        /// </summary>
        public const string ConfigurationObjectcountingCountingRulesLines = "/opensdk/WiseAI/configuration/objectcounting/countingrules/lines?channel={0}&countingruleindex={1}&index={2}";

        public const string ConfigurationObjectcountingCountingRulesExcludeareas = "/opensdk/WiseAI/configuration/objectcounting/countingrules/excludeareas?channel={0}&countingruleindex={1}&index={2}";

        public const string ConfigurationObjectcountingReport = "/opensdk/WiseAI/configuration/objectcounting/report?channel={0}";
        /// <summary>
        /// Report read and write share this path; only the read form above carries the channel
        /// query.
        /// </summary>
        public const string ConfigurationObjectcountingPutReport = "/opensdk/WiseAI/configuration/objectcounting/report";

        //package
        public const string ConfigurationAlvalixModelPOSTUrl = "/opensdk/WiseAI/configuration/alvalix/model?channel={0}&objectName={1}";
        /// <summary>
        /// Holds the same path as GetConfigurationAlvalixModelUrl; the POST above matches
        /// PostConfigurationAlvalixModelUrl.
        /// </summary>
        public const string ConfigurationAlvalixModelGETUrl = "/opensdk/WiseAI/configuration/alvalix/model?channel={0}";
    }
}
