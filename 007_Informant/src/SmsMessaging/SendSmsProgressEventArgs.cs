using System;

namespace Informant.SmsMessaging
{
	public class SendSmsProgressEventArgs : EventArgs
	{
		private static SendSmsProgressEventArgs _empty;
		/// <summary>
		/// Shared instance with Sent, Failed and Total all zero, because the private constructor
		/// leaves them at their defaults.
		/// </summary>
		public static SendSmsProgressEventArgs Empty
		{
			get
			{
				if (_empty == null)
				{
					_empty = new SendSmsProgressEventArgs();
				}

				return _empty;
			}
		}

		public int Sent { get; private set; }
		public int Failed { get; private set; }
		public int Total { get; private set; }

		private SendSmsProgressEventArgs()
		{
		}

		public SendSmsProgressEventArgs(int sent, int failed, int total)
		{
			Sent = sent;
			Failed = failed;
			Total = total;
		}
	}
}
