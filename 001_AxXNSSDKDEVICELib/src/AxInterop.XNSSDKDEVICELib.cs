/*
 * Declares 77 public void delegate types, each named with the _DXnsSdkDeviceEvents_ prefix and
 * each taking an object sender and an argument object. The argument's type name is the delegate's
 * name with its trailing "Handler" removed. The types hold no state and run no code; they only fix
 * the signature that a method must match to be attached to an event declared with one of them. The
 * declarations follow ordinal name order and are separated by #line hidden directives, which tell
 * the debugger to step over the lines that follow.
 */
namespace AxXNSSDKDEVICELib {
    
    
    /// <summary>
    /// To find the argument type, drop the trailing "Handler": this delegate takes
    /// _DXnsSdkDeviceEvents_OnAMDEventChangedEvent. A subscriber must return void and take (object,
    /// that type). The sender is typed only as object, so a handler that needs the raising instance
    /// has to cast it. The #line hidden that follows stays in effect to the end of the file,
    /// because no #line default or numbered #line comes after it.
    /// </summary>
    public delegate void _DXnsSdkDeviceEvents_OnAMDEventChangedEventHandler(object sender, _DXnsSdkDeviceEvents_OnAMDEventChangedEvent e);

#line hidden

    /// <summary>
    /// Names run in ordinal (character code) order, not dictionary order. Uppercase sorts before
    /// lowercase, so OnAMDEventChanged precedes OnAlarmOutControlFailed: 'M' (77) is less than 'l'
    /// (108). Likewise OnCPUHighConsumption precedes OnCallbackEvent.
    /// </summary>
    public delegate void _DXnsSdkDeviceEvents_OnAlarmOutControlFailedEventHandler(object sender, _DXnsSdkDeviceEvents_OnAlarmOutControlFailedEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnAreaZoomMovingEventHandler(object sender, _DXnsSdkDeviceEvents_OnAreaZoomMovingEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnAudioDetectionEventChangedEventHandler(object sender, _DXnsSdkDeviceEvents_OnAudioDetectionEventChangedEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnBackupProgressEventHandler(object sender, _DXnsSdkDeviceEvents_OnBackupProgressEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnCPUHighConsumptionEventHandler(object sender, _DXnsSdkDeviceEvents_OnCPUHighConsumptionEvent e);

#line hidden

    /// <summary>
    /// When an event name already ends in Event, the suffix doubles. OnCallbackEvent gives the
    /// handler _DXnsSdkDeviceEvents_OnCallbackEventEventHandler and the argument type
    /// _DXnsSdkDeviceEvents_OnCallbackEventEvent. The same rule produces the IvOccurEvent,
    /// MotionEvent, RecordingErrorEvent, SensorEvent and VideoLossEvent names further down.
    /// </summary>
    public delegate void _DXnsSdkDeviceEvents_OnCallbackEventEventHandler(object sender, _DXnsSdkDeviceEvents_OnCallbackEventEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnChangeDeviceAdminPasswordEventHandler(object sender, _DXnsSdkDeviceEvents_OnChangeDeviceAdminPasswordEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnConnectFailedEventHandler(object sender, _DXnsSdkDeviceEvents_OnConnectFailedEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnControlCapabilityChangedEventHandler(object sender, _DXnsSdkDeviceEvents_OnControlCapabilityChangedEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnControlLocalNameChangedEventHandler(object sender, _DXnsSdkDeviceEvents_OnControlLocalNameChangedEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnControlRemoteNameChangedEventHandler(object sender, _DXnsSdkDeviceEvents_OnControlRemoteNameChangedEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnControlStatusChangedEventHandler(object sender, _DXnsSdkDeviceEvents_OnControlStatusChangedEvent e);

#line hidden

    /// <summary>
    /// OnDeviceDetected, OnDeviceDetected2 and OnDeviceDetected3 are three separate delegate types,
    /// each with its own argument type. A method written for one cannot be attached to another
    /// unless its second parameter accepts that other argument type. C# never converts an instance
    /// of one delegate type into a different delegate type, even when the signatures look alike.
    /// The numbered names sort ahead of the plain one because '2' and '3' sort before 'E'.
    /// </summary>
    public delegate void _DXnsSdkDeviceEvents_OnDeviceDetected2EventHandler(object sender, _DXnsSdkDeviceEvents_OnDeviceDetected2Event e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnDeviceDetected3EventHandler(object sender, _DXnsSdkDeviceEvents_OnDeviceDetected3Event e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnDeviceDetectedEventHandler(object sender, _DXnsSdkDeviceEvents_OnDeviceDetectedEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnDeviceInstalledEventHandler(object sender, _DXnsSdkDeviceEvents_OnDeviceInstalledEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnDeviceLogBackupEventHandler(object sender, _DXnsSdkDeviceEvents_OnDeviceLogBackupEvent e);

#line hidden

    /// <summary>
    /// Invoking a void multicast delegate runs every attached method in the order they were
    /// attached. If one of them throws, the methods after it do not run, and the exception
    /// propagates to whoever invoked the delegate.
    /// </summary>
    public delegate void _DXnsSdkDeviceEvents_OnDeviceStatusChangedEventHandler(object sender, _DXnsSdkDeviceEvents_OnDeviceStatusChangedEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnEndDeviceLogBackupEventHandler(object sender, _DXnsSdkDeviceEvents_OnEndDeviceLogBackupEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnEndSearchPosEventHandler(object sender, _DXnsSdkDeviceEvents_OnEndSearchPosEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnEndSearchTextEventHandler(object sender, _DXnsSdkDeviceEvents_OnEndSearchTextEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnExportConfigProgressEventHandler(object sender, _DXnsSdkDeviceEvents_OnExportConfigProgressEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnFaceDetectionEventChangedEventHandler(object sender, _DXnsSdkDeviceEvents_OnFaceDetectionEventChangedEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnFanBrokenEventHandler(object sender, _DXnsSdkDeviceEvents_OnFanBrokenEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnFanStatusChangedEventHandler(object sender, _DXnsSdkDeviceEvents_OnFanStatusChangedEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnGetBandwidthEventHandler(object sender, _DXnsSdkDeviceEvents_OnGetBandwidthEvent e);

#line hidden

    /// <summary>
    /// OnGetEndRecordingTime and OnGetStartRecordingTime have separate argument types and sit apart
    /// in the list, because ordinal order places Get-names by the letter after "Get" ('E' here, 'S'
    /// further down).
    /// </summary>
    public delegate void _DXnsSdkDeviceEvents_OnGetEndRecordingTimeEventHandler(object sender, _DXnsSdkDeviceEvents_OnGetEndRecordingTimeEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnGetHPtzListEventHandler(object sender, _DXnsSdkDeviceEvents_OnGetHPtzListEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnGetMotionGridEventHandler(object sender, _DXnsSdkDeviceEvents_OnGetMotionGridEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnGetNtpInformationEventHandler(object sender, _DXnsSdkDeviceEvents_OnGetNtpInformationEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnGetPermissionCapacityEventHandler(object sender, _DXnsSdkDeviceEvents_OnGetPermissionCapacityEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnGetPermissionEventHandler(object sender, _DXnsSdkDeviceEvents_OnGetPermissionEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnGetPresetListEventHandler(object sender, _DXnsSdkDeviceEvents_OnGetPresetListEvent e);

#line hidden

    /// <summary>
    /// OnGetPtzPos, OnGetPtzPosNormalize and OnGetPtzPosSpeed each take their own argument type, so
    /// the shared prefix does not make their handlers interchangeable. The plain name sorts first
    /// because 'E' precedes 'N' and 'S'.
    /// </summary>
    public delegate void _DXnsSdkDeviceEvents_OnGetPtzPosEventHandler(object sender, _DXnsSdkDeviceEvents_OnGetPtzPosEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnGetPtzPosNormalizeEventHandler(object sender, _DXnsSdkDeviceEvents_OnGetPtzPosNormalizeEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnGetPtzPosSpeedEventHandler(object sender, _DXnsSdkDeviceEvents_OnGetPtzPosSpeedEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnGetResolutionCountEventHandler(object sender, _DXnsSdkDeviceEvents_OnGetResolutionCountEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnGetStartRecordingTimeEventHandler(object sender, _DXnsSdkDeviceEvents_OnGetStartRecordingTimeEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnGetTemperatureEventHandler(object sender, _DXnsSdkDeviceEvents_OnGetTemperatureEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnGetThermalAlarmEventHandler(object sender, _DXnsSdkDeviceEvents_OnGetThermalAlarmEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnHDDFailedEventHandler(object sender, _DXnsSdkDeviceEvents_OnHDDFailedEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnHDDFulledEventHandler(object sender, _DXnsSdkDeviceEvents_OnHDDFulledEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnHDDHighTemperatureEventHandler(object sender, _DXnsSdkDeviceEvents_OnHDDHighTemperatureEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnHDDNumChangedEventHandler(object sender, _DXnsSdkDeviceEvents_OnHDDNumChangedEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnImportConfigProgressEventHandler(object sender, _DXnsSdkDeviceEvents_OnImportConfigProgressEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnIvOccurEventEventHandler(object sender, _DXnsSdkDeviceEvents_OnIvOccurEventEvent e);

#line hidden

    /// <summary>
    /// Like any delegate type, a field or event of this type starts as null until something
    /// subscribes. Removing the last handler with -= returns it to null, so invoking it without a
    /// null check (or ?.Invoke) would throw NullReferenceException.
    /// </summary>
    public delegate void _DXnsSdkDeviceEvents_OnMotionEventEventHandler(object sender, _DXnsSdkDeviceEvents_OnMotionEventEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnMotionSearchEventHandler(object sender, _DXnsSdkDeviceEvents_OnMotionSearchEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnNewMediaEventHandler(object sender, _DXnsSdkDeviceEvents_OnNewMediaEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnNtpServerConnFailedEventHandler(object sender, _DXnsSdkDeviceEvents_OnNtpServerConnFailedEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnPasswordChangedEventHandler(object sender, _DXnsSdkDeviceEvents_OnPasswordChangedEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnPowerRestartEventHandler(object sender, _DXnsSdkDeviceEvents_OnPowerRestartEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnPtzControlFailedEventHandler(object sender, _DXnsSdkDeviceEvents_OnPtzControlFailedEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnRAMHighConsumptionEventHandler(object sender, _DXnsSdkDeviceEvents_OnRAMHighConsumptionEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnReceiveRSAKeyEventHandler(object sender, _DXnsSdkDeviceEvents_OnReceiveRSAKeyEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnRecordingErrorEventEventHandler(object sender, _DXnsSdkDeviceEvents_OnRecordingErrorEventEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnRecordingStatusChangedEventHandler(object sender, _DXnsSdkDeviceEvents_OnRecordingStatusChangedEvent e);

#line hidden

    /// <summary>
    /// OnRecvSerialData follows OnRecordingStatusChanged because the two names first differ at 'o'
    /// versus 'v'.
    /// </summary>
    public delegate void _DXnsSdkDeviceEvents_OnRecvSerialDataEventHandler(object sender, _DXnsSdkDeviceEvents_OnRecvSerialDataEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnSearchCalendarEventHandler(object sender, _DXnsSdkDeviceEvents_OnSearchCalendarEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnSearchDayEventHandler(object sender, _DXnsSdkDeviceEvents_OnSearchDayEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnSearchOverLapEventHandler(object sender, _DXnsSdkDeviceEvents_OnSearchOverLapEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnSearchPosListEventHandler(object sender, _DXnsSdkDeviceEvents_OnSearchPosListEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnSearchTextCalendarEventHandler(object sender, _DXnsSdkDeviceEvents_OnSearchTextCalendarEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnSearchTextListEventHandler(object sender, _DXnsSdkDeviceEvents_OnSearchTextListEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnSensorEventEventHandler(object sender, _DXnsSdkDeviceEvents_OnSensorEventEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnSetNtpInformationEventHandler(object sender, _DXnsSdkDeviceEvents_OnSetNtpInformationEvent e);

#line hidden

    /// <summary>
    /// Attaching the same method twice with += makes it run twice per invocation. Each -= removes
    /// only the last matching occurrence, so it must be called once per earlier +=.
    /// </summary>
    public delegate void _DXnsSdkDeviceEvents_OnSetPermissionEventHandler(object sender, _DXnsSdkDeviceEvents_OnSetPermissionEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnShutDownEventHandler(object sender, _DXnsSdkDeviceEvents_OnShutDownEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnSystemEventChangedEventHandler(object sender, _DXnsSdkDeviceEvents_OnSystemEventChangedEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnTalkFailedEventHandler(object sender, _DXnsSdkDeviceEvents_OnTalkFailedEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnTextOccurEventHandler(object sender, _DXnsSdkDeviceEvents_OnTextOccurEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnTrackingEventChangedEventHandler(object sender, _DXnsSdkDeviceEvents_OnTrackingEventChangedEvent e);

#line hidden

    public delegate void _DXnsSdkDeviceEvents_OnUploadSoftwareProgressEventHandler(object sender, _DXnsSdkDeviceEvents_OnUploadSoftwareProgressEvent e);

#line hidden

    /// <summary>
    /// Handlers for this type receive _DXnsSdkDeviceEvents_OnVideoFrameInfoReceivedEvent. As with
    /// every delegate here, all handlers run on whatever thread invokes the delegate, since
    /// delegate invocation itself adds no thread switch.
    /// </summary>
    public delegate void _DXnsSdkDeviceEvents_OnVideoFrameInfoReceivedEventHandler(object sender, _DXnsSdkDeviceEvents_OnVideoFrameInfoReceivedEvent e);

#line hidden

    /// <summary>
    /// OnVideoLossEnd precedes OnVideoLossEvent because the names first differ at 'n' versus 'v'.
    /// </summary>
    public delegate void _DXnsSdkDeviceEvents_OnVideoLossEndEventHandler(object sender, _DXnsSdkDeviceEvents_OnVideoLossEndEvent e);

#line hidden

    /// <summary>
    /// This is the last declaration in the namespace. The #line hidden after it covers only the
    /// closing brace.
    /// </summary>
    public delegate void _DXnsSdkDeviceEvents_OnVideoLossEventEventHandler(object sender, _DXnsSdkDeviceEvents_OnVideoLossEventEvent e);

#line hidden
}
