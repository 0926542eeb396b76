// Stand-in for AdWindows' Autodesk.Windows.ComponentManager: the host's main window and the ribbon's ItemExecuted event.
using System;

namespace Autodesk.Windows
{
    public static class ComponentManager
    {
        /// <summary>The host's main window handle: none, the stand-in host has no window.</summary>
        public static IntPtr ApplicationWindow => IntPtr.Zero;

        public static event EventHandler<Autodesk.Internal.Windows.RibbonItemExecutedEventArgs> ItemExecuted;

        /// <summary>The ribbon's part: a ribbon item was clicked.</summary>
        public static void RaiseItemExecuted(RibbonItem item) =>
            ItemExecuted?.Invoke(null, new Autodesk.Internal.Windows.RibbonItemExecutedEventArgs(item));
    }
}
