/*
 * Holds exposure and noise-reduction settings as plain properties. Nothing here checks the values
 * or links them, so SSNRMode and the levels keep whatever is set even when SSNREnable is false.
 */
namespace IP_Installer.Common
{
    public class ExposureObjet
    {
        public string AutoShortShutterSpeed { get; set; }
        public string AutoLongShutterSpeed { get; set; }
        public string PreferShutterSpeed { get; set; }
        public string AFLKMode { get; set; }
        public bool SSNREnable { get; set; }
        public string SSNRMode { get; set; }
        public int SSNRLevel { get; set; }
        public int SSNR2DLevel { get; set; }
        public int SSNR3DLevel { get; set; }
        public string IrisMode { get; set; }
        public string IrisFno { get; set; }
        public string AGCMode { get; set; }
    }
}
