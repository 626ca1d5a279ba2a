// Stands in for the event-argument classes of the SDK's ActiveX wrapper: one class per event of the
// device control, holding that event's parameters (taken from the COM-side delegates of part 002).
namespace AxXNSSDKDEVICELib
{
    /// <summary>
    /// Ten fields in a layout shared with the audio-detection, face-detection, system and tracking
    /// classes below: two ids, nSubEvent, an int tEventUTC, four generic int parameters and two
    /// strings. Nothing here interprets nSubEvent or nParam1 through nParam4.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnAMDEventChangedEvent
    {
        public int nDeviceID; public int nControlID; public int nSubEvent; public int tEventUTC; public int nParam1; public int nParam2; public int nParam3; public int nParam4; public string description; public string strParam;
        /// <summary>
        /// Assigns each parameter to its same-named field. The this. prefix is needed because the
        /// parameters shadow the fields. Strings are stored as passed, with no null check, so
        /// handlers reading description or strParam must allow for null.
        /// </summary>
        public _DXnsSdkDeviceEvents_OnAMDEventChangedEvent(int nDeviceID, int nControlID, int nSubEvent, int tEventUTC, int nParam1, int nParam2, int nParam3, int nParam4, string description, string strParam) { this.nDeviceID = nDeviceID; this.nControlID = nControlID; this.nSubEvent = nSubEvent; this.tEventUTC = tEventUTC; this.nParam1 = nParam1; this.nParam2 = nParam2; this.nParam3 = nParam3; this.nParam4 = nParam4; this.description = description; this.strParam = strParam; }
    }

    /// <summary>
    /// nErrorCode is the SDK's raw int; no mapping to a message or exception happens in this class.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnAlarmOutControlFailedEvent
    {
        public int nDeviceID; public int nControlID; public int nErrorCode;
        public _DXnsSdkDeviceEvents_OnAlarmOutControlFailedEvent(int nDeviceID, int nControlID, int nErrorCode) { this.nDeviceID = nDeviceID; this.nControlID = nControlID; this.nErrorCode = nErrorCode; }
    }

    /// <summary>
    /// nStatus and nReserved are copied without range checks, so any int the SDK sends is accepted.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnAreaZoomMovingEvent
    {
        public int nDeviceID; public int nControlID; public int nStatus; public int nReserved;
        public _DXnsSdkDeviceEvents_OnAreaZoomMovingEvent(int nDeviceID, int nControlID, int nStatus, int nReserved) { this.nDeviceID = nDeviceID; this.nControlID = nControlID; this.nStatus = nStatus; this.nReserved = nReserved; }
    }

    /// <summary>
    /// Same fields, types and order as the AMD class, so handling code for one differs from the
    /// other only in the type name.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnAudioDetectionEventChangedEvent
    {
        public int nDeviceID; public int nControlID; public int nSubEvent; public int tEventUTC; public int nParam1; public int nParam2; public int nParam3; public int nParam4; public string description; public string strParam;
        public _DXnsSdkDeviceEvents_OnAudioDetectionEventChangedEvent(int nDeviceID, int nControlID, int nSubEvent, int tEventUTC, int nParam1, int nParam2, int nParam3, int nParam4, string description, string strParam) { this.nDeviceID = nDeviceID; this.nControlID = nControlID; this.nSubEvent = nSubEvent; this.tEventUTC = tEventUTC; this.nParam1 = nParam1; this.nParam2 = nParam2; this.nParam3 = nParam3; this.nParam4 = nParam4; this.description = description; this.strParam = strParam; }
    }

    /// <summary>
    /// nProgress is stored next to nErrorCode whatever the error code holds, and tStart and tEnd
    /// stay plain ints. The class neither checks nor combines these values.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnBackupProgressEvent
    {
        public int nDeviceID; public int nControlID; public int nErrorCode; public int nProgress; public int tStart; public int tEnd;
        public _DXnsSdkDeviceEvents_OnBackupProgressEvent(int nDeviceID, int nControlID, int nErrorCode, int nProgress, int tStart, int tEnd) { this.nDeviceID = nDeviceID; this.nControlID = nControlID; this.nErrorCode = nErrorCode; this.nProgress = nProgress; this.tStart = tStart; this.tEnd = tEnd; }
    }

    /// <summary>
    /// Order is device id, time, status, with no control id. The constructor follows the same
    /// order, and the RAM class below has an identical layout.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnCPUHighConsumptionEvent
    {
        public int nDeviceID; public int tEventUTC; public int nStatus;
        public _DXnsSdkDeviceEvents_OnCPUHighConsumptionEvent(int nDeviceID, int tEventUTC, int nStatus) { this.nDeviceID = nDeviceID; this.tEventUTC = tEventUTC; this.nStatus = nStatus; }
    }

    /// <summary>
    /// Unlike most classes here, it carries connection details (vendor, model, address, port, user
    /// id, password) rather than a device id. szPassword is a plain public string and stays
    /// readable for as long as the object lives.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnCallbackEventEvent
    {
        public string szVendorName; public string szModelName; public string szAddress; public int nPort; public string szUserID; public string szPassword; public int nEventType; public int nEventIndex; public int tEventTime;
        public _DXnsSdkDeviceEvents_OnCallbackEventEvent(string szVendorName, string szModelName, string szAddress, int nPort, string szUserID, string szPassword, int nEventType, int nEventIndex, int tEventTime) { this.szVendorName = szVendorName; this.szModelName = szModelName; this.szAddress = szAddress; this.nPort = nPort; this.szUserID = szUserID; this.szPassword = szPassword; this.nEventType = nEventType; this.nEventIndex = nEventIndex; this.tEventTime = tEventTime; }
    }

    /// <summary>
    /// Carries only the device id and the result code; no password value is among its fields.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnChangeDeviceAdminPasswordEvent
    {
        public int nDeviceID; public int nErrorCode;
        public _DXnsSdkDeviceEvents_OnChangeDeviceAdminPasswordEvent(int nDeviceID, int nErrorCode) { this.nDeviceID = nDeviceID; this.nErrorCode = nErrorCode; }
    }

