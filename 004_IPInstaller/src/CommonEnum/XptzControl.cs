/*
 * Motion, zoom, focus and iris commands as contiguous values 0x01 through 0x10, so each command
 * maps to one fixed small number.
 */
namespace IP_Installer.CommonEnum
{
    public enum XptzControl
    {
        XptzUP = 0x01,
        XptzDown = 0x02,
        XptzLeft = 0x03,
        XptzRight = 0x04,
        XptzUpleft = 0x05,
        XptzUpright = 0x06,
        XptzDownleft = 0x07,
        XptzDownright = 0x08,
        XptzZoomin = 0x09,
        XptzZoomout = 0x0a,
        XptzStop = 0x0b,
        XptzFocusNear = 0x0c,
        XptzFocusFar = 0x0d,
        XptzFocusStop = 0x0e,
        XptzIrisOpen = 0x0f,
        XptzIrisClose = 0x10,
    }
}
