/*
 * Callback signature receiving a single text value and returning nothing.
 */
namespace IP_Installer.Common
{
    public delegate void DelegateCallbackString(string param);
}
