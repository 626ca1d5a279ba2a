using System.IO;

namespace IP_Installer.Common
{
    /// <summary>
    /// A configuration file chosen for upload to a device: its path and its bytes, read once when
    /// it is chosen.
    /// </summary>
    public class ExportFileData
    {
        public string FileName { get; set; } = string.Empty;

        public byte[] ByteArray { get; set; } = new byte[0];

        public void MakeFileData(string path)
        {
            FileName = path;
            ByteArray = File.ReadAllBytes(path);
        }
    }
}
