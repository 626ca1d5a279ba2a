namespace IP_Installer.UI.Main_Button_Function.Diagnosis
{
    /// <summary>
    /// The look of a CustomIPInputBoxEx.
    /// </summary>
    public enum TextBoxStatus
    {
        Normal = 0,
    }
}
