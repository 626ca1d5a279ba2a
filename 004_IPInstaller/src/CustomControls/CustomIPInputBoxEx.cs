using IP_Installer.UI.Main_Button_Function.Diagnosis;

namespace IP_Installer
{
    /// <summary>
    /// The skinned IP address box of the IP, register, multicast and diagnosis screens: the
    /// CustomIPInputBox, with the look the designer files set through Style.
    /// </summary>
    public class CustomIPInputBoxEx : CustomControls.CustomIPInputBox
    {
        public TextBoxStatus Style { get; set; } = TextBoxStatus.Normal;
    }
}
