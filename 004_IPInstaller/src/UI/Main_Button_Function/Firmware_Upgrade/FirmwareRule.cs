/*
 * Checks whether a chosen firmware file name suits a camera model. CheckFileName maps the model
 * name to one private rule, and that rule returns true when the file name contains a fixed token
 * for its model family. Every test uses case-sensitive string.Contains, so a token only matches
 * with the exact letter case shown. Models that are not listed are not checked. The class holds no
 * state, so calls can come in any order.
 */
namespace IP_Installer.UI.Main_Button_Function.Firmware_Upgrade
{
    internal static class FirmwareRule
    {
        /// <summary>
        /// modelName must equal a case label exactly, including letter case and hyphen; for example
        /// "snb-1001" matches no label and falls to the default. A null modelName also reaches the
        /// default, because a switch on a null string matches no case label. For any listed model,
        /// a null fileName throws, because each rule calls Contains on it.
        /// </summary>
        public static bool CheckFileName(string modelName, string fileName)
        {
            switch (modelName)
            {
                case "SNB-1001":
                case "SND-1011":
                case "SND-1080":
                    return Snb1001Series(fileName);
                case "SNV-1080":
                case "SNO-1080R":
                case "SNV-1080R":
                    // These three models share a rule that also accepts the plain "SNB-1001"
                    // token. So "SNB-1001_fw.img" passes here, while "snb1001_fw.img" passes only
                    // the SNB-1001 series rule above.
                    return Snb1001SeriesSnv1080R(fileName);
                case "SNB-2000":
                case "SNB-3000":
                case "SND-3080":
                case "SND-3080F":
                case "SNV-3080":
                    return Snb3000Series(fileName);
                case "SNB-3002":
                case "SND-3082":
                case "SND-3082F":
                case "SNV-3082":
                    return Snb3002Series(fileName);
                case "SNB-5000":
                case "SND-5080":
                case "SND-5080F":
                case "SNV-5080":
                    return Snb5000Series(fileName);
                case "SNB-5001":
                    return Snb5001Series(fileName);
                case "SNB-7000":
                case "SND-7080":
                case "SND-7080F":
                case "SNV-7080":
                    return Snb7000Series(fileName);
                case "SNO-7082R":
                case "SNV-7082":
                case "SNB-7002":
                    return Snb7002Series(fileName);
                case "SND-3080C":
                case "SND-3080CF":
                    return Snd3080C(fileName);
                case "SNO-5080R":
                    return Sno5080R(fileName);
                case "SNP-3120":
                case "SNP-3120V":
                case "SNP-3120VH":
                    return Snp31203120V3120VH(fileName);
                case "SNP-3370TH":
                case "SNP-3301H":
                    return Snp3370TH3301H(fileName);
                case "SNP-3370":
                case "SNP-3301":
                    return Snp33703301(fileName);
                case "SNP-3302":
                case "SNP-3302H":
                case "SNP-3371":
                case "SNP-3371H":
                case "SNP-3371TH":
                    return Snp33713371H3371TH33023302H(fileName);
                case "SNP-3430H":
                    return Snp3430H(fileName);
                case "SNP-5200":
                case "SNP-5200H":
                    return Snp52005200H(fileName);
                case "SNV-3120":
                    return Snv3120(fileName);
                case "SNV-5010":
                    return Snv5010(fileName);
                case "SNV-5080R":
                    return Snv5080R(fileName);
                case "SNV-7080R":
                case "SNO-7080R":
                    return SnvSno7080R(fileName);
                case "SNZ-5200":
                    return Snz5200(fileName);
                case "SPE-100":
                    return Spe100(fileName);
                case "SPE-101":
                    return Spe101(fileName);
                case "SPE-1600R":
                // "400B" shares the SPE-1600R rule, so its file name must contain "1600R"; the
                // "400" token is not enough.
                case "400B":
                    return Spe1600R(fileName);
                case "SPE-400":
                    return Spe400(fileName);

                //기본 return 
                default:
                    // Unlisted models get no check, and any file name is accepted.
                    return true;
            }
        }

        private static bool Snb1001Series(string fileName)
        {
            // Either the lower-case compact token or the hyphenated model name is enough, so
            // "SNB-1001_v2.bin" and "snb1001.bin" both pass.
            if (fileName.Contains("snb1001") || fileName.Contains("SNB-1001"))
            {
                return true;
            }
            return false;
        }

        private static bool Snb1001SeriesSnv1080R(string fileName)
        {
            // The compact token must include the full "_Series_SNV1080R" suffix, so "snb1001.bin"
            // alone fails here.
            if (fileName.Contains("snb1001_Series_SNV1080R") || fileName.Contains("SNB-1001"))
            {
                return true;
            }
            return false;
        }

        private static bool Snb3000Series(string fileName)
        {
            if (fileName.Contains("SNB-3000"))
            {
                return true;
            }
            return false;
        }

        private static bool Snb3002Series(string fileName)
        {
            // Needs the "_Series" part with a capital S; "snb3002.bin" without it returns false.
            if (fileName.Contains("snb3002_Series"))
            {
                return true;
            }
            return false;
        }

