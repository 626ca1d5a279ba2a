/*
 * Holds three on/off flags, all false until set.
 */
namespace IP_Installer.Common
{
    public class StatisticsObject
    {
        public bool PeopleCounting { get; set; }
        public bool QueueManage { get; set; }
        public bool Heatmap { get; set; }
    }

}