    /// <summary>
    /// Only two ints: which device and the raw error code. A handler decides what the code means.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnConnectFailedEvent
    {
        public int nDeviceID; public int nErrorCode;
        public _DXnsSdkDeviceEvents_OnConnectFailedEvent(int nDeviceID, int nErrorCode) { this.nDeviceID = nDeviceID; this.nErrorCode = nErrorCode; }
    }

    /// <summary>
    /// nCapabilityMask is kept as one whole int with no accessors for single bits, so any flag
    /// tests belong in the handler.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnControlCapabilityChangedEvent
    {
        public int nDeviceID; public int nControlID; public int nCapabilityMask;
        public _DXnsSdkDeviceEvents_OnControlCapabilityChangedEvent(int nDeviceID, int nControlID, int nCapabilityMask) { this.nDeviceID = nDeviceID; this.nControlID = nControlID; this.nCapabilityMask = nCapabilityMask; }
    }

    /// <summary>
    /// Identifies only the device and the control. The new name is not among the fields.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnControlLocalNameChangedEvent
    {
        public int nDeviceID; public int nControlID;
        public _DXnsSdkDeviceEvents_OnControlLocalNameChangedEvent(int nDeviceID, int nControlID) { this.nDeviceID = nDeviceID; this.nControlID = nControlID; }
    }

    /// <summary>
    /// Same layout as the local-name class; a handler tells the two apart only by their types.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnControlRemoteNameChangedEvent
    {
        public int nDeviceID; public int nControlID;
        public _DXnsSdkDeviceEvents_OnControlRemoteNameChangedEvent(int nDeviceID, int nControlID) { this.nDeviceID = nDeviceID; this.nControlID = nControlID; }
    }

    /// <summary>
    /// nErrorCode and nStatusMask are stored independently. Neither is validated against the other.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnControlStatusChangedEvent
    {
        public int nDeviceID; public int nControlID; public int nErrorCode; public int nStatusMask;
        public _DXnsSdkDeviceEvents_OnControlStatusChangedEvent(int nDeviceID, int nControlID, int nErrorCode, int nStatusMask) { this.nDeviceID = nDeviceID; this.nControlID = nControlID; this.nErrorCode = nErrorCode; this.nStatusMask = nStatusMask; }
    }

    /// <summary>
    /// The first nine fields match the first detection class in name and order, but
    /// bSupportIpInstall is bool here and int there. nNetworkMode is added at the end.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnDeviceDetected2Event
    {
        public string szVendorName; public string szModelName; public string szDeviceName; public string szIP; public string szSubnetMask; public string szGateway; public string szMac; public int nPort; public int nHttpPort; public string szModelType; public bool bSupportIpInstall; public int nNetworkMode;
        /// <summary>
        /// Copies all twelve arguments by position. szIP, szSubnetMask, szGateway and szMac are
        /// neighbouring strings, so a swapped pair would compile silently.
        /// </summary>
        public _DXnsSdkDeviceEvents_OnDeviceDetected2Event(string szVendorName, string szModelName, string szDeviceName, string szIP, string szSubnetMask, string szGateway, string szMac, int nPort, int nHttpPort, string szModelType, bool bSupportIpInstall, int nNetworkMode) { this.szVendorName = szVendorName; this.szModelName = szModelName; this.szDeviceName = szDeviceName; this.szIP = szIP; this.szSubnetMask = szSubnetMask; this.szGateway = szGateway; this.szMac = szMac; this.nPort = nPort; this.nHttpPort = nHttpPort; this.szModelType = szModelType; this.bSupportIpInstall = bSupportIpInstall; this.nNetworkMode = nNetworkMode; }
    }

    /// <summary>
    /// The first twelve fields match the second detection class in name, type and order, and ten
    /// more follow. AxXnsSdkDevice builds this class from 22 positional lambda arguments, a through
    /// v, so this constructor's parameter order must match the SDK delegate's order.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnDeviceDetected3Event
    {
        public string szVendorName; public string szModelName; public string szDeviceName; public string szIP; public string szSubnetMask; public string szGateway; public string szMac; public int nPort; public int nHttpPort; public string szModelType; public bool bSupportIpInstall; public int nNetworkMode; public bool bDHCPIPInstall; public int nDeviceProtocolType; public string szUUID; public bool bIsNoPassword; public bool bIsOnlySunapiProtocol; public string szNonce; public bool bIsEncryptedPassword; public bool bIsHttpsMode; public int nHttpsPort; public bool bIsScanEx;
        /// <summary>
        /// Tracing that call: argument a becomes szVendorName, d becomes szIP, h becomes nPort, and
        /// v becomes bIsScanEx. Inserting a parameter anywhere shifts every later one, and
        /// same-typed runs such as the three bools ahead of szNonce would not fail to compile.
        /// </summary>
        public _DXnsSdkDeviceEvents_OnDeviceDetected3Event(string szVendorName, string szModelName, string szDeviceName, string szIP, string szSubnetMask, string szGateway, string szMac, int nPort, int nHttpPort, string szModelType, bool bSupportIpInstall, int nNetworkMode, bool bDHCPIPInstall, int nDeviceProtocolType, string szUUID, bool bIsNoPassword, bool bIsOnlySunapiProtocol, string szNonce, bool bIsEncryptedPassword, bool bIsHttpsMode, int nHttpsPort, bool bIsScanEx) { this.szVendorName = szVendorName; this.szModelName = szModelName; this.szDeviceName = szDeviceName; this.szIP = szIP; this.szSubnetMask = szSubnetMask; this.szGateway = szGateway; this.szMac = szMac; this.nPort = nPort; this.nHttpPort = nHttpPort; this.szModelType = szModelType; this.bSupportIpInstall = bSupportIpInstall; this.nNetworkMode = nNetworkMode; this.bDHCPIPInstall = bDHCPIPInstall; this.nDeviceProtocolType = nDeviceProtocolType; this.szUUID = szUUID; this.bIsNoPassword = bIsNoPassword; this.bIsOnlySunapiProtocol = bIsOnlySunapiProtocol; this.szNonce = szNonce; this.bIsEncryptedPassword = bIsEncryptedPassword; this.bIsHttpsMode = bIsHttpsMode; this.nHttpsPort = nHttpsPort; this.bIsScanEx = bIsScanEx; }
    }

