/*
 * Holds a flip flag, a mirror flag and a rotation string; both flags start as null, so a value
 * that was never set can be told apart from false.
 */
using System;

namespace IP_Installer.Common
{
    public class FlipInfo
    {
        private Boolean? flipEnable = null;

        private Boolean? mirrorEnable = null;

        private String rotate;

        public Boolean? FlipEnable
        {
            get => flipEnable;
            set => flipEnable = value;
        }

        public Boolean? MirrorEnable
        {
            get => mirrorEnable;
            set => mirrorEnable = value;
        }

        public String Rotate
        {
            get => rotate;
            set => rotate = value;
        }
    }
}
