/*
 * Carries a stream mode string and a nullable AI support flag.
 */
using System;
using IP_Installer.UI;

namespace IP_Installer.Common
{
    public class WiseStreamData
    {
        public String Mode { get; set; }

        public bool? AISupportEnable { get; set; }
    }
}
