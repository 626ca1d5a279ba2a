/*
 * Turns script types into display labels.
 */
using System.Windows;


using IP_Installer;
using IP_Installer.CommonEnum;
using IP_Installer.LogManager;
using IP_Installer.UI;

namespace IP_Installer.Common
{
    public class dalbeRexConverter
    {
        /// <summary>
        /// Maps each listed ScriptType to its label. Any other value leaves the result as an empty
        /// string rather than the member's name.
        /// </summary>
        public static string AsString(ScriptType type)
        {
            string retString = "";

            switch (type)
            {
                case ScriptType.Default: retString = "Default"; break;
                case ScriptType.ChangeMegaMode: retString = "Change Mega Mode"; break;
                case ScriptType.ChangeSensorMode: retString = "Change Sensor Mode"; break;

                case ScriptType.AddProfile: retString = "Add Profile"; break;
                case ScriptType.DeleteProfile: retString = "Delete Profile"; break;

                case ScriptType.EstimateProfile: retString = "Estimate Profile"; break;
                case ScriptType.ChangeProfile: retString = "Change Profile"; break;
            }

            return retString;
        }

    }
}
