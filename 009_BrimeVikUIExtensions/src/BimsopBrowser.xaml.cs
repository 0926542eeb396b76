/*
 * Hosts a web page in one of two engines: a CefSharp Chromium browser built by reflection when
 * CefSharp.Wpf.dll sits beside the assembly, or else the Ie control. Each instance tries the
 * switch on Initialized and, if it fails, subscribes to the static SwitchCore event until
 * Unloaded. Clicking the enable button runs an elevated updater whose exit raises SwitchCore, so
 * every subscribed instance retries the switch. On Loaded, Ie navigates only when neither Chrome
 * is active nor ChromeRequired is set, and the progress indicator hides when either engine
 * finishes loading.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace BrimeVik.UI.Extensions
{
    public partial class BimsopBrowser : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// The Cef browser's address is bound to this, while Ie navigates to it only once on
        /// Loaded, so later changes reach only the Cef browser.
        /// </summary>
        public static readonly DependencyProperty AddressProperty =
            DependencyProperty.Register("Address", typeof(string), typeof(BimsopBrowser));

        /// <summary>
        /// When true, Ie never navigates.
        /// </summary>
        public static readonly DependencyProperty ChromeRequiredProperty =
            DependencyProperty.Register("ChromeRequired", typeof(bool), typeof(BimsopBrowser));

        public static readonly DependencyProperty ChromeRequiredMessageProperty =
            DependencyProperty.Register("ChromeRequiredMessage", typeof(string), typeof(BimsopBrowser),
                                        new PropertyMetadata("您需要启动高级特性后才可浏览"));

        /// <summary>
        /// Written only through the protected IsChrome setter; becomes true once the Cef browser
        /// has replaced Ie.
        /// </summary>
        public static readonly DependencyPropertyKey IsChromePropertyKey =
            DependencyProperty.RegisterReadOnly("IsChrome", typeof(bool), typeof(BimsopBrowser), new PropertyMetadata(false));
        public static readonly DependencyProperty IsChromeProperty = IsChromePropertyKey.DependencyProperty;


        private string AssemblyFolder { get; }
        /// <summary>
        /// Static, so one updater exit reaches the handlers of all subscribed instances.
        /// </summary>
        private static event EventHandler SwitchCore;

        
        public BimsopBrowser()
        {
            // Folder that IsCefPresent searches for the CefSharp assembly.
            AssemblyFolder = Path.GetDirectoryName(GetType().Assembly.Location);
            InitializeComponent();
        }

        #region Property Wrapper
        public string Address
        {
            get { return (string)GetValue(AddressProperty); }
            set { SetValue(AddressProperty, value); }
        }

        public bool ChromeRequired
        {
            get { return (bool)GetValue(ChromeRequiredProperty); }
            set { SetValue(ChromeRequiredProperty, value); }
        }

        public string ChromeRequiredMessage
        {
            get { return (string)GetValue(ChromeRequiredMessageProperty); }
            set { SetValue(ChromeRequiredMessageProperty, value); }
        }

        public bool IsChrome
        {
            get { return (bool)GetValue(IsChromeProperty); }
            protected set { SetValue(IsChromePropertyKey, value); }
        }
        #endregion

        #region Event Handler
        private void UserControl_Initialized(object sender, EventArgs e)
        {
            // A successful switch needs no later retry, so it skips the subscription.
            if (SwitchToChrome()) return;
            SwitchCore += BimsopBrowser_SwitchCore;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if ((!IsChrome) && (!ChromeRequired))
            {
                try
                {
                    // Any navigation exception is swallowed, which leaves the page blank.
                    Ie.Navigate(Address);
                }
                catch { }
            }
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            SwitchCore -= BimsopBrowser_SwitchCore;
        }

        private void BimsopBrowser_SwitchCore(object sender, EventArgs e)
        {
            // Process.Exited, which raises this event, has no synchronizing object and can fire
            // off the UI thread, so the work is marshalled to the dispatcher.
            Dispatcher.Invoke(() =>
                                {
                                    // If the switch still fails, the button is re-enabled so the
                                    // user can retry.
                                    if ((!SwitchToChrome()) && (!EnableChrome.IsEnabled))
                                    {
                                        EnableChrome.IsEnabled = true;
                                    }
                                });
        }

        private void EnableChrome_Click(object sender, RoutedEventArgs e)
        {
            var updateExe = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "BiJiaSuoAutoUpdate.exe");
            if (File.Exists(updateExe))
            {
                // Kept disabled while the updater runs, so it is not started twice.
                EnableChrome.IsEnabled = false;
                // The runas verb asks for elevation and only takes effect with UseShellExecute.
                var info = new ProcessStartInfo
                                    {
                                        UseShellExecute = true,
                                        WorkingDirectory = Environment.CurrentDirectory,
                                        Arguments = "install chrome",
                                        FileName = updateExe,
                                        Verb = "runas",
                                    };
                try
                {
                    var process = new Process { StartInfo = info, EnableRaisingEvents = true };
                    process.Exited += Process_Exited;
                    process.Start();
                }
                catch
                {
                    // Reached, for example, when the elevation prompt is declined.
                    MessageBox.Show("启用失败，请重新以管理员身份运行！", "提示");
                }
            }
            else
            {
                MessageBox.Show("程序被破坏，启用失败，请重新安装！", "提示");
            }
        }

        private void Process_Exited(object sender, EventArgs e)
        {
            // The sender is this control, but the handlers of every subscribed instance run.
            SwitchCore?.Invoke(this, new EventArgs());
        }

        //Called by CefSharp
        public void OnChromeComplete(object sender, EventArgs args)
        {
            // Attached by reflection to FrameLoadEnd in SwitchToChrome; it must stay public
            // because GetMethod with no binding flags finds only public methods.
            HideProgress();
        }

        private void Ie_LoadCompleted(object sender, System.Windows.Navigation.NavigationEventArgs e)
        {
            HideProgress();
        }

        private void HideProgress()
        {
            // Cef events may arrive off the UI thread.
            Dispatcher.Invoke(() => { Progress.Visibility = Visibility.Hidden; });
        }
        #endregion

        private bool SwitchToChrome()
        {
            if (IsCefPresent())
            {
                try
                {
                    // Loaded by name, so the build does not need CefSharp when the file is absent.
                    var cefAssembly = Assembly.Load("CefSharp.Wpf");
                    var cefBrowserType = cefAssembly.GetType("CefSharp.Wpf.ChromiumWebBrowser");
                    var cefAddressProperty = cefBrowserType.GetField("AddressProperty");

                    dynamic cefBrowser = Activator.CreateInstance(cefBrowserType);

                    // AddressProperty is a static field, so the instance passed here is ignored.
                    var addressProperty = cefAddressProperty.GetValue(cefBrowser) as DependencyProperty;
                    BindingOperations.SetBinding(cefBrowser, addressProperty, new Binding("Address") { Source = this });

                    var completeEvent = cefBrowserType.GetEvent("FrameLoadEnd");
                    var method = GetType().GetMethod("OnChromeComplete");
                    var eventHandler = Delegate.CreateDelegate(completeEvent.EventHandlerType, this, method);
                    completeEvent.AddEventHandler(cefBrowser, eventHandler);

                    // The Cef browser is added before Ie is removed; an exception anywhere earlier
                    // keeps Ie and returns false.
                    BrowserContainer.Children.Add(cefBrowser);
                    BrowserContainer.Children.Remove(Ie);
                    IsChrome = true;
                    return true;
                }
                catch { } 
            }
            return false;
        }


        private bool IsCefPresent()
        {
            // Only checks that the file exists; a load that still fails is caught in
            // SwitchToChrome.
            return File.Exists(Path.Combine(AssemblyFolder, "CefSharp.Wpf.dll"));
        }
    }
}
