/*
 * Drives a login form: the view writes UserName, Password and Remember, and LoginCommand validates
 * them, sends a PmUser to PmUsers.login and, on success, stores the access token, the user entity
 * and the saved credential before loading the company theme and raising "UserLogin". Every outcome
 * is reported through NewMessage, which sets the result flag, the text and ShowMessage, and a
 * shared timer hides the message after three seconds. OnInitialized creates the commands and
 * subscribes to theme changes. OnLoaded fills the fields from a remembered credential. Every
 * change to UserName or Password re-evaluates whether the login and Enter commands can run.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using BrimeVik.Service.User;
using BrimeVik.Service.Entities.Response;
using BrimeVik.Tools.Drawing;
using BrimeVik.Tools.OS;
using BrimeVik.UI.Commands;
using BrimeVik.UI.Events;
using Newtonsoft.Json.Linq;
using BrimeVik.UI.Utilities;
using BrimeVik.UI.Theme;
using BrimeVik.Service;
using BrimeVik.UI.Views;
using BrimeVik.UI.Attributes;
using BrimeVik.UI.Properties;
using BrimeVik.UI.Adapter;
using ObneTor;
using ObneTor.Service;

namespace BrimeVik.UI.ViewModels
{
    [TargetView(typeof(LoginView))]
    public class LoginViewModel : BaseViewModel
    {
        #region Properties
        private CornerRadius _cornerRadius = new CornerRadius(0);
        public CornerRadius CornerRadius
        {
            get
            {
                return _cornerRadius;
            }
            private set
            {
                _cornerRadius = value;
                OnPropertyChanged("CornerRadius");
            }
        }
        /// <summary>
        /// Bound to key events from the view; only the Return key is forwarded to LoginCommand.
        /// </summary>
        public ICommand EnterCommand { get; private set; }
        private CornerRadius _leftCornerRadius = new CornerRadius(0);
        public CornerRadius LeftCornerRadius
        {
            get
            {
                return _leftCornerRadius;
            }
            private set
            {
                _leftCornerRadius = value;
                OnPropertyChanged("LeftCornerRadius");
            }
        }
        /// <summary>
        /// Initial caption; once a login attempt finishes, the command sets a different caption,
        /// and it shows a progress caption while the request runs.
        /// </summary>
        private string _loginButtonText = "立即登录";
        public string LoginButtonText
        {
            get
            {
                return _loginButtonText;
            }
            set
            {
                _loginButtonText = value;
                OnPropertyChanged("LoginButtonText");
            }
        }

        public ICommand LoginCommand { get; private set; }
        private string _loginMessage = string.Empty;
        public string LoginMessage
        {
            get
            {
                return _loginMessage;
            }
            set
            {
                _loginMessage = value;
                OnPropertyChanged("LoginMessage");
            }
        }
        /// <summary>
        /// True marks success; the setter also notifies LoginResultIcon and LoginTextForeground
        /// because both are computed from this flag.
        /// </summary>
        private bool _loginResult = true;
        public bool LoginResult
        {
            get
            {
                return _loginResult;
            }
            set
            {
                _loginResult = value;
                OnPropertyChanged("LoginResult");
                OnPropertyChanged("LoginResultIcon");
                OnPropertyChanged("LoginTextForeground");
            }
        }
        /// <summary>
        /// Built once as 96x96 images and shared by every instance; LoginResultIcon chooses between
        /// the two.
        /// </summary>
        private static ImageSource AttentionIcon { get; } = ImageSourceUtility.FromImage(Resources.attention, 96, 96);
        private static ImageSource DoneIcon { get; } = ImageSourceUtility.FromImage(Resources.done, 96, 96);
        public ImageSource LoginResultIcon
        {
            get { return LoginResult ? DoneIcon : AttentionIcon; }
        }
        /// <summary>
        /// Amber for failures and warnings, green for success, chosen by LoginTextForeground.
        /// </summary>
        private static Brush AttentionForground { get; } = new SolidColorBrush(Color.FromRgb(0xF5, 0xA6, 0x23));
        private static Brush DoneForground { get; } = new SolidColorBrush(Color.FromRgb(0x7E, 0xD3, 0x21));
        public Brush LoginTextForeground { get { return LoginResult ? DoneForground : AttentionForground; } }
        private string _password;
        /// <summary>
        /// The getter is private, so the view can push a value but cannot read it back; each set
        /// re-evaluates CanExecute for LoginCommand and EnterCommand.
        /// </summary>
        public string Password
        {
            private get
            {
                return _password;
            }
            set
            {
                _password = value;
                OnPropertyChanged("Password");
                RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// Read after a successful login: when true, the login name and password are copied onto
        /// the user before saving; when false, both fields are cleared.
        /// </summary>
        private bool _remember = false;
        public bool Remember
        {
            private get
            {
                return _remember;
            }
            set
            {
                _remember = value;
                OnPropertyChanged("Remember");
            }
        }
        public ICommand RegisterCommand { get; private set; }
        public ICommand ResetPasswordCommand { get; private set; }
        private CornerRadius _rightCornerRadius = new CornerRadius(0);
        public CornerRadius RightCornerRadius
        {
            get
            {
                return _rightCornerRadius;
            }
            private set
            {
                _rightCornerRadius = value;
                OnPropertyChanged("RightCornerRadius");
            }
        }
        private bool _showMessage = false;
        /// <summary>
        /// Setting true starts a one-shot 3000 ms System.Threading.Timer whose callback sets this
        /// back to false. That callback runs on a thread-pool thread.
        /// </summary>
        public bool ShowMessage
        {
            get
            {
                return _showMessage;
            }
            set
            {
                _showMessage = value;
                if (_showMessage)
                {
                    // The timer is created once and afterwards rescheduled with Change, so a newer
                    // message restarts the three-second countdown instead of adding a second
                    // timer.
                    if (_timer == null)
                    {
                        _timer = new Timer(a => ShowMessage = false, null, 3000, Timeout.Infinite);
                    }
                    else
                    {
                        _timer.Change(3000, Timeout.Infinite);
                    }
                }
                OnPropertyChanged("ShowMessage");
            }
        }
        private Timer _timer;
        private string _userName;
        public string UserName
        {
            private get
            {
                return _userName;
            }
            set
            {
                _userName = value;
                OnPropertyChanged("UserName");
                RaiseCanExecuteChanged();
            }
        }
        
        /// <summary>
        /// Read live from the current theme; the ThemeChanged handler in OnInitialized re-notifies
        /// these three properties.
        /// </summary>
        public SolidColorBrush MainColorBrush { get { return ThemeManager.Instance.CurTheme.MainColorBrush; } }
        public SolidColorBrush SecondColorBrush { get { return ThemeManager.Instance.CurTheme.SecondColorBrush; } }
        public ImageSource TailorLoginLogo { get { return ThemeManager.Instance.CurTheme.TailorLoginLogo; } }
        #endregion
        /// <summary>
        /// Creates every command; until this runs the command properties are null.
        /// </summary>
        public override void OnInitialized()
        {
            // Both links hand Process.Start the home URL combined with "main-page/index" plus a
            // query flag, for example "...main-page/index?register=true".
            RegisterCommand = new DelegateCommand(a => Process.Start(
                new Uri(new Uri(Constants.BIMDB_HOME_URL), "main-page/index") + "?register=true"), null);
            ResetPasswordCommand = new DelegateCommand(a => Process.Start(
                new Uri(new Uri(Constants.BIMDB_HOME_URL), "main-page/index") + "?forgetPassword=true"), null);

            #region LoginCommand
            LoginCommand = new DelegateCommand(async a =>
            {
                // Blank or whitespace input stops here with a warning and sends no request.
                if (string.IsNullOrWhiteSpace(UserName))
                {
                    NewMessage("请输入用户名", false);
                    return;
                }
                if (string.IsNullOrWhiteSpace(Password))
                {
                    NewMessage("请输入密码", false);
                    return;
                }
                // Progress caption shown while the awaited login call is pending.
                LoginButtonText = "登  录  中";

                var user = new PmUser
                {
                    password = Password
                };
                if (UserName.Contains("@"))
                {
                    user.email = UserName;
                }
                else
                {
                    user.cellPhoneNumber = UserName;
                }

                try
                {
                    // Turned on only for this attempt; the finally block turns it off after
                    // success, null result or exception.
                    Gateway.RequestStatusCodeHandling(true);
                    var result = await PmUsers.login(user, null);
                    // A null response is treated as a wrong account or password and exits without
                    // touching user state.
                    if (result == null)
                    {
                        LoginButtonText = "登  录";
                        NewMessage("账号或密码错误", false);
                        return;
                    }

                    // Takes the session id from the response's "id" field; this is set before the
                    // company lookup below.
                    Gateway.SetAccessToken(new AccessToken { id = result.Value<string>("id") });
                    var userEntity = TypeAdapter.ToUserEntity(result);
                    // A linked company whose status is not 1 is dropped, so the user continues
                    // without a company and LoadCompanyTheme receives null.
                    if (userEntity.CompanyInfoId != null)
                    {
                        var company = await CRUDInterface<PmCompany>.FindById(userEntity.CompanyInfoId);
                        if (company.status != 1)
                        {
                            userEntity.CompanyInfoId = null;
                        }
                    }
                    // Must be assigned before the Remember branch, which writes onto this same
                    // user object.
                    UserManager.Manager.User = userEntity;
                    if (Remember)
                    {
                        UserManager.Manager.User.Remind = true;
                        UserManager.Manager.User.LoginName = UserName;
                        UserManager.Manager.User.Password = Password;
                    }
                    else
                    {
                        // Chained assignment clears both fields; each setter re-raises
                        // CanExecuteChanged, so the commands become unavailable.
                        UserName = Password = "";
                    }
                    // Runs in both branches, so a login without Remember still saves the user with
                    // no stored password.
                    UserManager.Manager.SaveCredential();
                    // The theme is loaded from the possibly cleared company id and its id is
                    // written encrypted. "UserLogin" is raised only after all of this is stored.
                    ThemeManager.Instance.LoadCompanyTheme(UserManager.Manager.User.CompanyInfoId);
                    ConfigFileHelper.WriteFileEncrypt(ThemeManager.Instance.CurTheme.Id, ThemeManager.CurrentThemePath, false);
                    EventDispatcher.Raise("UserLogin");

                    LoginButtonText = "登  录";
                    NewMessage("登录成功", true);
                }
                catch (Exception exp)
                {
                    // Server errors arrive as JSON in the inner exception's message. A top-level
                    // "message" of "isDisable" or "login failed" gives the disabled or phone-login
                    // text, and error.message gives the email texts. For example,
                    // {"error":{"message":"login failed"}} maps to the email/password error.
                    LoginButtonText = "登  录";
                    string msg = null;
                    if (exp.InnerException != null)
                    {
                        try
                        {
                            var errObj = JObject.Parse(exp.InnerException.Message);
                            if (errObj.Value<string>("message") == "isDisable")
                            {
                                msg = "您已被禁用";
                            }
                            else if ((errObj.Value<string>("message")) == "login failed")
                            {
                                msg = "手机号或密码错误，请重新输入";
                            }
                            else if (errObj.Value<JObject>("error")?.Value<string>("message") == "login failed")
                            {
                                msg = "邮箱或密码错误，请重新输入";
                            }
                            else if (errObj.Value<JObject>("error")?.Value<string>("message") == "login failed as the email has not been verified")
                            {
                                msg = "您的邮箱尚未验证";
                            }
                            else
                            {
                                // Unrecognised JSON and, in the catch below, text that is not JSON
                                // are shown as the raw inner message.
                                msg = exp.InnerException.Message;
                            }
                        }
                        catch (Newtonsoft.Json.JsonReaderException)
                        {
                            msg = exp.InnerException.Message;
                        }
                    }
                    else
                    {
                        // Without an inner exception the outer exception's own message is shown.
                        msg = exp.Message;
                    }
                    NewMessage(msg, false);
                }
                finally
                {
                    Gateway.RequestStatusCodeHandling(false);
                }
            }, a => !string.IsNullOrWhiteSpace(UserName) && !string.IsNullOrWhiteSpace(Password));
            #endregion
            // A null or non-KeyEventArgs parameter, or any key other than Return, does nothing;
            // its CanExecute matches LoginCommand's.
            EnterCommand = new DelegateCommand(parameter =>
            {
                var keyEventArgs = parameter as KeyEventArgs;
                if (keyEventArgs != null && keyEventArgs.Key == Key.Return)
                    LoginCommand.Execute(null);
            }, a => !string.IsNullOrWhiteSpace(UserName) && !string.IsNullOrWhiteSpace(Password));

            // Theme properties are computed, so only change notifications are needed here.
            ThemeManager.Instance.ThemeChanged += (a, b) =>
            {
                OnPropertyChanged(nameof(MainColorBrush));
                OnPropertyChanged(nameof(SecondColorBrush));
                OnPropertyChanged(nameof(TailorLoginLogo));
            };
        }
        /// <summary>
        /// Restores a saved credential. Remember is assigned first so the check reads the restored
        /// flag, and the name and password are filled only when it is true.
        /// </summary>
        public override void OnLoaded()
        {
            base.OnLoaded();
            var credential = UserManager.Manager.GetSavedCredential();
            if (credential != null)
            {
                Remember = credential.Remind;
                if (Remember)
                {
                    UserName = credential.LoginName;
                    Password = credential.Password;
                }
            }
        }
        /// <summary>
        /// The flag is set before the text so the icon and colour match when ShowMessage (re)starts
        /// the hide timer.
        /// </summary>
        private void NewMessage(string message, bool result)
        {
            LoginResult = result;
            LoginMessage = message;
            ShowMessage = true;
        }
        /// <summary>
        /// The null-conditional calls skip commands that have not been created yet.
        /// </summary>
        private void RaiseCanExecuteChanged()
        {
            TryInvoke(() =>
            {
                (LoginCommand as DelegateCommand)?.RaiseCanExecuteChanged();
                (EnterCommand as DelegateCommand)?.RaiseCanExecuteChanged();
            });
        }
    }
}
