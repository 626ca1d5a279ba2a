/*
 * None is 0, so an unset DialogBoxResult reads as None.
 */
namespace IP_Installer.UI.Control
{
    enum DialogBoxResult
    {
        None = 0,
        Button1 = 1,
        Button2 = 2,
        Button3 = 3
    }
}
