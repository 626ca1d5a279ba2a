/*
 * Lists the view modes; declaration order fixes the implicit values, from Overview as 0 through
 * QuadView4 as 9.
 */
namespace IP_Installer.CommonEnum
{
    public enum ViewModeType
    {
        Overview,
        Panorama,
        DoublePanorama,
        Panorama360,
        QuadView,

        SinglePanorama,
        QuadView1,
        QuadView2,
        QuadView3,
        QuadView4
    }
}
