/*
 * Declares a type with no members beyond an empty constructor, so it carries no state.
 */
namespace IP_Installer.Common
{
    public class ScheduledTimeObejct
    {
        public ScheduledTimeObejct()
        {
        }
    }
}
