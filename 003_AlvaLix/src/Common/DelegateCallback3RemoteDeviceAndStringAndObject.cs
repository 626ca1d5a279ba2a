namespace AlvaLix.Common
{
    /// <summary>
    /// Reply callback of every device request: the device asked, a result text and the reply data.
    /// </summary>
    public delegate void DelegateCallback3RemoteDeviceAndStringAndObject(FensafenDevice device, string result, object data);
}
