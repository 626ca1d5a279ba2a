/*
 * Callback signature with two string arguments and no return value.
 */
namespace IP_Installer.Common
{
    public delegate void DelegateCallback2StringAndString(string param1, string param2);
}
