/*
 * Carries a user name, a new password and an RsaKey value together as strings; the properties only
 * pass values to and from their fields, with no checks or transformation.
 */
using System.Collections.Concurrent;

namespace IP_Installer.Common
{
    public class UserInfo
    {
        private string newPassword;

        private string userName;

        private string rsaKey;

        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }
        public string NewPassword
        {
            get { return newPassword; }
            set { newPassword = value; }
        }
        public string RsaKey
        {
            get { return rsaKey; }
            set { rsaKey = value; }
        }
    }
}
