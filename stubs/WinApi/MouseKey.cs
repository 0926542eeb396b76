// Stand-in for the Win32 input helpers' MouseKey: mouse_event's button and direction flags.
[System.Flags]
public enum MouseKey
{
    Right = 0x0008,
    Up = 0x0002 << 1,
}