    /// <summary>
    /// bSupportIpInstall is an int here, unlike the bool in the two later detection classes, so
    /// code moving values between them needs an explicit conversion such as != 0.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnDeviceDetectedEvent
    {
        public string szVendorName; public string szModelName; public string szDeviceName; public string szIP; public string szSubnetMask; public string szGateway; public string szMac; public int nPort; public int nHttpPort; public int bSupportIpInstall;
        public _DXnsSdkDeviceEvents_OnDeviceDetectedEvent(string szVendorName, string szModelName, string szDeviceName, string szIP, string szSubnetMask, string szGateway, string szMac, int nPort, int nHttpPort, int bSupportIpInstall) { this.szVendorName = szVendorName; this.szModelName = szModelName; this.szDeviceName = szDeviceName; this.szIP = szIP; this.szSubnetMask = szSubnetMask; this.szGateway = szGateway; this.szMac = szMac; this.nPort = nPort; this.nHttpPort = nHttpPort; this.bSupportIpInstall = bSupportIpInstall; }
    }

    /// <summary>
    /// nErrorCode comes first, before the device details, unlike most classes where the device id
    /// leads. szIpAddress and szMacAddress are spelled differently from szIP and szMac in the
    /// detection classes.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnDeviceInstalledEvent
    {
        public int nErrorCode; public string szVendorName; public string szModelName; public string szDeviceName; public string szIpAddress; public string szSubnetMask; public string szGateway; public string szMacAddress; public int nPort; public int nHttpPort; public string szPassword; public int nNetworkMode;
        public _DXnsSdkDeviceEvents_OnDeviceInstalledEvent(int nErrorCode, string szVendorName, string szModelName, string szDeviceName, string szIpAddress, string szSubnetMask, string szGateway, string szMacAddress, int nPort, int nHttpPort, string szPassword, int nNetworkMode) { this.nErrorCode = nErrorCode; this.szVendorName = szVendorName; this.szModelName = szModelName; this.szDeviceName = szDeviceName; this.szIpAddress = szIpAddress; this.szSubnetMask = szSubnetMask; this.szGateway = szGateway; this.szMacAddress = szMacAddress; this.nPort = nPort; this.nHttpPort = nHttpPort; this.szPassword = szPassword; this.nNetworkMode = nNetworkMode; }
    }

    /// <summary>
    /// nCurCount and nTotalCount are kept as given. A handler that computes a ratio must guard
    /// against nTotalCount being zero, e.g. 3 of 0.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnDeviceLogBackupEvent
    {
        public int nDeviceID; public int nErrorCode; public int nCurCount; public int nTotalCount;
        public _DXnsSdkDeviceEvents_OnDeviceLogBackupEvent(int nDeviceID, int nErrorCode, int nCurCount, int nTotalCount) { this.nDeviceID = nDeviceID; this.nErrorCode = nErrorCode; this.nCurCount = nCurCount; this.nTotalCount = nTotalCount; }
    }

    /// <summary>
    /// AxXnsSdkDevice builds one new instance per raise from the SDK's four arguments in order and
    /// hands it to every subscriber. Because the fields are public and writable, a handler that
    /// changes one changes what later subscribers see.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnDeviceStatusChangedEvent
    {
        public int nDeviceID; public int nErrorCode; public int nDeviceStatus; public int nHddCondition;
        /// <summary>
        /// Order is device id, error code, status, HDD condition, matching the lambda arguments a,
        /// b, c, d in the host.
        /// </summary>
        public _DXnsSdkDeviceEvents_OnDeviceStatusChangedEvent(int nDeviceID, int nErrorCode, int nDeviceStatus, int nHddCondition) { this.nDeviceID = nDeviceID; this.nErrorCode = nErrorCode; this.nDeviceStatus = nDeviceStatus; this.nHddCondition = nHddCondition; }
    }

    /// <summary>
    /// Same four fields as the log-backup progress class; only the type distinguishes the final
    /// report from the progress reports.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnEndDeviceLogBackupEvent
    {
        public int nDeviceID; public int nErrorCode; public int nCurCount; public int nTotalCount;
        public _DXnsSdkDeviceEvents_OnEndDeviceLogBackupEvent(int nDeviceID, int nErrorCode, int nCurCount, int nTotalCount) { this.nDeviceID = nDeviceID; this.nErrorCode = nErrorCode; this.nCurCount = nCurCount; this.nTotalCount = nTotalCount; }
    }

    /// <summary>
    /// Two ints only: no control id, unlike the text-search end class below.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnEndSearchPosEvent
    {
        public int nDeviceID; public int nErrorCode;
        public _DXnsSdkDeviceEvents_OnEndSearchPosEvent(int nDeviceID, int nErrorCode) { this.nDeviceID = nDeviceID; this.nErrorCode = nErrorCode; }
    }

    /// <summary>
    /// Carries a control id as well as the device id and error code.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnEndSearchTextEvent
    {
        public int nDeviceID; public int nControlID; public int nErrorCode;
        public _DXnsSdkDeviceEvents_OnEndSearchTextEvent(int nDeviceID, int nControlID, int nErrorCode) { this.nDeviceID = nDeviceID; this.nControlID = nControlID; this.nErrorCode = nErrorCode; }
    }

    /// <summary>
    /// Same three-int layout as the import and upload progress classes. nProgress is stored without
    /// range checks.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnExportConfigProgressEvent
    {
        public int nDeviceID; public int nErrorCode; public int nProgress;
        public _DXnsSdkDeviceEvents_OnExportConfigProgressEvent(int nDeviceID, int nErrorCode, int nProgress) { this.nDeviceID = nDeviceID; this.nErrorCode = nErrorCode; this.nProgress = nProgress; }
    }

    /// <summary>
    /// Shares the ten-field layout of the AMD class; nSubEvent and the four parameters stay
    /// uninterpreted.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnFaceDetectionEventChangedEvent
    {
        public int nDeviceID; public int nControlID; public int nSubEvent; public int tEventUTC; public int nParam1; public int nParam2; public int nParam3; public int nParam4; public string description; public string strParam;
        public _DXnsSdkDeviceEvents_OnFaceDetectionEventChangedEvent(int nDeviceID, int nControlID, int nSubEvent, int tEventUTC, int nParam1, int nParam2, int nParam3, int nParam4, string description, string strParam) { this.nDeviceID = nDeviceID; this.nControlID = nControlID; this.nSubEvent = nSubEvent; this.tEventUTC = tEventUTC; this.nParam1 = nParam1; this.nParam2 = nParam2; this.nParam3 = nParam3; this.nParam4 = nParam4; this.description = description; this.strParam = strParam; }
    }

