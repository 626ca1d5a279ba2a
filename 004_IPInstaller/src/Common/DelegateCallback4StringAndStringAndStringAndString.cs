/*
 * Callback signature with four string arguments and no return value.
 */
namespace IP_Installer.Common
{
    public delegate void DelegateCallback4StringAndStringAndStringAndString(string strParam1, string strParam2, string strParam3, string strParam4);
}
