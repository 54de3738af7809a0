namespace Informant.Clients.Wpf4.Credentials
{
	/// <summary>
	/// The user name and password that CredentialsHelper keeps in isolated storage.
	/// </summary>
	public class IsoCreds
	{
		public IsoCreds()
		{
		}

		public IsoCreds(string username, string password)
		{
			Username = username;
			Password = password;
		}

		public string Username { get; set; }

		public string Password { get; set; }
	}
}
