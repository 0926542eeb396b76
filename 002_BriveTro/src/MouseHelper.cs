/*
 * Releases the right mouse button with a synthetic button-up event, then sends two Escape down/up
 * key pairs through the WinApi wrappers.
 */
using System.Windows.Forms;

namespace BriveTro
{
    public class MouseHelper
    {
        public static void ReleaseRightMouseButtonAfterHook()
        {
            WinApi.mouse_event((MouseKey.Right | MouseKey.Up), 0, 0, 0, 0);
            WinApi.keybd_event(Keys.Escape, 0, 0, 0);
            WinApi.keybd_event(Keys.Escape, 0, 2, 0);
            WinApi.keybd_event(Keys.Escape, 0, 0, 0);
            WinApi.keybd_event(Keys.Escape, 0, 2, 0);
        }
    }
}
