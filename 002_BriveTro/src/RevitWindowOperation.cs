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
            // Wraps the host main window handle so it can serve as an owner even when it is not a WinForms control.
            return new Win32WindowHandle(GetRevitHandle());
        }

        private sealed class Win32WindowHandle : IWin32Window
        {
            private readonly IntPtr handle;

            public Win32WindowHandle(IntPtr handle)
            {
                this.handle = handle;
            }

            public IntPtr Handle
            {
                get { return handle; }
            }
        }
  
    }
}
