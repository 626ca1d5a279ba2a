/*
 * Callback carrying a text value and an integer index.
 */
namespace IP_Installer.Common
{
    public delegate void DelegateCallback2StringAndInt(string param, int index);
}
