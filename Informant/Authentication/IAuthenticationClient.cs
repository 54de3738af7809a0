/*
 * Declares a logon and logoff contract whose current state is exposed through LoggedOn.
 */
namespace Informant.Authentication
{
    public interface IAuthenticationClient
    {
        bool LoggedOn { get; }
        bool LogOn(string username, string password);
        bool LogOff();
    }
}
