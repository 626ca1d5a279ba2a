namespace IP_Installer.UI.Main_Button_Function.Camera_Setup
{
    /// <summary>
    /// A combo box item of the camera setup pages: the text shown (DisplayMember "Text") and the
    /// value sent to the camera (ValueMember "Value").
    /// </summary>
    public class MyPair<TText, TValue>
    {
        public MyPair(TText text, TValue value)
        {
            Text = text;
            Value = value;
        }

        public TText Text { get; set; }

        public TValue Value { get; set; }
    }
}
