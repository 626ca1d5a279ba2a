/*
 * Members are unnumbered, so PLAYING is 0 and is the default, not NONE.
 */
namespace IP_Installer.UI.Main_ContextMenu_Function.Live_Video_View
{
    enum VideoState
    {
        PLAYING,
        PAUSE,
        STOP,
        NONE,
        OPENING
    }
}
