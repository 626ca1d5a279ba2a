/*
 * Static string checks and conversions: regex-based format tests for letters, digits, IPv4
 * addresses, ports, MAC addresses, device model names and a permitted-character set, plus helpers
 * that turn fixed-size char buffers into strings. The two password validators return an empty
 * string when the password passes and a translated message from MultilingualOperation for the
 * first rule it breaks. Callers therefore treat any non-empty result as the error to show. Both
 * validators run the same rules in the same order and share the two private run detectors.
 */
namespace IP_Installer.Common
{
    using IP_Installer.MultiLanguage;
    using System;
    using System.Text;
    using System.Text.RegularExpressions;
    internal class TextUtils
    {
        public static bool IsAlphanumeric(string str)
        {
            // The * quantifier lets an empty string match, so "" returns true; only ASCII letters
            // and digits count.
            return Regex.IsMatch(str, "^[a-zA-Z0-9]*$");

        }
        public static bool IsAlphabetic(string str)
        {
            // As above, an empty string returns true.
            return Regex.IsMatch(str, "^[a-zA-Z]*$");
        }
        public static bool IsNumeric(string str)
        {
            int number;
            // int.TryParse with default styles accepts surrounding whitespace and a leading sign,
            // so " -5" is numeric, while values outside Int32 range such as "3000000000" fail.
            return int.TryParse(str, out number);
        }

        public static bool IsIPv4Format(string str)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(str, "^(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$");
        }

        public static bool IsDeviceModelName(String str)
        {
            // Unlike the other character tests, + requires at least one character, so an empty
            // name is rejected.
            return Regex.IsMatch(str, "^[0-9A-Za-z-]+$");
        }

