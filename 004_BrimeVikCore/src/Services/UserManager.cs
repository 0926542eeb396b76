/*
 * Holds the single logged-in user for the process and raises events when that user changes.
 * Assigning User is the only way to log in or out. A non-null value raises UserLoggedIn and then
 * UserStatusChanged; null raises UserLoggedOut and then UserStatusChanged.
 */
using System;
using BrimeVik.Core.Entities.Business;

namespace BrimeVik.Core.Services
{
    public class UserManager
    {
        private UserEntity _user;

        private bool _validated;

        public bool HasLoggedIn
        {
            get
            {
                return this.User != null;
            }
        }

        public UserEntity User
        {
            get
            {
                return this._user;
            }
            set
            {
                long? sessionId = this._user?.SessionId;
                long? newSessionId = value?.SessionId;
                // Changes are detected by SessionId alone. Assigning a different object with the
                // same session id, or assigning null while already logged out, stores nothing and
                // raises no event.
                if (sessionId == newSessionId)
                {
                    return;
                }
                this._user = value;
                UserEntity user1 = this._user;

                if (user1 != null)
                {
                    this.OnUserLoggedIn();
                    this._validated = true;
                }
                else
                {
                    this._validated = false;
                    this.OnUserLoggedOut();
                }
            }
        }

        public static UserManager Manager
        {
            get;
        }

        static UserManager()
        {
            UserManager.Manager = new UserManager();
        }

        private UserManager()
        {

        }

        public event EventHandler UserLoggedIn;

        public event EventHandler UserLoggedOut;

        public event EventHandler UserStatusChanged;

        private void OnUserLoggedIn()
        {
            // Each handler list is copied to a local before the call, so the null check and the
            // call see the same list.
            EventHandler userLoggedIn = this.UserLoggedIn;
            userLoggedIn?.Invoke(this, EventArgs.Empty);
            EventHandler userStatusChanged = this.UserStatusChanged;
            userStatusChanged?.Invoke(this, EventArgs.Empty);

        }

        private void OnUserLoggedOut()
        {
            EventHandler userLoggedOut = this.UserLoggedOut;
            userLoggedOut?.Invoke(this, EventArgs.Empty);
            EventHandler userStatusChanged = this.UserStatusChanged;
            userStatusChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
