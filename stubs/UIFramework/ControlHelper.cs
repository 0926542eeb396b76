// Stand-in for UIFramework's UIFramework.ControlHelper: the command id behind a ribbon item.
using Autodesk.Windows;

namespace UIFramework
{
    public static class ControlHelper
    {
        public static string GetCommandId(RibbonItem item) => item.CommandId;
    }
}
