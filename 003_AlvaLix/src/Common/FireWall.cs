/*
 * Adds a Windows firewall allow rule for a program by typing one netsh command into a hidden
 * cmd.exe. On OS major version 6 or later it uses advfirewall syntax and first deletes rules with
 * the same name, so a repeated call leaves one rule. On earlier versions it uses the older netsh
 * firewall command and skips the delete. Any exception gives false; otherwise it returns true, and
 * the netsh output is read but never inspected.
 */
using System;
using System.Diagnostics;

namespace AlvaLix.Common
{
    public static class FireWall
    {

        public static bool AuthorizeProgram(string name, string programFullPath)
        {
            try
            {
                string fireWallCmd = firewallCmd;
                string fireWallCmdDel = "";
                // Below major version 6, fireWallCmdDel stays empty, and that empty string is what
                // skips the delete block.
                if (System.Environment.OSVersion.Version.Major >= vistaMajorVersion)
                {
                    fireWallCmd = advanceFirewallCmd;
                    fireWallCmdDel = advanceFirewallCmdDel;
                }

                string safeName = SanitizeArgument(name);
                string safePath = SanitizeArgument(programFullPath);
                // Example: name App and path C:\a.exe give: netsh advfirewall firewall add rule
                // name="App" dir=in action=allow program="C:\a.exe" enable=yes.
                string insertCmd = string.Format(fireWallCmd, safeName, safePath);
                string deleteCmd = string.Format(fireWallCmdDel, safeName, safePath);

                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
                startInfo.CreateNoWindow = true;
                startInfo.FileName = "cmd.exe";
                startInfo.UseShellExecute = false;
                // The command is written to cmd's standard input; closing that input then lets cmd
                // exit after the one command.
                startInfo.RedirectStandardInput = true;
                startInfo.RedirectStandardOutput = true;
                startInfo.RedirectStandardError = true;

                Process process = new Process();
                process.EnableRaisingEvents = false;
                process.StartInfo = startInfo;

                if (!fireWallCmdDel.Equals(""))
                {
                    // delelte first
                    process.Start();
                    process.StandardInput.Write(deleteCmd + System.Environment.NewLine);
                    process.StandardInput.Close();
                    // Stdout is read to the end before stderr, and both results are discarded.
                    string deleteOutput = process.StandardOutput.ReadToEnd();
                    string deleteError = process.StandardError.ReadToEnd();
                    process.WaitForExit();
                    // Close releases the process, so the same Process object can be started again
                    // with the same StartInfo for the insert.
                    process.Close();
                }

                // then execute the netsh operation
                process.Start();
                process.StandardInput.Write(insertCmd + System.Environment.NewLine);
                process.StandardInput.Close();
                string output = process.StandardOutput.ReadToEnd();
                string error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                process.Close();
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Removes double quotes, CR and LF, so a value cannot close its quoted argument or start a
        /// new command line. Null passes through, and string.Format renders it as empty.
        /// </summary>
        private static string SanitizeArgument(string value)
        {
            if (value == null) return null;
            return value.Replace("\"", "").Replace("\r", "").Replace("\n", "");
        }

        /// <summary>
        /// This template puts the path ({1}) before the name ({0}), the reverse of the advfirewall
        /// template.
        /// </summary>
        private static readonly string firewallCmd = "netsh firewall add allowedprogram " + "\"{1}\" " + "\"{0}\" ENABLE";

        private static readonly string advanceFirewallCmd = "netsh advfirewall firewall add rule name=" + "\"{0}\" dir=in action=allow program=" + "\"{1}\" enable=yes";

        /// <summary>
        /// The delete matches by rule name only, not by program path.
        /// </summary>
        private static readonly string advanceFirewallCmdDel = "netsh advfirewall firewall delete rule name=" + "\"{0}\"";

        private static readonly int vistaMajorVersion = 6;

    }
}
