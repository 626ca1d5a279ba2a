using System.Collections.Generic;

namespace AlvaLix.DataModel
{
    /// <summary>
    /// Per-channel traffic-jam settings, with the distance/speed unit and a list of rules.
    /// </summary>
    public class TrafficjamdetectionModel
    {
        public int channel { get; set; }
        public bool enable { get; set; }
        public DistanceSpeedUnit distanceSpeedUnit { get; set; }
        public List<DetectionRules> detectionRules { get; set; }
    }

    /// <summary>
    /// Units of the traffic-jam settings; nothing reads its contents.
    /// </summary>
    public class DistanceSpeedUnit
    {
    }

    /// <summary>
    /// One traffic-jam detection rule; nothing reads its contents.
    /// </summary>
    public class DetectionRules
    {
    }
}
