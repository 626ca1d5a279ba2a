/*
 * Keeps the power mode names as text; PrintModeList writes each one to the console on its own
 * line, with a tag prefix.
 */
using System;
using System.Collections.Generic;

namespace IP_Installer.Common.Attribute
{
    class AttributePowerMode : BaseAttribute
    {
        public void PrintModeList()
        {
            foreach (var modeList in ModeList)
            {
                Console.WriteLine("[ModeList] : "+modeList);
            }
        }

        public List<String> ModeList { get; set; } = new List<string>();

    }
}
