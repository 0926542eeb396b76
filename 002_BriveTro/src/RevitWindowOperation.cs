using System;
using System.Windows.Forms;

using Autodesk.Windows;

using Autodesk.Revit.UI;

namespace BriveTro
{
    public static class RevitWindowOperation
    {
        /// <summary>
        /// 获取Revit的窗口句柄
        /// </summary>
        public static IntPtr GetRevitHandle()
        {
            // Handle of the host main window, read from the Autodesk.Windows component manager.
            return ComponentManager.ApplicationWindow;
        }

        /// <summary>
        /// 获取Revit的WinForm窗口
        /// </summary>
        public static Form GetRevitWindow()
        {
            // Control.FromHandle only finds controls created by Windows Forms in this process, so
            // this can return null for a native host window.
            return Control.FromHandle(GetRevitHandle()) as Form;
        }

        /// <summary>
        /// 获取Revit的Win32窗口
        /// </summary>
        public static IWin32Window GetRevitWindow_win32()
        {
            // Same lookup as GetRevitWindow, so it can be null for the same reason.
            return Control.FromHandle(GetRevitHandle()) as IWin32Window;
        }
  
    }
}
