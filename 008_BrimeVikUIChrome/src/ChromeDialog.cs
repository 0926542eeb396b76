/*
 * Shows a Chromium browser in a window, resolving the browser type by name when the window loads.
 * The browser is given the Address value, and Progress is hidden once its FrameLoadEnd event
 * fires. Any exception during that setup is caught and ignored.
 */
using System;
using System.Reflection;
using System.Windows;

namespace BrimeVik.UI.Chrome {
    /// <summary>
    ///     Interaction logic for ChromeDialog.xaml
    /// </summary>
    public partial class ChromeDialog : Window {
        public static readonly DependencyProperty AddressProperty =
            DependencyProperty.Register("Address", typeof (string), typeof (ChromeDialog));

        public ChromeDialog() {
            InitializeComponent();
        }

        public string Address {
            get { return (string) GetValue(AddressProperty); }
            set { SetValue(AddressProperty, value); }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e) {
            try {
                var assembly = Assembly.Load("CefSharp.Wpf");
                var chromeType = assembly.GetType("CefSharp.Wpf.ChromiumWebBrowser");
                dynamic browser = Activator.CreateInstance(chromeType);
                browser.Address = Address;
                var eventInfo = chromeType.GetEvent("FrameLoadEnd");
                // The handler is found by name among public methods, so OnChromeComplete must stay
                // public and remain compatible with the event's delegate type for CreateDelegate
                // to bind it.
                var methodInfo = GetType().GetMethod("OnChromeComplete");
                var handler = Delegate.CreateDelegate(eventInfo.EventHandlerType, this, methodInfo);
                eventInfo.AddEventHandler(browser, handler);
                BrowserContainer.Children.Add(browser);
            }
            catch {
            }
        }

        public void OnChromeComplete(object sender, EventArgs args) {
            // Dispatcher.Invoke runs the change on the window's own thread, whichever thread
            // raises the event.
            Dispatcher.Invoke(() => { Progress.Visibility = Visibility.Hidden; });
        }
    }
}
