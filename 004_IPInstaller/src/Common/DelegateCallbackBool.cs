/*
 * Callback signature carrying a single enable flag, with no return value.
 */
namespace IP_Installer.Common
{
    public delegate void DelegateCallbackBool(bool bEnable);
}
