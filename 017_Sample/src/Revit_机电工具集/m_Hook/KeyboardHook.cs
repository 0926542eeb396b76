using System;
using System.Windows.Forms;

namespace Revit_机电工具集.m_Hook
{
    /// <summary>
    /// Catches the keys pressed down in any window of this thread while it is started, so a tool
    /// window hears them without having the focus.
    /// </summary>
    public class KeyboardHook : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x100;

        public event KeyEventHandler KeyDown;

        public void Start()
        {
            Application.AddMessageFilter(this);
        }

        public void Stop()
        {
            Application.RemoveMessageFilter(this);
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_KEYDOWN)
                return false;
            KeyEventArgs e = new KeyEventArgs((Keys)(int)m.WParam | Control.ModifierKeys);
            KeyDown?.Invoke(this, e);
            return e.Handled;
        }
    }
}
