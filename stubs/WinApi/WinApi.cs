// Stand-in for the Win32 input helpers' WinApi (user32 mouse_event / keybd_event): there is no Windows input queue here, so the events go nowhere.
using System.Windows.Forms;

public static class WinApi
{
    public static void mouse_event(MouseKey flags, int dx, int dy, int data, int extraInfo) { }

    public static void keybd_event(Keys key, byte scan, int flags, int extraInfo) { }
}
