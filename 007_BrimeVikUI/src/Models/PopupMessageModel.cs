namespace BrimeVik.UI.Models
{
    /// <summary>
    /// One pop-up message: its text, its kind and whether it is still shown.
    /// </summary>
    public class PopupMessageModel
    {
        public string Message { get; set; }
        public MessageType Type { get; set; }
        public bool Show { get; set; } = true;
    }
}
