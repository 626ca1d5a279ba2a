// ReSharper disable InconsistentNaming

namespace IP_Installer.CommonEnum
{
    /// <summary>
    /// Event kinds numbered from zero in declared order, VideoAnalysis first and MetaImageTransfer
    /// last at sixteen, so reordering changes every later value.
    /// </summary>
    public enum EventType
    {
        VideoAnalysis,
        VideoAnalysis2,
        FaceDetection,
        Tampering,
        AudioDetection,
        VideoLoss,
        AutoTracking,
        Timer,
        AlarmInput,
        NetworkDisconnect,
        Defocus,
        ObjectDetection,
        PeopleCounting,
        QueueManage,
        Heatmap,
        Sourceoptions,
        MetaImageTransfer
    }
}
