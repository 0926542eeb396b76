/*
 * Main application window: the constructor points the service gateways at their base URIs before
 * the XAML is built, the ChannelIndex dependency property forwards each change to the view model,
 * and window events handle hiding instead of closing, prompting for login and opening the search
 * overlay when a letter key is typed.
 */
using System.Windows;
using System.Windows.Input;
using ObneTor;
using BrimeVik.Service.User;
using BrimeVik.UI.Managers;
using BrimeVik.UI.Mixins;
using BrimeVik.UI.Utilities;
using BrimeVik.UI.ViewModels;
using BrimeVik.UI.Interfaces;

namespace BrimeVik.UI.Views
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : BaseWindow, IView
    {
        private static readonly DependencyProperty ChannelIndexProperty = 
            DependencyProperty.Register("ChannelIndex", typeof(int), typeof(MainWindow), 
            new PropertyMetadata(0, (o, e) =>
                {
                    // On every ChannelIndex change, the new value is handed to the view model's
                    // SetProperty under the name CurrentChannelIndex.
                    o.HandleMvvm(null, viewModel => viewModel.SetProperty("CurrentChannelIndex", e.NewValue));
                }));

        public MainWindow()
        {
            // 初始化服务
            Gateway.BASE_URL = new System.Uri(Constants.BIMDB_API_URL);
            // Both URIs are assigned before InitializeComponent, so they are set before any
            // element declared in the XAML is created.
            ObneTor.Service.ObneTorEx.GBimUri = new System.Uri(Constants.GBIM_URL);


            InitializeComponent();
        }

        /// <summary>
        /// 主导航索引
        /// </summary>
        public int ChannelIndex
        {
            get
            {
                return (int)this.GetValue(ChannelIndexProperty);
            }

            set
            {
                this.SetValue(ChannelIndexProperty, value);
            }
        }

        /// <summary>
        /// 关闭时隐藏到托盘
        /// </summary>
        private void MainWindow_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Closing is cancelled and the window hidden only while PlaceFamilyAction is set;
            // otherwise the window closes normally.
            if (SyvitixViewManager.Manager.PlaceFamilyAction != null)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        /// <summary>
        /// 显示登录窗口
        /// </summary>
        private void MainWindow_OnContentRendered(object sender, System.EventArgs e)
        {
            // The login window opens only if no user is signed in once content first renders.
            if (UserManager.Manager.User == null)
            {
                SyvitixViewManager.Manager.ShowLoginWindow(null);
            }
        }

        /// <summary>
        /// 控制全局搜索索框的显示
        /// </summary>
        private void BaseWindow_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            // Only a bare A–Z key opens the search view, e.g. Shift+A or a letter typed into a
            // TextBox does not, nor does any key while the view is already visible.
            if (Keyboard.Modifiers == ModifierKeys.None
                && e.Key >= Key.A && e.Key <= Key.Z
                && !(e.OriginalSource is System.Windows.Controls.TextBox)
                && FlySearchView.Visibility != Visibility.Visible)
            {
                FlySearchView.Show();
            }
        }
    }
}
