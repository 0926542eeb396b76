// Stand-in for AdWindows' Autodesk.Internal.Windows.RibbonItemExecutedEventArgs: the ribbon item that was run.
using System;
using Autodesk.Windows;

namespace Autodesk.Internal.Windows
{
    public class RibbonItemExecutedEventArgs : EventArgs
    {
        public RibbonItemExecutedEventArgs(RibbonItem item) { Item = item; }
        public RibbonItem Item { get; }
    }
}
