/*
 * WebClient that shares one cookie container across its requests, so cookies set by one response
 * are sent on later calls.
 */
using System;
using System.Net;


namespace Informant.Engines.Net
{
	public class CookieWebClient : WebClient
	{
		public CookieContainer CookieContainer { get; set; }

		public CookieWebClient()
		{
			CookieContainer = new CookieContainer();
		}

		protected override WebRequest GetWebRequest(Uri address)
		{
			WebRequest request = base.GetWebRequest(address);
			// Only HTTP requests get the container; requests for other schemes are returned
			// unchanged.
			if (request is HttpWebRequest)
			{
				(request as HttpWebRequest).CookieContainer = CookieContainer;
			}
			return request;
		}

		public string SimpleGet(string url)
		{
			return DownloadString(url);
		}

		public string SimplePost(string url)
		{
			// Posts an empty body and returns the response text.
			return UploadString(url, "POST", "");
		}
	}
}
