using System.Collections.Generic;
using System.Windows.Input;
using System.Windows.Media;

namespace BrimeVik.UI.Models
{
    /// <summary>
    /// A menu entry: its text, its icons by state, its command and its sub-menu.
    /// </summary>
    public class MenuItem
    {
        public string Text { get; set; }
        public ICommand Command { get; set; }
        public ImageSource IconActive { get; set; }
        public ImageSource IconDisabled { get; set; }
        public ImageSource IconNormal { get; set; }
        public List<MenuItem> SubMenu { get; set; } = new List<MenuItem>();
    }
}
