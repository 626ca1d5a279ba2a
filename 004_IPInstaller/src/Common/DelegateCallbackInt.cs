/*
 * Callback signature carrying a single integer and returning nothing.
 */
namespace IP_Installer.Common
{
    public delegate void DelegateCallbackInt(int e);
}
