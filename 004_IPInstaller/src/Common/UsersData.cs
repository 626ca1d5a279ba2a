/*
 * Describes one user record: a Method string, an Index, the user ID and password, and a set of
 * per-feature access flags.
 */
using System;

namespace IP_Installer.Common
{
    public class UsersData
    {
        public string Method { get; set; }
        public int Index { get; set; }
        public string UserID { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// The flags are bool?, so null is a third state separate from true and false, letting an
        /// object leave a flag unset rather than forcing it to false.
        /// </summary>
        public bool? Enable { get; set; }
        public bool? VideoProfileAccess { get; set; }
        public bool? PTZAccess { get; set; }
        public bool? AudioInAccess { get; set; }
        public bool? AudioOutAccess { get; set; }
        public bool? AlarmOutputAccess { get; set; }
        public bool? AdminAccess { get; set; }
        public bool? PrivacyAreaAccess { get; set; }
        public bool? VideoProfileSettingAccess { get; set; }
        public bool? ImageSettingAccess { get; set; }
        public bool? VideoSetupAccess { get; set; }
        public bool? FocusSetupAccess { get; set; }
        public bool? PlayBackAccess { get; set; }

        public void PrintUserInfo()
        {

        }
    }
}