    /// <summary>
    /// Holds only the device id; which fan is involved is not among the fields, unlike the
    /// fan-status class.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnFanBrokenEvent
    {
        public int nDeviceID;
        public _DXnsSdkDeviceEvents_OnFanBrokenEvent(int nDeviceID) { this.nDeviceID = nDeviceID; }
    }

    /// <summary>
    /// Order is device id, time, fan number, status; tEventUTC is a plain int with no DateTime
    /// conversion.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnFanStatusChangedEvent
    {
        public int nDeviceID; public int tEventUTC; public int nFanNo; public int nStatus;
        public _DXnsSdkDeviceEvents_OnFanStatusChangedEvent(int nDeviceID, int tEventUTC, int nFanNo, int nStatus) { this.nDeviceID = nDeviceID; this.tEventUTC = tEventUTC; this.nFanNo = nFanNo; this.nStatus = nStatus; }
    }

    /// <summary>
    /// nCount and the two strings are stored separately. The class does not parse szValue or check
    /// it against nCount, so any agreement between them is up to the sender.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnGetBandwidthEvent
    {
        public int nDeviceID; public int nCount; public string szCurrentValue; public string szValue;
        public _DXnsSdkDeviceEvents_OnGetBandwidthEvent(int nDeviceID, int nCount, string szCurrentValue, string szValue) { this.nDeviceID = nDeviceID; this.nCount = nCount; this.szCurrentValue = szCurrentValue; this.szValue = szValue; }
    }

    /// <summary>
    /// tRecUTC stays an int; converting it to a date is left to the handler.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnGetEndRecordingTimeEvent
    {
        public int nDeviceID; public int tRecUTC;
        public _DXnsSdkDeviceEvents_OnGetEndRecordingTimeEvent(int nDeviceID, int tRecUTC) { this.nDeviceID = nDeviceID; this.tRecUTC = tRecUTC; }
    }

    /// <summary>
    /// hHptzList is an int passed through as is. This class neither reads what it refers to nor
    /// releases it.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnGetHPtzListEvent
    {
        public int nDeviceID; public int nControlID; public int nType; public int hHptzList;
        public _DXnsSdkDeviceEvents_OnGetHPtzListEvent(int nDeviceID, int nControlID, int nType, int hHptzList) { this.nDeviceID = nDeviceID; this.nControlID = nControlID; this.nType = nType; this.hHptzList = hHptzList; }
    }

    /// <summary>
    /// pGridArray is an int, not an array, so no grid cells are copied here; only that value is
    /// kept, next to nGridWidth and nGridHeight.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnGetMotionGridEvent
    {
        public int nDeviceID; public int nControlID; public int nGridWidth; public int nGridHeight; public int pGridArray;
        public _DXnsSdkDeviceEvents_OnGetMotionGridEvent(int nDeviceID, int nControlID, int nGridWidth, int nGridHeight, int pGridArray) { this.nDeviceID = nDeviceID; this.nControlID = nControlID; this.nGridWidth = nGridWidth; this.nGridHeight = nGridHeight; this.pGridArray = pGridArray; }
    }

    /// <summary>
    /// bModeEnable is an int flag, not a bool. m_szServerAddress keeps its member-style prefix as a
    /// public field name.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnGetNtpInformationEvent
    {
        public int nDeviceID; public int nErrorCode; public int nMode; public int bModeEnable; public string m_szServerAddress;
        public _DXnsSdkDeviceEvents_OnGetNtpInformationEvent(int nDeviceID, int nErrorCode, int nMode, int bModeEnable, string m_szServerAddress) { this.nDeviceID = nDeviceID; this.nErrorCode = nErrorCode; this.nMode = nMode; this.bModeEnable = bModeEnable; this.m_szServerAddress = m_szServerAddress; }
    }

    /// <summary>
    /// Eight limits follow the error code, each a plain int. For example, nMinPassword and
    /// nMaxPassword are stored without checking that the minimum does not exceed the maximum.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnGetPermissionCapacityEvent
    {
        public int nDeviceID; public int nErrorCode; public int nMaxGroup; public int nMaxUser; public int nMaxUserPerGroup; public int nMaxUserName; public int nMaxGroupName; public int nMaxUserID; public int nMaxPassword; public int nMinPassword;
        public _DXnsSdkDeviceEvents_OnGetPermissionCapacityEvent(int nDeviceID, int nErrorCode, int nMaxGroup, int nMaxUser, int nMaxUserPerGroup, int nMaxUserName, int nMaxGroupName, int nMaxUserID, int nMaxPassword, int nMinPassword) { this.nDeviceID = nDeviceID; this.nErrorCode = nErrorCode; this.nMaxGroup = nMaxGroup; this.nMaxUser = nMaxUser; this.nMaxUserPerGroup = nMaxUserPerGroup; this.nMaxUserName = nMaxUserName; this.nMaxGroupName = nMaxGroupName; this.nMaxUserID = nMaxUserID; this.nMaxPassword = nMaxPassword; this.nMinPassword = nMinPassword; }
    }

    /// <summary>
    /// xmlData is held as a raw string; nothing here parses or validates it as XML.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnGetPermissionEvent
    {
        public int nDeviceID; public int nErrorCode; public string xmlData;
        public _DXnsSdkDeviceEvents_OnGetPermissionEvent(int nDeviceID, int nErrorCode, string xmlData) { this.nDeviceID = nDeviceID; this.nErrorCode = nErrorCode; this.xmlData = xmlData; }
    }

    /// <summary>
    /// hPresetListList is an int passed through as is; the list it refers to is neither read nor
    /// released here.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnGetPresetListEvent
    {
        public int nDeviceID; public int nControlID; public int hPresetListList;
        public _DXnsSdkDeviceEvents_OnGetPresetListEvent(int nDeviceID, int nControlID, int hPresetListList) { this.nDeviceID = nDeviceID; this.nControlID = nControlID; this.hPresetListList = hPresetListList; }
    }

