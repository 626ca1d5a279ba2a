using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace IP_Installer.Common
{
    /// <summary>
    /// AES-256 for the program's own files, keyed by a password (its SHA-256), and RSA for
    /// passwords sent to devices.
    /// Version 1 (EncryptXml): the same text always gives the same result (the IV comes from the
    /// key), written as hex behind an "E", so a result is also a valid XML element name; project
    /// and template files encrypt their element names with it.
    /// Version 2 (EncryptXml2): a fresh random IV in front of each value, all in Base64.
    /// DecryptXml gives null and DecryptXml2 gives "" for text that the key does not open.
    /// </summary>
    public class Encription
    {
        private static readonly UTF8Encoding StrictUtf8 = new UTF8Encoding(false, true);
        private readonly byte[] key;
        private readonly byte[] fixedIV = new byte[16];

        public Encription(string password)
        {
            using (var sha = SHA256.Create())
                key = sha.ComputeHash(Encoding.UTF8.GetBytes(password ?? ""));
            using (var md5 = MD5.Create())
                Array.Copy(md5.ComputeHash(key), fixedIV, 16);
        }

        public string EncryptXml(string text)
        {
            if (text == null)
                return null;
            return "E" + BitConverter.ToString(Crypt(true, fixedIV, Encoding.UTF8.GetBytes(text))).Replace("-", "");
        }

        public string DecryptXml(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            try
            {
                if (text[0] != 'E' || text.Length % 2 != 1)
                    return null;
                byte[] data = new byte[text.Length / 2];
                for (int i = 0; i < data.Length; i++)
                    data[i] = Convert.ToByte(text.Substring(1 + i * 2, 2), 16);
                return StrictUtf8.GetString(Crypt(false, fixedIV, data));
            }
            catch (Exception)
            {
                return null;
            }
        }

        public string EncryptXml2(string text)
        {
            byte[] iv = new byte[16];
            using (var rng = RandomNumberGenerator.Create())
                rng.GetBytes(iv);
            byte[] cipher = Crypt(true, iv, Encoding.UTF8.GetBytes(text ?? ""));
            byte[] all = new byte[16 + cipher.Length];
            iv.CopyTo(all, 0);
            cipher.CopyTo(all, 16);
            return Convert.ToBase64String(all);
        }

        public string DecryptXml2(string text)
        {
            try
            {
                byte[] all = Convert.FromBase64String(text ?? "");
                if (all.Length < 32)
                    return "";
                byte[] iv = new byte[16];
                Array.Copy(all, iv, 16);
                byte[] cipher = new byte[all.Length - 16];
                Array.Copy(all, 16, cipher, 0, cipher.Length);
                return StrictUtf8.GetString(Crypt(false, iv, cipher));
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Encrypts a password for a device with the RSA public key the device gave (the Base64 body
        /// of a "PUBLIC KEY" or "RSA PUBLIC KEY" block), PKCS#1 v1.5 padding, as Base64. An empty or
        /// unreadable key gives "".
        /// </summary>
        public string EncryptPW(string password, string rsaPublicKey)
        {
            try
            {
                byte[] der = Convert.FromBase64String((rsaPublicKey ?? "").Replace("\r", "").Replace("\n", "").Trim());
                int pos = 0;
                ReadTag(der, ref pos, 0x30);
                if (der[pos] == 0x30)
                {
                    // SubjectPublicKeyInfo: skip the algorithm, then the key is inside the bit string.
                    int algorithmLength = ReadTag(der, ref pos, 0x30);
                    pos += algorithmLength;
                    ReadTag(der, ref pos, 0x03);
                    pos++;
                    ReadTag(der, ref pos, 0x30);
                }
                var parameters = new RSAParameters { Modulus = ReadInteger(der, ref pos), Exponent = ReadInteger(der, ref pos) };
                using (var rsa = new RSACryptoServiceProvider())
                {
                    rsa.ImportParameters(parameters);
                    return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(password ?? ""), false));
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        private byte[] Crypt(bool encrypt, byte[] iv, byte[] data)
        {
            using (var aes = Aes.Create())
            using (var transform = encrypt ? aes.CreateEncryptor(key, iv) : aes.CreateDecryptor(key, iv))
            using (var stream = new MemoryStream())
            {
                using (var crypto = new CryptoStream(stream, transform, CryptoStreamMode.Write))
                    crypto.Write(data, 0, data.Length);
                return stream.ToArray();
            }
        }

        /// <summary>Checks the DER tag at pos and returns the length of its content, leaving pos at the content.</summary>
        private static int ReadTag(byte[] der, ref int pos, byte tag)
        {
            if (der[pos++] != tag)
                throw new FormatException("unexpected DER tag");
            int length = der[pos++];
            if (length > 0x80)
            {
                int bytes = length & 0x7F;
                length = 0;
                for (int i = 0; i < bytes; i++)
                    length = (length << 8) | der[pos++];
            }
            return length;
        }

        private static byte[] ReadInteger(byte[] der, ref int pos)
        {
            int length = ReadTag(der, ref pos, 0x02);
            int start = pos;
            pos += length;
            while (length > 1 && der[start] == 0)
            {
                start++;
                length--;
            }
            byte[] value = new byte[length];
            Array.Copy(der, start, value, 0, length);
            return value;
        }
    }
}
