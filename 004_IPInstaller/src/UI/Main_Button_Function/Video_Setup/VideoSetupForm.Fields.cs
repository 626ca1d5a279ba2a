/*
 * Holds the row-title table that the video-profile list code indexes by IndexNum to name and match
 * rows, and the bitrate-control value handed to that row unless it is NONE.
 */
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IP_Installer.Device.CommonModel;
using IP_Installer.ONVIF.CommandForm;
using IP_Installer.userControl;
using IP_Installer.UI.Main_Button_Function.Video_Setup;
using IP_Installer.UI.Simple_Wizard;
using IP_Installer.WinForm;
using System.Windows.Forms;
using ComboBox = System.Windows.Forms.ComboBox;

namespace IP_Installer.UI.Main_Button_Function.Video_Setup
{
    public partial class VideoSetupForm : Form
    {
        private string[] _listViewDictionary;
        private CommonEnum.BitrateControl _targetBitrateControl;
    }
}