        public static string ConvertCharArrayToString(char[] charArray)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in charArray)
            {
                // The first NUL ends the text and whatever follows is ignored; trailing whitespace
                // of the kept part is then trimmed, e.g. {'A','B',' ','\0','X'} gives "AB".
                if (c == '\0') break;
                sb.Append(c);
            }
            return sb.ToString().TrimEnd();
        }

        public static string ConvertCharArrayToIPAddress(char[] charArray)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in charArray)
            {
                if (char.IsNumber(c) || c.Equals('.'))
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        public static bool IsValidPort(String port)
        {
            // Accepts 1 to 65535 written without leading zeros; "0", "080" and "65536" fail
            // because no alternative matches them.
            string portPattern = @"^(80|443|[1-9][0-9]{0,3}|[1-5][0-9]{4}|6[0-4][0-9]{3}|65[0-4][0-9]{2}|655[0-2][0-9]|6553[0-5])$";

            return System.Text.RegularExpressions.Regex.IsMatch(port, portPattern);
        }

        public static bool IsValidMacAddress(String macAddress)
        {
            // Six hex pairs split by ':' or '-'; each separator is matched on its own, so mixed
            // forms like "00:11-22:33-44:55" also pass.
            Regex regex = new Regex(@"^([0-9A-Fa-f]{2}[:-]){5}([0-9A-Fa-f]{2})$");

            return regex.IsMatch(macAddress);
        }

        public static bool IsValidIPv4(String ipAddress)
        {
            // Same octet pattern as IsIPv4Format, built as a new Regex instance on every call.
            Regex regex = new Regex(@"^(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$");

            return regex.IsMatch(ipAddress);
        }

        public static string IsValidNewPassword(String password, string userId = "")
        {
            // Rules are checked in order and the first failure wins. Example: "Pass1234!" is 9
            // characters with all four types, so it passes the type rules, but "1234" is an
            // ascending run and the last check rejects it.
            if (string.IsNullOrEmpty(password) || password.Length < 8)
                return MultilingualOperation.GetTransText("Password should be at least 8 characters long.");

            // Our  character pattern check.
            string uppercasePattern = "[A-Z]";
            string lowercasePattern = "[a-z]";
            string numberPattern = "[0-9]";
            // Only these ASCII symbols count as special; a space or a non-ASCII character adds to
            // no type.
            string specialCharacterPattern = @"[~`!@#$%^&*()_\-+={}[\]|\\;:""'<>.,?/]";
            // Counts how many distinct character types are present (0 to 4), not how many
            // characters of each type.
            int combinationCount = 0;
            if (Regex.IsMatch(password, uppercasePattern)) combinationCount++;
            if (Regex.IsMatch(password, lowercasePattern)) combinationCount++;
            if (Regex.IsMatch(password, numberPattern)) combinationCount++;
            if (Regex.IsMatch(password, specialCharacterPattern)) combinationCount++;
            // The password is 8 to 9 characters long and must include at least 3 of the character types.
            if (password.Length >= 8 && password.Length <= 9 && combinationCount < 3)
                return MultilingualOperation.GetTransText("If the password is 8 to 9 characters long, it must include at least 3 of the following character types: English uppercase letters, English lowercase letters, numbers, and special characters.");

            // Password must contain at least 2 character types and be 10 or more digits
            if (password.Length >= 10 && combinationCount < 2)
                return MultilingualOperation.GetTransText("If the password is 10 characters or longer, it must include at least 2 of the following character types: English uppercase letters, English lowercase letters, numbers, and special characters.");
            // You cannot use the repeated password type or the sequential password type.
            if (HasConsecutiveCharacters(password, 4) || HasSameCharacterConsecutively(password, 4))
                return MultilingualOperation.GetTransText("You may not use the same character 4 or more times, the same character 4 or more times consecutively.");
            // An empty string signals that every rule passed.
            return "";
        }

        /// <summary>
        /// Applies the same checks, messages and order as IsValidNewPassword.
        /// </summary>
        public static string IsUserSetupValidNewPassword(String password, string userId = "")
        {
            if (string.IsNullOrEmpty(password) || password.Length < 8)
                return MultilingualOperation.GetTransText("Password should be at least 8 characters long.");

            // Our  character pattern check.
            string uppercasePattern = "[A-Z]";
            string lowercasePattern = "[a-z]";
            string numberPattern = "[0-9]";
            string specialCharacterPattern = @"[~`!@#$%^&*()_\-+={}[\]|\\;:""'<>.,?/]";

            int combinationCount = 0;
            if (Regex.IsMatch(password, uppercasePattern)) combinationCount++;
            if (Regex.IsMatch(password, lowercasePattern)) combinationCount++;
            if (Regex.IsMatch(password, numberPattern)) combinationCount++;
            if (Regex.IsMatch(password, specialCharacterPattern)) combinationCount++;
            // The password is 8 to 9 characters long and must include at least 3 of the character types.
            if (password.Length >= 8 && password.Length <= 9 && combinationCount < 3)
                return MultilingualOperation.GetTransText("If the password is 8 to 9 characters long, it must include at least 3 of the following character types: English uppercase letters, English lowercase letters, numbers, and special characters.");

            // Password must contain at least 2 character types and be 10 or more digits
            if (password.Length >= 10 && combinationCount < 2)
                return MultilingualOperation.GetTransText("If the password is 10 characters or longer, it must include at least 2 of the following character types: English uppercase letters, English lowercase letters, numbers, and special characters.");
            // You cannot use the repeated password type or the sequential password type.
            if (HasConsecutiveCharacters(password, 4) || HasSameCharacterConsecutively(password, 4))
                return MultilingualOperation.GetTransText("You may not use the same character 4 or more times, the same character 4 or more times consecutively.");
            return "";
        }

        private static bool HasConsecutiveCharacters(string input, int length)
        {
            // When input is shorter than length the loop never runs and the result is false.
            for (int i = 0; i <= input.Length - length; i++)
            {
                bool isConsecutive = true;
                for (int j = 1; j < length; j++)
                {
                    // Each character must be exactly one code point above the previous one, so
                    // "abcd", "1234" and "WXYZ" match while descending runs like "4321" do not.
                    if (input[i + j] != input[i + j - 1] + 1)
                    {
                        isConsecutive = false;
                        break;
                    }
                }
                if (isConsecutive)
                {
                    return true;
                }
            }
            return false;
        }
        // Checks for the same character repeated consecutively
        private static bool HasSameCharacterConsecutively(string input, int length)
        {
            for (int i = 0; i <= input.Length - length; i++)
            {
                bool isSameCharacter = true;
                for (int j = 1; j < length; j++)
                {
                    // Compares every character of the window with its first, e.g. "aaaa" matches
                    // and "aaab" does not; a short input returns false as above.
                    if (input[i + j] != input[i])
                    {
                        isSameCharacter = false;
                        break;
                    }
                }
                if (isSameCharacter)
                {
                    return true;
                }
            }
            return false;
        }


        public static bool IsValid802DOt(String str)
        {
            // Empty input matches; ASCII letters, digits and the listed symbols are allowed, while
            // a space, apostrophe, backslash or any non-ASCII character makes the test fail.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("^[a-zA-Z0-9`~!@#$%^*()_|+\\-=?\\.\\{\\}\\[\\]/:;&\"<>,]*$");
            return regex.IsMatch(str);
        }
    }
}
