using System.Windows;
using System.Windows.Input;
using BrimeVik.Service.User;
using BrimeVik.UI.Interfaces;
using BrimeVik.UI.Mixins;
using BrimeVik.UI.ViewModels;

namespace BrimeVik.UI.Views
{
    /// <summary>
    /// The sign-in window of LoginViewModel. Its name, password and remember fields are written to
    /// the view model only (their getters are private; the password box can't be bound at all), so
    /// the remembered credential the view model restores on loading is shown here too. Keys go to
    /// EnterCommand.
    /// </summary>
    public partial class LoginView : BaseWindow, IView
    {
        public LoginView()
        {
            InitializeComponent();
        }

        private void LoginView_Loaded(object sender, RoutedEventArgs e)
        {
            var credential = UserManager.Manager.GetSavedCredential();
            if (credential != null && credential.Remind)
            {
                RememberBox.IsChecked = true;
                UserNameBox.Text = credential.LoginName;
                PasswordBox.Password = credential.Password;
            }
        }

        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            this.HandleMvvm(null, viewModel => viewModel.SetProperty("Password", PasswordBox.Password));
        }

        private void LoginView_KeyUp(object sender, KeyEventArgs e)
        {
            (DataContext as LoginViewModel)?.EnterCommand?.Execute(e);
        }
    }
}