    /// <summary>
    /// nPan, nTilt and nZoom are ints and are not range-checked. The normalized class below carries
    /// the same axes as floats.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnGetPtzPosEvent
    {
        public int nDeviceID; public int nControlID; public int nErrorCode; public int nPan; public int nTilt; public int nZoom;
        public _DXnsSdkDeviceEvents_OnGetPtzPosEvent(int nDeviceID, int nControlID, int nErrorCode, int nPan, int nTilt, int nZoom) { this.nDeviceID = nDeviceID; this.nControlID = nControlID; this.nErrorCode = nErrorCode; this.nPan = nPan; this.nTilt = nTilt; this.nZoom = nZoom; }
    }

    /// <summary>
    /// fPan, fTilt and fZoom are float, so fractional positions survive; the ids and nErrorCode
    /// stay int.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnGetPtzPosNormalizeEvent
    {
        public int nDeviceID; public int nControlID; public int nErrorCode; public float fPan; public float fTilt; public float fZoom;
        public _DXnsSdkDeviceEvents_OnGetPtzPosNormalizeEvent(int nDeviceID, int nControlID, int nErrorCode, float fPan, float fTilt, float fZoom) { this.nDeviceID = nDeviceID; this.nControlID = nControlID; this.nErrorCode = nErrorCode; this.fPan = fPan; this.fTilt = fTilt; this.fZoom = fZoom; }
    }

    /// <summary>
    /// Same as the position class with nSpeed appended last, so the constructor order ends in
    /// nZoom, nSpeed.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnGetPtzPosSpeedEvent
    {
        public int nDeviceID; public int nControlID; public int nErrorCode; public int nPan; public int nTilt; public int nZoom; public int nSpeed;
        public _DXnsSdkDeviceEvents_OnGetPtzPosSpeedEvent(int nDeviceID, int nControlID, int nErrorCode, int nPan, int nTilt, int nZoom, int nSpeed) { this.nDeviceID = nDeviceID; this.nControlID = nControlID; this.nErrorCode = nErrorCode; this.nPan = nPan; this.nTilt = nTilt; this.nZoom = nZoom; this.nSpeed = nSpeed; }
    }

    /// <summary>
    /// nCount is stored as given, including zero or negative values.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnGetResolutionCountEvent
    {
        public int nDeviceID; public int nCount;
        public _DXnsSdkDeviceEvents_OnGetResolutionCountEvent(int nDeviceID, int nCount) { this.nDeviceID = nDeviceID; this.nCount = nCount; }
    }

    /// <summary>
    /// Same two-int layout as the end-recording-time class; only the type tells start from end.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnGetStartRecordingTimeEvent
    {
        public int nDeviceID; public int tRecUTC;
        public _DXnsSdkDeviceEvents_OnGetStartRecordingTimeEvent(int nDeviceID, int tRecUTC) { this.nDeviceID = nDeviceID; this.tRecUTC = tRecUTC; }
    }

    /// <summary>
    /// Despite the n prefix, the four readings are float, so fractional values survive. Only
    /// nDeviceID is an int.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnGetTemperatureEvent
    {
        public int nDeviceID; public float nCenter; public float nMinimum; public float nMaximum; public float nAverage;
        public _DXnsSdkDeviceEvents_OnGetTemperatureEvent(int nDeviceID, float nCenter, float nMinimum, float nMaximum, float nAverage) { this.nDeviceID = nDeviceID; this.nCenter = nCenter; this.nMinimum = nMinimum; this.nMaximum = nMaximum; this.nAverage = nAverage; }
    }

    /// <summary>
    /// After nMinimum and nMaximum come four groups of three ints (bCnt/nCnt, bMin/nMin, bMax/nMax,
    /// bAvg/nAvg), each an enable flag, a condition and a temperature. All are int, unlike the
    /// float readings of the temperature class.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnGetThermalAlarmEvent
    {
        public int nDeviceID; public int nMinimum; public int nMaximum; public int bCntEnable; public int nCntCondition; public int nCntTemperature; public int bMinEnable; public int nMinCondition; public int nMinTemperature; public int bMaxEnable; public int nMaxCondition; public int nMaxTemperature; public int bAvgEnable; public int nAvgCondition; public int nAvgTemperature;
        public _DXnsSdkDeviceEvents_OnGetThermalAlarmEvent(int nDeviceID, int nMinimum, int nMaximum, int bCntEnable, int nCntCondition, int nCntTemperature, int bMinEnable, int nMinCondition, int nMinTemperature, int bMaxEnable, int nMaxCondition, int nMaxTemperature, int bAvgEnable, int nAvgCondition, int nAvgTemperature) { this.nDeviceID = nDeviceID; this.nMinimum = nMinimum; this.nMaximum = nMaximum; this.bCntEnable = bCntEnable; this.nCntCondition = nCntCondition; this.nCntTemperature = nCntTemperature; this.bMinEnable = bMinEnable; this.nMinCondition = nMinCondition; this.nMinTemperature = nMinTemperature; this.bMaxEnable = bMaxEnable; this.nMaxCondition = nMaxCondition; this.nMaxTemperature = nMaxTemperature; this.bAvgEnable = bAvgEnable; this.nAvgCondition = nAvgCondition; this.nAvgTemperature = nAvgTemperature; }
    }

    /// <summary>
    /// nHDDNumber is copied as given, with no check against any disk count.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnHDDFailedEvent
    {
        public int nDeviceID; public int nHDDNumber;
        public _DXnsSdkDeviceEvents_OnHDDFailedEvent(int nDeviceID, int nHDDNumber) { this.nDeviceID = nDeviceID; this.nHDDNumber = nHDDNumber; }
    }

    /// <summary>
    /// Same layout as the HDD-failed class; only the type distinguishes the two reports.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnHDDFulledEvent
    {
        public int nDeviceID; public int nHDDNumber;
        public _DXnsSdkDeviceEvents_OnHDDFulledEvent(int nDeviceID, int nHDDNumber) { this.nDeviceID = nDeviceID; this.nHDDNumber = nHDDNumber; }
    }

