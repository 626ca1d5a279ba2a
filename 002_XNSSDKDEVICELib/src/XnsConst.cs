namespace XNSSDKDEVICELib
{
  /// <summary>
  /// The SDK's boolean values for its int flag arguments.
  /// </summary>
  public static class XnsConst
  {
    public const int XnsFalse = 0;
    public const int XnsTrue = 1;
  }

  /// <summary>
  /// PTZ capability types asked with GetControlCapability (live video is 37, see CommonEnum.XnsMedia).
  /// </summary>
  public enum XPTZCapType
  {
    XAbsoluteEx = 0x30
  }
}
