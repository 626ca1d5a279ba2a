using System.Windows.Forms;
using IP_Installer.MultiLanguage;
using IP_Installer.UI.Control;

namespace IP_Installer.userControl
{
    /// <summary>
    /// A modal message with one button of the given text, centred on its owner.
    /// </summary>
    public static class CustomMessageBox
    {
        public static void Show(IWin32Window owner, string text, string buttonText)
        {
            using (CustomMsgBox box = new CustomMsgBox(MultilingualOperation.GetTransText(text), "", MessageBoxIcon.None))
            {
                box.SetButtons(new[] { MultilingualOperation.GetTransText(buttonText) });
                box.StartPosition = FormStartPosition.CenterParent;
                box.ShowDialog(owner);
            }
        }
    }
}