    /// <summary>
    /// Order is device id, time, HDD number, status; tEventUTC comes before the disk number here.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnHDDHighTemperatureEvent
    {
        public int nDeviceID; public int tEventUTC; public int nHDDNumber; public int nStatus;
        public _DXnsSdkDeviceEvents_OnHDDHighTemperatureEvent(int nDeviceID, int tEventUTC, int nHDDNumber, int nStatus) { this.nDeviceID = nDeviceID; this.tEventUTC = tEventUTC; this.nHDDNumber = nHDDNumber; this.nStatus = nStatus; }
    }

    /// <summary>
    /// Holds only the device id; the new disk count is not among its fields.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnHDDNumChangedEvent
    {
        public int nDeviceID;
        public _DXnsSdkDeviceEvents_OnHDDNumChangedEvent(int nDeviceID) { this.nDeviceID = nDeviceID; }
    }

    /// <summary>
    /// Same three-int layout as the export progress class: device id, error code, progress.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnImportConfigProgressEvent
    {
        public int nDeviceID; public int nErrorCode; public int nProgress;
        public _DXnsSdkDeviceEvents_OnImportConfigProgressEvent(int nDeviceID, int nErrorCode, int nProgress) { this.nDeviceID = nDeviceID; this.nErrorCode = nErrorCode; this.nProgress = nProgress; }
    }

    /// <summary>
    /// nIvType stays a raw int; nothing here maps it to a kind of event.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnIvOccurEventEvent
    {
        public int nDeviceID; public int nControlID; public int tEventUTC; public int nIvType;
        public _DXnsSdkDeviceEvents_OnIvOccurEventEvent(int nDeviceID, int nControlID, int tEventUTC, int nIvType) { this.nDeviceID = nDeviceID; this.nControlID = nControlID; this.tEventUTC = tEventUTC; this.nIvType = nIvType; }
    }

    /// <summary>
    /// Three ints: device, control and an int time, with no further detail.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnMotionEventEvent
    {
        public int nDeviceID; public int nControlID; public int tEventUTC;
        public _DXnsSdkDeviceEvents_OnMotionEventEvent(int nDeviceID, int nControlID, int tEventUTC) { this.nDeviceID = nDeviceID; this.nControlID = nControlID; this.tEventUTC = tEventUTC; }
    }

    /// <summary>
    /// hTimeline is an int passed through as is; this layout matches the day-search class.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnMotionSearchEvent
    {
        public int nDeviceID; public int nControlID; public int hTimeline;
        public _DXnsSdkDeviceEvents_OnMotionSearchEvent(int nDeviceID, int nControlID, int hTimeline) { this.nDeviceID = nDeviceID; this.nControlID = nControlID; this.hTimeline = hTimeline; }
    }

    /// <summary>
    /// hMediaData is an int and nFrameSize a separate int; no frame bytes are copied or read here,
    /// only the numbers passed in.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnNewMediaEvent
    {
        public int nDeviceID; public int nControlID; public int nMediaType; public int hMediaData; public int nInputType; public int nFrameType; public int nFrameTime; public int nFrameSize; public int nTimestamp;
        public _DXnsSdkDeviceEvents_OnNewMediaEvent(int nDeviceID, int nControlID, int nMediaType, int hMediaData, int nInputType, int nFrameType, int nFrameTime, int nFrameSize, int nTimestamp) { this.nDeviceID = nDeviceID; this.nControlID = nControlID; this.nMediaType = nMediaType; this.hMediaData = hMediaData; this.nInputType = nInputType; this.nFrameType = nFrameType; this.nFrameTime = nFrameTime; this.nFrameSize = nFrameSize; this.nTimestamp = nTimestamp; }
    }

    /// <summary>
    /// Two ints only; tEventUTC is not converted.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnNtpServerConnFailedEvent
    {
        public int nDeviceID; public int tEventUTC;
        public _DXnsSdkDeviceEvents_OnNtpServerConnFailedEvent(int nDeviceID, int tEventUTC) { this.nDeviceID = nDeviceID; this.tEventUTC = tEventUTC; }
    }

    /// <summary>
    /// Carries the account id szID, but no password value.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnPasswordChangedEvent
    {
        public int nDeviceID; public string szID;
        public _DXnsSdkDeviceEvents_OnPasswordChangedEvent(int nDeviceID, string szID) { this.nDeviceID = nDeviceID; this.szID = szID; }
    }

    /// <summary>
    /// Same two-int layout as the shutdown class; only the type separates the two results.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnPowerRestartEvent
    {
        public int nDeviceID; public int nErrorCode;
        public _DXnsSdkDeviceEvents_OnPowerRestartEvent(int nDeviceID, int nErrorCode) { this.nDeviceID = nDeviceID; this.nErrorCode = nErrorCode; }
    }

    /// <summary>
    /// Three ints, like the alarm-out and talk failure classes; nErrorCode is passed through raw.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnPtzControlFailedEvent
    {
        public int nDeviceID; public int nControlID; public int nErrorCode;
        public _DXnsSdkDeviceEvents_OnPtzControlFailedEvent(int nDeviceID, int nControlID, int nErrorCode) { this.nDeviceID = nDeviceID; this.nControlID = nControlID; this.nErrorCode = nErrorCode; }
    }

    /// <summary>
    /// Same layout and order as the CPU class: device id, time, status.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnRAMHighConsumptionEvent
    {
        public int nDeviceID; public int tEventUTC; public int nStatus;
        public _DXnsSdkDeviceEvents_OnRAMHighConsumptionEvent(int nDeviceID, int tEventUTC, int nStatus) { this.nDeviceID = nDeviceID; this.tEventUTC = tEventUTC; this.nStatus = nStatus; }
    }

    /// <summary>
    /// Identified by strMac and network settings rather than a device id. nPayloadSize and
    /// strPayload are stored side by side without checking that the length matches the string.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnReceiveRSAKeyEvent
    {
        public string strMac; public string strIP; public string strSubnet; public string strGateway; public int nPayloadSize; public string strPayload; public string strReserved;
        public _DXnsSdkDeviceEvents_OnReceiveRSAKeyEvent(string strMac, string strIP, string strSubnet, string strGateway, int nPayloadSize, string strPayload, string strReserved) { this.strMac = strMac; this.strIP = strIP; this.strSubnet = strSubnet; this.strGateway = strGateway; this.nPayloadSize = nPayloadSize; this.strPayload = strPayload; this.strReserved = strReserved; }
    }

