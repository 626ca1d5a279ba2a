/*
 * Runs the command text held in uuid through a hidden cmd.exe and keeps a 32-character lowercase
 * form of the first hyphenated output line in uuid. It also encrypts and decrypts UTF-8 text with
 * AES, using a key and IV derived by PBKDF2 (SHA-256, 1000 rounds) from caller-supplied password
 * and salt bytes. init overwrites uuid in place, so anything that reads uuid later sees the
 * processed value, not the command. AESEncrypt256 and AESDecrypte256 derive the key and IV the
 * same way, so output from one decodes with the other only when both get the same password and
 * salt.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using IP_Installer.Common.Value;

namespace IP_Installer.Common
{
    public static class FileEncryption
    {
        /// <summary>
        /// Holds the command text before init runs and the 32-character result after a successful
        /// run; while it is empty, init starts no process and returns true.
        /// </summary>
        public static string uuid = "";
        public static bool init()
        {
            try
            {
                ProcessStartInfo info = new ProcessStartInfo();
                info.CreateNoWindow = true;
                info.FileName = "cmd.exe";
                info.UseShellExecute = false;
                info.RedirectStandardInput = true; //cmd에 명령을 줄것인가
                info.RedirectStandardOutput = true; //cmd로부터 코드를 받을것인가
                info.RedirectStandardError = true; //cmd로부터 result 코드를 받을것인가
                Process process = new Process();
                process.EnableRaisingEvents = false;
                process.StartInfo = info;
                if (!uuid.Equals(""))
                {
                    process.Start();
                    
                    // The command goes in on standard input, followed by a newline; closing the
                    // input ends the cmd session, which lets the ReadToEnd calls below return.
                    process.StandardInput.Write(uuid+Environment.NewLine);
                    process.StandardInput.Close();
                    
                    string outpipe = process.StandardOutput.ReadToEnd();
                    string err= process.StandardError.ReadToEnd();
                    process.WaitForExit();
                    process.Close();
                    foreach (var item in Regex.Split(outpipe, "\r\n"))
                    {
                        // The first output line containing a hyphen wins: every hyphen is
                        // stripped, the first 32 characters are kept and lowercased, e.g. a
                        // 36-character line with 4 hyphens keeps all 32 remaining characters. If
                        // fewer than 32 characters are left, Substring throws, and the catch turns
                        // that into the message box and false.
                        if (item.Contains("-"))
                        {
                            uuid = item.Replace("-", "").Substring(0, 32).ToLower();
                            return true;
                        }
                    }
                    // No output line had a hyphen, so the user is told the unique information
                    // could not be checked and init reports failure.
                    MessageBox.Show("고유 정보를 확인 할 수 없습니다.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                
            }
            catch
            {
                MessageBox.Show("고유 정보를 확인 할 수 없습니다.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            return true;
        }



        public static byte[] AESEncrypt256(string data, byte[] pwhex, byte[] salthex)
        {
            var keygen = new Rfc2898DeriveBytes(pwhex, salthex, 1000, HashAlgorithmName.SHA256);

            //AES-256 적용
            var aes = Aes.Create();
            // The key must be taken before the IV, because GetBytes continues one derived stream:
            // the first 32 bytes become the key and the next 16 the IV. Changing this order or
            // these counts in only one of the two methods breaks decryption.
            aes.Key = keygen.GetBytes(32);
            //브로큰 앱이라는 에러 떠서 alg.IV 수동 설정.
            //위는 16byte 수동설정임. 
            aes.IV = keygen.GetBytes(16);

            MemoryStream memtr = new MemoryStream();
            using (var cryptostrm = new CryptoStream(memtr, aes.CreateEncryptor(), CryptoStreamMode.Write))
            {

                byte[] inBytes = new UTF8Encoding(false).GetBytes(data);
                cryptostrm.Write(inBytes, 0, inBytes.Length);
                // FlushFinalBlock writes the padded last block; with the default PKCS7 padding the
                // output is the input length rounded up to a multiple of 16, e.g. 20 UTF-8 bytes
                // give 32 bytes and an empty string gives 16.
                cryptostrm.FlushFinalBlock();
                cryptostrm.Close();
                
                // MemoryStream.ToArray still returns the written bytes after the CryptoStream has
                // closed memtr.
                byte[] retbytes = memtr.ToArray();
                keygen.Reset();
                return retbytes;    
            }
        }

        public static string AESDecrypte256(byte[] edata1, byte[] pwhex, byte[] salthex)
        {

            var keygen = new Rfc2898DeriveBytes(pwhex, salthex, 1000, HashAlgorithmName.SHA256);

            //AES-256 적용
            var aes = Aes.Create();
            aes.Key = keygen.GetBytes(32);
            //브로큰 앱이라는 에러 떠서 alg.IV 수동 설정.
            aes.IV = keygen.GetBytes(16);

            MemoryStream plainStream = new MemoryStream();
            using (var cryptostrm = new CryptoStream(plainStream, aes.CreateDecryptor(), CryptoStreamMode.Write))
            {
                
                cryptostrm.Write(edata1, 0, edata1.Length);

                cryptostrm.Flush();
                // Closing the write-mode decryptor flushes the last block and strips the padding;
                // a wrong password or salt, or damaged input, usually throws
                // CryptographicException here, and nothing in this method catches it.
                cryptostrm.Close();
                keygen.Reset();
                return (new UTF8Encoding(false).GetString(plainStream.ToArray()));
            }
        }

    }
}
