namespace IP_Installer.CommonEnum
{
    /// <summary>
    /// The detection types a camera reports for its motion detection (the names appear in its
    /// DetectionType text): motion detection alone, or motion detection with video analytics.
    /// </summary>
    public enum DetectionType
    {
        MotionDetection,
        MDAndIV,
    }
}
