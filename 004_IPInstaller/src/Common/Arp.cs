using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;

namespace IP_Installer.Common
{
    /// <summary>
    /// Reads and clears the PC's ARP table by running the arp tool; results are cached in Arplist.
    /// </summary>
    public static class Arp
    {
        readonly static string strArpCmdDel = "arp -d";

        /// <summary>
        /// Filled only by GetIPInfo(); it is null until that has run once, so GetIPInfo(string)
        /// throws before then.
        /// </summary>
        public static List<IPInfo> Arplist;

        /// <summary>
        /// Runs "arp -d" through cmd.exe. Success means only that the command ran; its output and
        /// exit code are read but ignored.
        /// </summary>
        public static IDeviceFunction.FunctionErrorCode Execute_ArpDelete()
        {
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo();
                psi.CreateNoWindow = true;
                psi.FileName = "cmd.exe";
                psi.UseShellExecute = false;
                psi.RedirectStandardInput = true;
                psi.RedirectStandardOutput = true;
                psi.RedirectStandardError = true;

                Process p = new Process();
                p.EnableRaisingEvents = false;
                p.StartInfo = psi;
                // The command string is a non-empty constant, so the Fail branch below is never
                // taken.
                if(strArpCmdDel.Equals("") == false)
                {
                    p.Start();

                    // The command goes in on standard input instead of as arguments, and closing
                    // input lets cmd.exe exit after running it.
                    p.StandardInput.Write(strArpCmdDel + Environment.NewLine);
                    p.StandardInput.Close();

                    // Both streams are drained before WaitForExit so a full pipe buffer cannot
                    // block the child and hang the wait.
                    p.StandardOutput.ReadToEnd();
                    p.StandardError.ReadToEnd();

                    p.WaitForExit();
                    p.Close();

                    return IDeviceFunction.FunctionErrorCode.Success;
                }
                
                else
                    return IDeviceFunction.FunctionErrorCode.Fail;
            }
            catch { return IDeviceFunction.FunctionErrorCode.Fail; }
        }
        /// <summary>
        /// Matches the MAC address ignoring case and returns null when none matches. A null
        /// macAddress throws.
        /// </summary>
        public static IPInfo GetIPInfo(string macAddress)
        {
            // Text is compared exactly apart from case, so "00-11-22" and "00:11:22" do not match.
            return Arplist.Where(ip => ip.MacAddress.ToLowerInvariant() == macAddress.ToLowerInvariant()).FirstOrDefault();
        }

        /// <summary>
        /// Returns a list of IPInfo objects that contain the PC arp list
        /// </summary>
        /// <returns>List of IPInfo objects(Arp entries) </returns>
        public static List<IPInfo> GetIPInfo()
        {
            // Each call replaces the cached list, so entries gone from the table drop out.
            try
            {
                Arplist = new List<IPInfo>();

                //split the results by linebreak
                string[] Lines = GetArpResult().Split(new char[] { '\n', '\r' });

                // Splitting on both '\r' and '\n' leaves empty strings between CRLF pairs; the
                // empty check skips them.
                foreach (string line in Lines)
                {
                    //if not blank, attempt to parse
                    if (!string.IsNullOrEmpty(line))
                    {
                        //remove all empty strings from the pieces (so we only get ip address, mac address, and type(dynamic / static))
                        var pieces = line.Split(new char[] { ' ', '\t' }).Where(piece => !string.IsNullOrEmpty(piece)).ToArray();

                        //if there are 3 pieces left, we should have a good IPInfo object, add it to the list
                        if (pieces.Length == 3)
                            Arplist.Add(new IPInfo(pieces[1], pieces[0]));
                    }
                }
            }
            catch (Exception ex)
            {
                //raise exception so calling program can catch and deal with exception lifting
                throw new Exception("IPInfo: Error Parsing 'arp -a' results", ex);
            }

            return Arplist;
        }

        /// <summary>
        /// Returns the raw text of "arp -a", or an empty string if no process was started.
        /// </summary>
        private static string GetArpResult()
        {
            //create a process start info that will specify the options needed to run the arp command without a window
            Process process = null;
            string output = string.Empty;

            try
            {
                // Standard error is not redirected, so only standard output is captured.
                ProcessStartInfo psi = new ProcessStartInfo("arp", "-a") { CreateNoWindow = true, UseShellExecute = false, RedirectStandardOutput = true };

                //start the process and wait for the output
                process = Process.Start(psi);

                if (process != null)
                {
                    output = process.StandardOutput.ReadToEnd();
                    // The finally block calls Close again; a second Close on a released process is
                    // harmless here.
                    process.Close();
                }
            }
            catch (Exception ex)
            {
                //raise exception so calling program can catch and deal with exception lifting
                throw new Exception("IPInfo: Error Retrieving 'arp -a' Results", ex);
            }
            finally
            {
                if (process != null)
                    process.Close();
            }

            return output;
        }
    }
}
