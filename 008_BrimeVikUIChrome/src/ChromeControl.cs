/*
 * Hosts a Chromium browser inside a user control, resolving the browser type by name at run time.
 * Create decides whether the control can be built and sets Address. The Loaded handler then builds
 * the browser, copies Address into it, hooks its FrameLoadEnd event to OnChromeComplete and adds
 * it to BrowserContainer. When that event fires, Progress is hidden.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace BrimeVik.UI.Chrome {
    /// <summary>
    ///     Interaction logic for ChromeControl.xaml
    /// </summary>
    public partial class ChromeControl : UserControl {
        public static readonly DependencyProperty AddressProperty =
            DependencyProperty.RegisterAttached("Address", typeof (string), typeof (ChromeControl));

        /// <summary>
        /// Set only after the browser has been added, so a repeated Loaded event adds no second
        /// browser, while a failed attempt is tried again on the next load.
        /// </summary>
        private bool _browserAdded;

        public ChromeControl() {
            InitializeComponent();
        }

        public string Address {
            get { return (string) GetValue(AddressProperty); }
            set { SetValue(AddressProperty, value); }
        }

        /// <summary>
        /// Returns null when revitVersion is not 2019 and no CefSharp.Wpf.dll sits beside the
        /// executing assembly, or when construction throws, so callers must handle null.
        /// </summary>
        public static UIElement Create(int revitVersion, string url) {
            var chromePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                "CefSharp.Wpf.dll");
            if (revitVersion == 2019 || File.Exists(chromePath)) {
                try {
                    return new ChromeControl {Address = url};
                }
                catch {
                }
            }
            return null;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e) {
            if (_browserAdded) {
                return;
            }
            try {
                var assembly = Assembly.Load("CefSharp.Wpf");
                var chromeType = assembly.GetType("CefSharp.Wpf.ChromiumWebBrowser");
                dynamic browser = Activator.CreateInstance(chromeType);
                browser.Address = Address;
                var eventInfo = chromeType.GetEvent("FrameLoadEnd");
                // GetMethod without binding flags finds only public methods, so OnChromeComplete
                // must stay public for this lookup.
                var methodInfo = GetType().GetMethod("OnChromeComplete");
                var handler = Delegate.CreateDelegate(eventInfo.EventHandlerType, this, methodInfo);
                eventInfo.AddEventHandler(browser, handler);
                BrowserContainer.Children.Add(browser);
                _browserAdded = true;
            }
            catch {
            }
        }

        public void OnChromeComplete(object sender, EventArgs args) {
            Dispatcher.Invoke(() => Progress.Visibility = Visibility.Hidden);
        }
    }
}
