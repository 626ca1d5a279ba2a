/*
 * Describes user account settings. NumRange limits cover the user index, id and password, and a
 * flag tells whether the password is encrypted. There is one access flag per feature, such as PTZ,
 * audio, playback and admin rights. All three ranges are created with the object, so they are not
 * null until reassigned.
 */
using System;

namespace IP_Installer.Common.Attribute
{
    internal class AttributeUsers : BaseAttribute
    {
        public NumRange Index { get; set; } = new NumRange();
        public NumRange UserID { get; set; } = new NumRange();
        public NumRange Password { get; set; } = new NumRange();
        public bool IsPasswordEncrypted { get; set; }
        public bool IsEnable { get; set; }
        public bool IsVideoProfileAccess { get; set; }
        public bool IsPTZAccess { get; set; }
        public bool IsAudioInAccess { get; set; }
        public bool IsAudioOutAccess { get; set; }
        public bool IsAlarmOutputAccess { get; set; }
        public bool IsViewerAccess { get; set; }
        public bool IsAdminAccess { get; set; }
        public bool IsPrivacyAreaAccess { get; set; }
        public bool IsVideoProfileSettingAccess { get; set; }
        public bool IsImageSettingAccess { get; set; }
        public bool IsVideoSetupAccess { get; set; }
        public bool IsFocusSetupAccess { get; set; }
        public bool IsPlayBackAccess { get; set; }
    }
}
