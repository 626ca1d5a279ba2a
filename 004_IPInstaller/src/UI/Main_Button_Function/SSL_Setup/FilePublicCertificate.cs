/*
 * Lets the user pick a certificate or key file through a modal file dialog that opens on the
 * desktop and filters to the matching extension. The dialog returns the full path, and the out
 * parameter gets the bare file name with the extension text removed. Both pickers live on one
 * shared instance.
 */
using System;
using System.Windows.Forms;


namespace IP_Installer.UI.Main_Button_Function.SSL_Setup
{
    class FilePublicCertificate
    {
        private static FilePublicCertificate _instance = null;
        private static readonly object _padlock = new object();
        public static FilePublicCertificate Instance
        {
            get
            {
                // Checking and creating under the same lock means concurrent first calls still
                // build only one instance.
                lock (_padlock)
                {
                    if (_instance == null)
                    {
                        _instance = new FilePublicCertificate();
                    }
                    return _instance;
                }
            }
        }

        public string OpenCertificateFile(out string fileNamePath)
        {
            using (var OPENFILEDIALOG = new OpenFileDialog())
            {
                OPENFILEDIALOG.Filter = "Security certificate (*.crt)|*.crt|All files(*.*)|*.*";
                OPENFILEDIALOG.FilterIndex = 1;
                OPENFILEDIALOG.RestoreDirectory = true;
                OPENFILEDIALOG.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                // Any result other than OK, such as Cancel, skips to the fallback after the using
                // block.
                if (OPENFILEDIALOG.ShowDialog().Equals(DialogResult.OK))
                {
                    fileNamePath = OPENFILEDIALOG.SafeFileName;
                    // Replace strips the text wherever it occurs, so picking "C:\certs\server.crt"
                    // returns that full path and sets the out value to "server".
                    fileNamePath = fileNamePath.Replace(".crt", "");
                    return OPENFILEDIALOG.FileName;
                }
            }
            // The caller sees null and an empty name.
            fileNamePath = "";
            return null;

        }

        public string OpenKeyFile(out string fileName)
        {
            using (var OPENFILEDIALOG = new OpenFileDialog())
            {
                OPENFILEDIALOG.Filter = "Key file (*.key)|*.key|All files(*.*)|*.*";
                OPENFILEDIALOG.FilterIndex = 1;
                OPENFILEDIALOG.RestoreDirectory = true;
                OPENFILEDIALOG.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                if (OPENFILEDIALOG.ShowDialog().Equals(DialogResult.OK))
                {
                    fileName = OPENFILEDIALOG.SafeFileName;
                    // Strips every ".key" occurrence, the same way as for certificates.
                    fileName = fileName.Replace(".key", "");
                    return OPENFILEDIALOG.FileName;
                }
            }
            fileName = "";
            return null;
        }
    }
}
