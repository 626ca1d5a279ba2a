/*
 * Opens the help documents kept in the UserGuide folder beside the executable. RunMannual picks
 * the Korean or English index.html according to the current language, and RunInstallGuide opens
 * one fixed PDF. Both show a translated Not found error when the file is absent or when starting
 * it throws.
 */
using IP_Installer.MultiLanguage;
using System;
using System.IO;
using System.Windows.Forms;
namespace IP_Installer.UI.main
{
    class RunHelper
    {
        public void RunMannual()
        {
            string _userGuidePath;

            // Only an exact match on Korean selects the Korean guide; every other language,
            // including any unrecognised value, falls back to English.
            if (MultilingualOperation.Language == "Korean")
            {
                // Path.Combine receives a single string that is already joined, so it returns it
                // unchanged; the path is really built by the concatenation.
                _userGuidePath = Path.Combine(Application.StartupPath + "\\UserGuide\\Korean\\index.html");
            }
            else
            {
                _userGuidePath = Path.Combine(Application.StartupPath + "\\UserGuide\\English\\index.html");
            }

            // The existence check comes first, so a missing file shows the message without
            // launching anything; a file removed after this check is handled by the catch below.
            if (new FileInfo(_userGuidePath).Exists)
            {
                System.Diagnostics.Process uguide = new System.Diagnostics.Process();
                uguide.StartInfo.CreateNoWindow = true;
                uguide.StartInfo.FileName = _userGuidePath;

                try
                {
                    // The document path is given to Process as its file name, and any exception
                    // from Start produces the same message as a missing file.
                    uguide.Start();
                }
                catch (Exception)
                {

                    MessageBox.Show(MultilingualOperation.GetTransText("Not found"), MultilingualOperation.GetTransText("Fail"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(MultilingualOperation.GetTransText("Not found"), MultilingualOperation.GetTransText("Fail"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region RunInstallGuide
        public void RunInstallGuide()
        {
            string _installGuidePath;

            // Same folder as the user guide, but one fixed file name that does not depend on the
            // language.
            _installGuidePath = Path.Combine(Application.StartupPath + "\\UserGuide\\Operation Guide for Device Manager v0.02_20170911.pdf");

            if (new FileInfo(_installGuidePath).Exists)
            {
                System.Diagnostics.Process iguide = new System.Diagnostics.Process();
                iguide.StartInfo.CreateNoWindow = true;
                iguide.StartInfo.FileName = _installGuidePath;

                try
                {
                    iguide.Start();
                }
                catch (Exception)
                {

                    MessageBox.Show(MultilingualOperation.GetTransText("Not found"), MultilingualOperation.GetTransText("Fail"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(MultilingualOperation.GetTransText("Not found"), MultilingualOperation.GetTransText("Fail"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