        private static bool Snb5000Series(string fileName)
        {
            if (fileName.Contains("snb5000_Series"))
            {
                return true;
            }
            return false;
        }

        private static bool Snb5001Series(string fileName)
        {
            // This token uses a lower-case "series", unlike the "_Series" tokens in nearby rules.
            // Because Contains is case-sensitive, "snb5001_Series.bin" returns false.
            if (fileName.Contains("snb5001_series"))
            {
                return true;
            }
            return false;
        }

        private static bool Snb7000Series(string fileName)
        {
            if (fileName.Contains("snb7000_Series"))
            {
                return true;
            }
            return false;
        }

        private static bool Snb7002Series(string fileName)
        {
            // No series suffix is required, so any name containing "snb7002" passes.
            if (fileName.Contains("snb7002"))
            {
                return true;
            }
            return false;
        }

        private static bool Snd3080C(string fileName)
        {
            // "SND-3080CF_x.img" also contains "SND-3080C", so one token covers both models in
            // this case.
            if (fileName.Contains("SND-3080C"))
            {
                return true;
            }
            return false;
        }

        private static bool Sno5080R(string fileName)
        {
            if (fileName.Contains("sno5080r"))
            {
                return true;
            }
            return false;
        }

        private static bool Snp31203120V3120VH(string fileName)
        {
            // Upper-case compact token without a hyphen, shared by the three SNP-3120 variants.
            if (fileName.Contains("SNP3120"))
            {
                return true;
            }
            return false;
        }

        private static bool Snp3370TH3301H(string fileName)
        {
            // "snp3370th" is found in TH file names, for example "snp3370th_v1.img".
            if (fileName.Contains("snp3370th"))
            {
                return true;
            }
            return false;
        }

        private static bool Snp33703301(string fileName)
        {
            // The trailing underscore keeps TH files out. "snp3370th_v1.img" contains "snp3370"
            // but not "snp3370_", so it passes the rule above and fails this one.
            if (fileName.Contains("snp3370_"))
            {
                return true;
            }
            return false;
        }

        private static bool Snp33713371H3371TH33023302H(string fileName)
        {
            // As with SNP-3370, the underscore is part of the token, so "snp3371th.img" returns
            // false here.
            if (fileName.Contains("snp3371_"))
            {
                return true;
            }
            return false;
        }

        private static bool Snp3430H(string fileName)
        {
            // Hyphenated upper-case model name; "snp3430h.img" does not match.
            if (fileName.Contains("SNP-3430H"))
            {
                return true;
            }
            return false;
        }

        private static bool Snp52005200H(string fileName)
        {
            if (fileName.Contains("snp5200"))
            {
                return true;
            }

            // Fallback for names where the parts are split. For example, "snp_5200H.img" has no
            // "snp5200" but contains both "snp" and "5200". The two parts can appear anywhere and
            // in either order.
            if (fileName.Contains("snp") && fileName.Contains("5200"))
            {
                return true;
            }

            return false;
        }

        private static bool Snv3120(string fileName)
        {
            // Upper-case token, so "snv3120.img" returns false.
            if (fileName.Contains("SNV3120"))
            {
                return true;
            }

            return false;
        }

        private static bool Snv5010(string fileName)
        {
            if (fileName.Contains("snv5010"))
            {
                return true;
            }
            return false;
        }

        private static bool Snv5080R(string fileName)
        {
            if (fileName.Contains("snv5080r"))
            {
                return true;
            }
            return false;
        }

        private static bool SnvSno7080R(string fileName)
        {
            // The underscore and the upper-case R are both required.
            if (fileName.Contains("snv_sno7080R"))
            {
                return true;
            }
            return false;
        }

        private static bool Snz5200(string fileName)
        {
            if (fileName.Contains("snz5200"))
            {
                return true;
            }

            // Same split-token fallback as the SNP-5200 rule, for example "snz_5200.img".
            if (fileName.Contains("snz") && fileName.Contains("5200"))
            {
                return true;
            }
            return false;
        }

        private static bool Spe100(string fileName)
        {
            if (fileName.Contains("SPE-100"))
            {
                return true;
            }
            return false;
        }

        private static bool Spe101(string fileName)
        {
            // Only the digits "101" are needed anywhere in the name, so "SPE-101_v1.bin" and
            // "x101.bin" both pass.
            if (fileName.Contains("101") || fileName.Contains("SPE-101_"))
            {
                return true;
            }
            return false;
        }

        private static bool Spe1600R(string fileName)
        {
            // Matches "1600R" anywhere in the name; this rule serves both SPE-1600R and 400B.
            if (fileName.Contains("1600R"))
            {
                return true;
            }
            return false;
        }

        private static bool Spe400(string fileName)
        {
            // Only "400" is needed anywhere in the name, so "SPE-400_fw.bin" and "cam400.bin" both
            // pass.
            if (fileName.Contains("SPE-400") || fileName.Contains("400"))
            {
                return true;
            }
            return false;
        }
    }
}
