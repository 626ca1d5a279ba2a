using System.Text;

namespace IP_Installer.CommonEnum
{
    /// <summary>
    /// Most values are single bits, so types can be combined with OR. All = 0xff covers only the
    /// low eight bits, so it does not include Nvr or SunapiNVR.
    /// </summary>
    public enum XnsModelType
    {
        All = 0xff,
        Dvr = 0x01,         // e.g. PRN-4011
        Networkcam = 0x02,  // e.g. SND-1080
        Encoder = 0x04,     // e.g. SPE-1011
        Camera = 0x8,       // e.g. HCS-3020
        Video = 0x10,       // e.g. SPD-2080
        Nvr = 0x100,
        SunapiNVR = 0x200,
    }
}
