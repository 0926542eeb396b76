/*
 * Holds the process-wide signed-in user, raises login and logout events when the session id
 * changes, and remembers whether the session was validated with the service. GetUserAsync
 * validates through SyvitixServices until validated, then returns the cached user; credentials can
 * be saved to an encrypted file under the content folder.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using BrimeVik.Core.Folders;
using BrimeVik.Service.Entities.Response;
using BrimeVik.Tools.OS;

namespace BrimeVik.Service.User
{
  public class UserManager
  {
    #region Fields

    private UserEntity _user;

    private bool _validated;

    #endregion

    #region Properties

    public bool HasLoggedIn => User != null;

    public static UserManager Manager { get; } = new UserManager();

    /// <summary>
    /// Assignment is ignored when old and new SessionId are equal, both null included, so no events
    /// fire and the old object stays. Example: assigning null after user A clears _validated and
    /// raises logout events.
    /// </summary>
    public UserEntity User
    {
      get { return _user; }
      set
      {
        var preId = _user?.SessionId;
        var currId = value?.SessionId;

        if (preId != currId)
        {
          _user = value;

          if (_user != null)
          {
            OnUserLoggedIn();
            _validated = true;
          }
          else
          {
            _validated = false;
            OnUserLoggedOut();
          }
        }
      }
    }

    private string UserCredentialFilePath { get; } =
      Path.Combine(ContentFolder.Default.RootPath, "Credential.dat");

    #endregion

    #region Events

    public event EventHandler UserLoggedIn;

    public event EventHandler UserLoggedOut;

    public event EventHandler UserStatusChanged;

    #endregion

    #region Methods

    private UserManager()
    {
    }

    /// <summary>
    /// The continuation sets _validated before assigning User, so a null result with no previous
    /// user leaves the flag true and later calls skip validation, while a null result replacing a
    /// user resets it through the setter.
    /// </summary>
    public Task<UserEntity> GetUserAsync()
    {
      if (!_validated)
      {
        return SyvitixServices.Services
          .ValidateAsync()
          .ContinueWith(result =>
          {
            _validated = true;
            User = result.Result;

            return User;
          });
      }
      else
      {
        return Task<UserEntity>.Factory.StartNew(() => _user);
      }
    }

    public void SaveCredential()
    {
      ConfigFileHelper.WriteFileEncrypt(User, UserCredentialFilePath, false);
    }

    public UserEntity GetSavedCredential()
    {
      return ConfigFileHelper.ReadFileEncrypt<UserEntity>(UserCredentialFilePath);
    }

    public void DelCredential()
    {
      try
      {
        File.Delete(UserCredentialFilePath);
      }
      catch
      {
      }
    }

    private void OnUserLoggedIn()
    {
      UserLoggedIn?.Invoke(this, EventArgs.Empty);
      UserStatusChanged?.Invoke(this, EventArgs.Empty);
    }

    private void OnUserLoggedOut()
    {
      UserLoggedOut?.Invoke(this, EventArgs.Empty);
      UserStatusChanged?.Invoke(this, EventArgs.Empty);
    }

    #endregion
  }
}
