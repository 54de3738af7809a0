/*
 * Contract for engines that log on and off and report session state.
 */
namespace Informant.Engines.Authentication
{
	public interface IAuthenticationEngine
	{
		bool LoggedOn { get; }
		bool LogOn(string username, string password);
		bool LogOff();
	}
}
