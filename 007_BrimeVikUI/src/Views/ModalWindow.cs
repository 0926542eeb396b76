using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using BrimeVik.UI.Commands;

namespace BrimeVik.UI.Views
{
    /// <summary>
    /// 模态窗口基类
    /// </summary>
    public class ModalWindow : BaseWindow
    {
        /// <summary>
        /// 取消对话框的命令
        /// </summary>
        public virtual ICommand CancelCommand { get; }

        /// <summary>
        /// 确认对话框的命令
        /// </summary>
        public virtual ICommand ConfirmCommand { get; }

        private Key pressedKey = Key.None;

        protected ModalWindow()
        {
            this.TitlebarHeight = 36;
            this.ResizeMode = ResizeMode.NoResize;
            this.Background = new SolidColorBrush(Color.FromRgb(246, 247, 250));
            this.ShowMinButton = false;
            this.ShowMaxRestoreButton = false;

            // KeyUp is used instead of KeyDown, and only for a key that was also pressed in this window,
            // so the key that opened the dialog does not trigger its own Escape or Return on release.
            this.PreviewKeyDown += (s, e) => this.pressedKey = e.Key;
            this.KeyUp += ModalWindow_KeyUp;

            // Setting DialogResult closes the window; it only works when the window was opened
            // with ShowDialog.
            this.ConfirmCommand = new DelegateCommand(a => this.DialogResult = true);
            this.CancelCommand = new DelegateCommand(a => this.DialogResult = false);
        }

        /// <summary>
        /// 处理 ESC/Enter 键盘事件
        /// </summary>
        private void ModalWindow_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key != this.pressedKey)
            {
                return;
            }

            // CanExecute is checked first, so an override can turn off keyboard cancel or confirm.
            if (e.Key == Key.Escape && this.CancelCommand.CanExecute(null))
            {
                this.CancelCommand.Execute(null);
            }

            if (e.Key == Key.Return && this.ConfirmCommand.CanExecute(null))
            {
                this.ConfirmCommand.Execute(null);
            }
        }
    }
}
