/*
 * Callback signature with no arguments and no return value.
 */
namespace IP_Installer.Common
{
    public delegate void DelegateCallbackNoArguments();
}
