using System;
using System.Windows;
using BrimeVik.Core;
using BrimeVik.Service.Entities.Response;
using BrimeVik.Service.User;
using BrimeVik.UI.Models;
using BrimeVik.UI.Views;

namespace BrimeVik.UI.Managers
{
    /// <summary>
    /// Opens the windows and places families: a family is handed, as a local .rfa path, to
    /// PlaceFamilyAction, which the host (the Revit add-in) sets; without it families are only
    /// downloaded.
    /// </summary>
    public class SyvitixViewManager
    {
        // Typed object, and the dialogs opened in methods of their own, so that the placing logic
        // loads where WPF is absent.
        private object _mainWindow;

        public static SyvitixViewManager Manager { get; } = new SyvitixViewManager();

        public Action<string> PlaceFamilyAction { get; set; }

        public Window MainWindow
        {
            get { return (Window)(_mainWindow ?? (_mainWindow = new MainWindow())); }
        }

        public void ShowLoginWindow(Window owner)
        {
            var login = new LoginView { Owner = owner ?? MainWindow };
            EventHandler close = (a, b) => login.Dispatcher.Invoke(login.Close);
            UserManager.Manager.UserLoggedIn += close;
            login.ShowDialog();
            UserManager.Manager.UserLoggedIn -= close;
        }

        /// <summary>
        /// A family saved by a newer Revit than the running one is refused with a message; any
        /// other is downloaded and placed. The callback runs when it is over either way.
        /// </summary>
        public async void PlaceFamily(RfaFileEntity rfaFile, Action callback)
        {
            try
            {
                if (rfaFile.Version > SyvitixRuntime.CurrentRuntime.RevitVersion)
                {
                    ShowMessageDialog(string.Format("该族需要Revit{0}或更高版本", rfaFile.Version), "提示");
                    return;
                }
                var path = await BimServer.Instance.DownloadFamily(rfaFile);
                if (path != null)
                {
                    Place(path);
                }
            }
            finally
            {
                callback?.Invoke();
            }
        }

        public void ShowMessageDialog(string message, string header)
        {
            new SimpleMessageDialog(message, header) { Owner = MainWindow }.ShowDialog();
        }

        public void PlaceLocalFamily(RfaFileEntity rfaFile)
        {
            Place(rfaFile.RfaPath);
        }

        private void Place(string path)
        {
            if (PlaceFamilyAction == null)
            {
                MessageManager.Manager.Show("已下载：" + path, MessageType.Info);
                return;
            }
            PlaceFamilyAction(path);
        }
    }
}
