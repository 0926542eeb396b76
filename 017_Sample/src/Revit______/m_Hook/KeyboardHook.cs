using System;
using System.Windows.Forms;

namespace Revit_机电工具集.m_Hook
{
    /// <summary>
    /// Catches the keys pressed in any window of this thread while it is started, so a tool
    /// window hears them without having the focus.
    /// </summary>
    public class KeyboardHook : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x100, WM_KEYUP = 0x101;

        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;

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
            if (m.Msg != WM_KEYDOWN && m.Msg != WM_KEYUP)
                return false;
            KeyEventArgs e = new KeyEventArgs((Keys)(int)m.WParam | Control.ModifierKeys);
            (m.Msg == WM_KEYDOWN ? KeyDown : KeyUp)?.Invoke(this, e);
            return e.Handled;
        }
    }
}
