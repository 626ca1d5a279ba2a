/*
 * Builds the language choices for a device model and maps a numeric index back to a language name.
 * GetLanguage starts from 21 default names and appends two added names unless the model is one of
 * the listed model names. GetLanguageName reads both arrays as one sequence in that same order, so
 * a position in a full 23-entry list resolves to the same name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IP_Installer.UI.Main_Button_Function.Device_Setup
{
    static class SupportLanguage
    {
        private static readonly string[] defaultLanguage = { "English", "Korean", "Chinese", "French", "Italian",
                                                      "Spanish","German", "Japanese", "Russian", "Swedish", "Danish", "Portuguese",
                                                      "Czech", "Polish", "Turkish", "Romania", "Serbian", "Dutch", "Croatian",
                                                      "Hungarian", "Greek" };

        private static readonly string[] addedLanguage = { "Norsk", "Finnish" };
        /// <summary>
        /// Indexes 0 to 20 read the default array and higher ones are shifted down by 21; for
        /// example, 22 becomes added index 1, "Finnish".
        /// </summary>
        public static string GetLanguageName(int index)
        {
            if (index < defaultLanguage.Count())
            {
                return defaultLanguage[index];
            }
            else
            {
                return addedLanguage[index - defaultLanguage.Count()];
            }
        }

        public static List<string> GetLanguage(string modelName)
        {
            List<string> languages = new List<string>();
            foreach (string lang in defaultLanguage) {
                languages.Add(lang);
            }
            // The listed models break out with only the 21 defaults. Any other name, including
            // null, falls to default and gets all 23 entries.
            switch (modelName)
            {
                case "SNV-3120":
                case "SNP-3120":
                case "SNP-3120V":
                case "SNP-3120VH":
                case "SNP-5200":
                case "SNP-5200H":
                case "SNZ-5200":
                case "SPE-100":
                case "SPE-400":
                case "SPE-1600R":
                case "SNP-3371":
                case "SNP-3371H":
                case "SNP-3371TH":
                case "SNP-3302":
                case "SNP-3302H":
                case "SNP-6200":
                case "SNP-6200H":
                case "SNP-6200RH":
                case "SPE-101":
                case "SNP-5300":
                case "SNP-5300H":
                case "SNP-6201":
                case "SNP-6201H":
                    break;
                default:
                    foreach (string lang in addedLanguage)
                    {
                        languages.Add(lang);
                    }
                    break;
            }
            return languages;
        }
    }
}
