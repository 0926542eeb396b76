// Stand-in for the Win32 input helpers' MouseKey: mouse_event's button and direction flags.
[System.Flags]
public enum MouseKey
{
    Move = 0x0001,
    Left = 0x0002,
    Right = 0x0008,
    Middle = 0x0020,
    Up = 0x0002 << 1,
}
