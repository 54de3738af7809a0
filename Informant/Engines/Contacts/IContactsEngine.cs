/*
 * Adds listing of all contacts and all groups to the authentication contract.
 */
using Informant.Contacts;
using System.Collections.Generic;


namespace Informant.Engines.Contacts
{
	public interface IContactsEngine : Authentication.IAuthenticationEngine
	{
		IEnumerable<IContact> RetrieveAllContacts();
		IEnumerable<IGroup> RetrieveAllGroups();
	}
}