    /// <summary>
    /// Two ints: device id and an unconverted event time.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnRecordingErrorEventEvent
    {
        public int nDeviceID; public int tEventUTC;
        public _DXnsSdkDeviceEvents_OnRecordingErrorEventEvent(int nDeviceID, int tEventUTC) { this.nDeviceID = nDeviceID; this.tEventUTC = tEventUTC; }
    }

    /// <summary>
    /// Order is device id, time, control id, status, so the timestamp comes before the control id,
    /// unlike the motion and sensor classes.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnRecordingStatusChangedEvent
    {
        public int nDeviceID; public int tEventUTC; public int nControlID; public int nStatus;
        public _DXnsSdkDeviceEvents_OnRecordingStatusChangedEvent(int nDeviceID, int tEventUTC, int nControlID, int nStatus) { this.nDeviceID = nDeviceID; this.tEventUTC = tEventUTC; this.nControlID = nControlID; this.nStatus = nStatus; }
    }

    /// <summary>
    /// pRecvData is an int, not a buffer, so no data bytes are copied; nRecvDataLength is kept
    /// beside it unchecked.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnRecvSerialDataEvent
    {
        public int nDeviceID; public int nCmdID; public int nRecvDataLength; public int pRecvData;
        public _DXnsSdkDeviceEvents_OnRecvSerialDataEvent(int nDeviceID, int nCmdID, int nRecvDataLength, int pRecvData) { this.nDeviceID = nDeviceID; this.nCmdID = nCmdID; this.nRecvDataLength = nRecvDataLength; this.pRecvData = pRecvData; }
    }

    /// <summary>
    /// nRecDay is stored as one int; same layout as the text-calendar class.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnSearchCalendarEvent
    {
        public int nDeviceID; public int nControlID; public int nRecDay;
        public _DXnsSdkDeviceEvents_OnSearchCalendarEvent(int nDeviceID, int nControlID, int nRecDay) { this.nDeviceID = nDeviceID; this.nControlID = nControlID; this.nRecDay = nRecDay; }
    }

    /// <summary>
    /// hTimeline is an int passed through, as in the motion-search class.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnSearchDayEvent
    {
        public int nDeviceID; public int nControlID; public int hTimeline;
        public _DXnsSdkDeviceEvents_OnSearchDayEvent(int nDeviceID, int nControlID, int hTimeline) { this.nDeviceID = nDeviceID; this.nControlID = nControlID; this.hTimeline = hTimeline; }
    }

    /// <summary>
    /// No control id; tStart, tEnd and the track pair are stored without checking that tStart is at
    /// most tEnd.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnSearchOverLapEvent
    {
        public int nDeviceID; public int tStart; public int tEnd; public int nTrackNum; public int nTrackValue;
        public _DXnsSdkDeviceEvents_OnSearchOverLapEvent(int nDeviceID, int tStart, int tEnd, int nTrackNum, int nTrackValue) { this.nDeviceID = nDeviceID; this.tStart = tStart; this.tEnd = tEnd; this.nTrackNum = nTrackNum; this.nTrackValue = nTrackValue; }
    }

    /// <summary>
    /// nChannelBitwise and nEventTime are plain ints; szText is held as given.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnSearchPosListEvent
    {
        public int nDeviceID; public int nChannelBitwise; public int nEventTime; public int nTotalCount; public string szText;
        public _DXnsSdkDeviceEvents_OnSearchPosListEvent(int nDeviceID, int nChannelBitwise, int nEventTime, int nTotalCount, string szText) { this.nDeviceID = nDeviceID; this.nChannelBitwise = nChannelBitwise; this.nEventTime = nEventTime; this.nTotalCount = nTotalCount; this.szText = szText; }
    }

    /// <summary>
    /// Same layout as the calendar class; only the type tells a text search from the other.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnSearchTextCalendarEvent
    {
        public int nDeviceID; public int nControlID; public int nRecDay;
        public _DXnsSdkDeviceEvents_OnSearchTextCalendarEvent(int nDeviceID, int nControlID, int nRecDay) { this.nDeviceID = nDeviceID; this.nControlID = nControlID; this.nRecDay = nRecDay; }
    }

    /// <summary>
    /// szLinkChannel is a string, not an int id. tEventTime and tPlayTime are separate ints, and
    /// reserved comes last.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnSearchTextListEvent
    {
        public int nDeviceID; public int nControlID; public string szLinkChannel; public int tEventTime; public int tPlayTime; public string szText; public int reserved;
        public _DXnsSdkDeviceEvents_OnSearchTextListEvent(int nDeviceID, int nControlID, string szLinkChannel, int tEventTime, int tPlayTime, string szText, int reserved) { this.nDeviceID = nDeviceID; this.nControlID = nControlID; this.szLinkChannel = szLinkChannel; this.tEventTime = tEventTime; this.tPlayTime = tPlayTime; this.szText = szText; this.reserved = reserved; }
    }

    /// <summary>
    /// Order is device id, control id, sensor number, time; the constructor must keep this order.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnSensorEventEvent
    {
        public int nDeviceID; public int nControlID; public int nSensorNumber; public int tEventUTC;
        public _DXnsSdkDeviceEvents_OnSensorEventEvent(int nDeviceID, int nControlID, int nSensorNumber, int tEventUTC) { this.nDeviceID = nDeviceID; this.nControlID = nControlID; this.nSensorNumber = nSensorNumber; this.tEventUTC = tEventUTC; }
    }

    /// <summary>
    /// Two ints reporting the result of setting NTP information, next to the get class's fuller
    /// layout.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnSetNtpInformationEvent
    {
        public int nDeviceID; public int nErrorCode;
        public _DXnsSdkDeviceEvents_OnSetNtpInformationEvent(int nDeviceID, int nErrorCode) { this.nDeviceID = nDeviceID; this.nErrorCode = nErrorCode; }
    }

    /// <summary>
    /// errorUserID and errorGroupName are stored as passed next to nErrorCode; nothing here checks
    /// them.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnSetPermissionEvent
    {
        public int nDeviceID; public int nErrorCode; public string errorUserID; public string errorGroupName;
        public _DXnsSdkDeviceEvents_OnSetPermissionEvent(int nDeviceID, int nErrorCode, string errorUserID, string errorGroupName) { this.nDeviceID = nDeviceID; this.nErrorCode = nErrorCode; this.errorUserID = errorUserID; this.errorGroupName = errorGroupName; }
    }

