/*
 * Holds an IR mode string and an integer level, with no checks.
 */
namespace IP_Installer.Common
{
    public class IRObject
    {
        public string Mode { get; set; }
        public int Level { get; set; }
    }
}
