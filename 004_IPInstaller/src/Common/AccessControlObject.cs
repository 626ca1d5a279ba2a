/*
 * Holds one access control setting as a single Mode string, which starts as null.
 */
namespace IP_Installer.Common
{
    public class AccessControlObject
    {
        public string Mode { get; set; }
    }
}