    /// <summary>
    /// Same layout as the power-restart class.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnShutDownEvent
    {
        public int nDeviceID; public int nErrorCode;
        public _DXnsSdkDeviceEvents_OnShutDownEvent(int nDeviceID, int nErrorCode) { this.nDeviceID = nDeviceID; this.nErrorCode = nErrorCode; }
    }

    /// <summary>
    /// Shares the ten-field layout of the AMD class.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnSystemEventChangedEvent
    {
        public int nDeviceID; public int nControlID; public int nSubEvent; public int tEventUTC; public int nParam1; public int nParam2; public int nParam3; public int nParam4; public string description; public string strParam;
        public _DXnsSdkDeviceEvents_OnSystemEventChangedEvent(int nDeviceID, int nControlID, int nSubEvent, int tEventUTC, int nParam1, int nParam2, int nParam3, int nParam4, string description, string strParam) { this.nDeviceID = nDeviceID; this.nControlID = nControlID; this.nSubEvent = nSubEvent; this.tEventUTC = tEventUTC; this.nParam1 = nParam1; this.nParam2 = nParam2; this.nParam3 = nParam3; this.nParam4 = nParam4; this.description = description; this.strParam = strParam; }
    }

    /// <summary>
    /// Three ints: device, control and a raw error code.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnTalkFailedEvent
    {
        public int nDeviceID; public int nControlID; public int nErrorCode;
        public _DXnsSdkDeviceEvents_OnTalkFailedEvent(int nDeviceID, int nControlID, int nErrorCode) { this.nDeviceID = nDeviceID; this.nControlID = nControlID; this.nErrorCode = nErrorCode; }
    }

    /// <summary>
    /// tEventUTC and tPlayUTC are separate ints, and szValue is held as given.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnTextOccurEvent
    {
        public int nDeviceID; public int nControlID; public int tEventUTC; public int tPlayUTC; public string szValue;
        public _DXnsSdkDeviceEvents_OnTextOccurEvent(int nDeviceID, int nControlID, int tEventUTC, int tPlayUTC, string szValue) { this.nDeviceID = nDeviceID; this.nControlID = nControlID; this.tEventUTC = tEventUTC; this.tPlayUTC = tPlayUTC; this.szValue = szValue; }
    }

    /// <summary>
    /// Shares the ten-field layout of the AMD class, field for field.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnTrackingEventChangedEvent
    {
        public int nDeviceID; public int nControlID; public int nSubEvent; public int tEventUTC; public int nParam1; public int nParam2; public int nParam3; public int nParam4; public string description; public string strParam;
        public _DXnsSdkDeviceEvents_OnTrackingEventChangedEvent(int nDeviceID, int nControlID, int nSubEvent, int tEventUTC, int nParam1, int nParam2, int nParam3, int nParam4, string description, string strParam) { this.nDeviceID = nDeviceID; this.nControlID = nControlID; this.nSubEvent = nSubEvent; this.tEventUTC = tEventUTC; this.nParam1 = nParam1; this.nParam2 = nParam2; this.nParam3 = nParam3; this.nParam4 = nParam4; this.description = description; this.strParam = strParam; }
    }

    /// <summary>
    /// Same three-int layout as the import and export progress classes.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnUploadSoftwareProgressEvent
    {
        public int nDeviceID; public int nErrorCode; public int nProgress;
        public _DXnsSdkDeviceEvents_OnUploadSoftwareProgressEvent(int nDeviceID, int nErrorCode, int nProgress) { this.nDeviceID = nDeviceID; this.nErrorCode = nErrorCode; this.nProgress = nProgress; }
    }

    /// <summary>
    /// AxXnsSdkDevice builds one instance per raise from twelve lambda arguments, a through l, and
    /// gives it to every subscriber. All twelve are int, so the compiler cannot catch a swap such
    /// as nVideoWidth and nVideoHeight.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnVideoFrameInfoReceivedEvent
    {
        public int nDeviceID; public int nControlID; public int nMediaType; public int nFps; public int nKbps; public int nVideoWidth; public int nVideoHeight; public int nCodecType; public int nIFrameCount; public int nPFrameCount; public int nIBandwidth; public int nPBandwidth;
        /// <summary>
        /// Tracing that call: a becomes nDeviceID, f becomes nVideoWidth, g becomes nVideoHeight,
        /// and l becomes nPBandwidth.
        /// </summary>
        public _DXnsSdkDeviceEvents_OnVideoFrameInfoReceivedEvent(int nDeviceID, int nControlID, int nMediaType, int nFps, int nKbps, int nVideoWidth, int nVideoHeight, int nCodecType, int nIFrameCount, int nPFrameCount, int nIBandwidth, int nPBandwidth) { this.nDeviceID = nDeviceID; this.nControlID = nControlID; this.nMediaType = nMediaType; this.nFps = nFps; this.nKbps = nKbps; this.nVideoWidth = nVideoWidth; this.nVideoHeight = nVideoHeight; this.nCodecType = nCodecType; this.nIFrameCount = nIFrameCount; this.nPFrameCount = nPFrameCount; this.nIBandwidth = nIBandwidth; this.nPBandwidth = nPBandwidth; }
    }

    /// <summary>
    /// Same layout as the video-loss event class below; only the type separates the end of the loss
    /// from its start.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnVideoLossEndEvent
    {
        public int nDeviceID; public int nControlID; public int tEventUTC;
        public _DXnsSdkDeviceEvents_OnVideoLossEndEvent(int nDeviceID, int nControlID, int tEventUTC) { this.nDeviceID = nDeviceID; this.nControlID = nControlID; this.tEventUTC = tEventUTC; }
    }

    /// <summary>
    /// Three ints: device, control and an unconverted tEventUTC.
    /// </summary>
    public class _DXnsSdkDeviceEvents_OnVideoLossEventEvent
    {
        public int nDeviceID; public int nControlID; public int tEventUTC;
        public _DXnsSdkDeviceEvents_OnVideoLossEventEvent(int nDeviceID, int nControlID, int tEventUTC) { this.nDeviceID = nDeviceID; this.nControlID = nControlID; this.tEventUTC = tEventUTC; }
    }
}
