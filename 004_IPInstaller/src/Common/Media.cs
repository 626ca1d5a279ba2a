/*
 * Declares two classes that hold no state and whose constructors do nothing.
 */
namespace IP_Installer.Common
{
    public class Media
    {
        public Media()
        {
        }
    }
    public class videoprofile
    {
        public videoprofile()
        {
        }
    }
}
