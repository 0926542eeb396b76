/*
 * Contract to sign in with credentials, validate the current session and sign out.
 */
using BrimeVik.Core.Entities.Business;

namespace BrimeVik.Core.Interfaces
{
    public interface IAuthenticationService
    {
        UserEntity Signin(string userName, string password);

        UserEntity Validate();

        void Signout();
    }
}
