/*
 * Singleton holder exposing one GrowlNotifiactions object, created together with the manager
 * itself.
 */
using System.Windows;

namespace IP_Installer.GrowlNotification
{
    public class NotificationManager : Singleton<NotificationManager>
    {
        public readonly WPFGrowlNotification.GrowlNotifiactions GrowlNotifications = new WPFGrowlNotification.GrowlNotifiactions();


        public NotificationManager()
        {
        }
    }
}
