/*
 * Adds listing, sending, deleting and read-marking of SMS messages, plus a send-progress event, to
 * the authentication contract.
 */
using Informant.SmsMessaging;
using System;
using System.Collections.Generic;


namespace Informant.Engines.SmsMessaging
{
	public interface ISmsEngine : Authentication.IAuthenticationEngine
	{
		bool DeleteSms(string smsId);
		bool MarkReadSms(string smsId, bool isRead);
		IEnumerable<ISms> RetrieveAllSms();
		bool SendSms(ISms sms);
		event EventHandler<SendSmsProgressEventArgs> SendSmsProgressUpdated;
	}
}
