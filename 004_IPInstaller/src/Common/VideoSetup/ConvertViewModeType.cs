/*
 * Maps view mode enum values to the strings used for them and back, through two Convert overloads
 * built on fixed switch tables. The two tables are not exact inverses, so a mode converted to a
 * string and read back can come out different; code that round-trips a mode has to allow for that.
 */
using System;

namespace IP_Installer.Common.VideoSetup
{
    /// <summary>
    /// 캐스팅 속성 값 변경 설정 클래스
    /// </summary>
    public static class ConvertViewModeType
    {
        /// <summary>
        /// 캐스팅 속성 값 변경 설정 함수
        /// </summary>
        /// <param name="viewModeType">속성값</param>
        /// <returns>캐스팅 값</returns>
        public static string Convert(CommonEnum.ViewModeType viewModeType)
        {
            // Every declared enum member has its own case, so the default branch only sees
            // integers cast to ViewModeType outside the declared members.
            switch (viewModeType)
            {
                case CommonEnum.ViewModeType.Overview:
                    return "Overview";
                case CommonEnum.ViewModeType.Panorama:
                    return "Panorama";
                case CommonEnum.ViewModeType.DoublePanorama:
                    return "DoublePanorama";
                case CommonEnum.ViewModeType.Panorama360:
                    return "360Panorama";
                case CommonEnum.ViewModeType.SinglePanorama:
                    // SinglePanorama shares the string of Panorama360, so converting that string
                    // back yields Panorama360, not SinglePanorama.
                    return "360Panorama";
                case CommonEnum.ViewModeType.QuadView:
                    return "QuadView";
                case CommonEnum.ViewModeType.QuadView1:
                    return "QuadView.1";
                case CommonEnum.ViewModeType.QuadView2:
                    return "QuadView.2";
                case CommonEnum.ViewModeType.QuadView3:
                    return "QuadView.3";
                case CommonEnum.ViewModeType.QuadView4:
                    return "QuadView.4";
                default:
                    // For an out-of-range value such as (ViewModeType)42, ToString gives the
                    // digits "42".
                    return viewModeType.ToString();
            }
        }

        /// <summary>
        /// 캐스팅 값 변경 설정 함수
        /// </summary>
        /// <param name="viewModeType">캐스팅 값</param>
        /// <returns>속성값</returns>
        public static CommonEnum.ViewModeType Convert(string viewModeType)
        {
            // Matching is exact and case-sensitive, so "overview" or a string with surrounding
            // spaces falls to the default.
            switch (viewModeType)
            {
                case "Overview":
                    return CommonEnum.ViewModeType.Overview;
                case "Panorama":
                    return CommonEnum.ViewModeType.Panorama;
                case "DoublePanorama":
                    return CommonEnum.ViewModeType.DoublePanorama;
                case "360Panorama":
                    return CommonEnum.ViewModeType.Panorama360;
                // This string is accepted as input but never produced by the enum-to-string
                // overload above.
                case "SinglePanorama":
                    return CommonEnum.ViewModeType.Panorama360;
                case "QuadView":
                    return CommonEnum.ViewModeType.QuadView;
                case "QuadView.1":
                    return CommonEnum.ViewModeType.QuadView1;
                case "QuadView.2":
                    return CommonEnum.ViewModeType.QuadView2;
                case "QuadView.3":
                    return CommonEnum.ViewModeType.QuadView3;
                case "QuadView.4":
                    return CommonEnum.ViewModeType.QuadView4;
                default:
                    // Any unmatched string, including null and empty, is read as Overview instead
                    // of raising an error.
                    return CommonEnum.ViewModeType.Overview;
            }
        }
    }
}
