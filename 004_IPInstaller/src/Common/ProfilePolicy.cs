/*
 * Holds three profile numbers, each a property over its own private field, so all three are zero
 * until set.
 */
namespace IP_Installer.Common
{
    class ProfilePolicy
    {
        public int DefaultProfile { get => defaultProfile; set => defaultProfile = value; }
        public int EventProfile { get => eventProfile; set => eventProfile = value; }
        public int RecordProfile { get => recordProfile; set => recordProfile = value; }

        private int defaultProfile;
        private int eventProfile;
        private int recordProfile;
    }
}
