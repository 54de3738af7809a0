/*
 * Extends WebClient so HTTP requests made through it carry the current CookieContainer, letting
 * cookies set by one response accompany later requests.
 */
using System;
using System.Net;

namespace Informant.Net
{
    public class CookieWebClient : WebClient
    {
        CookieContainer _cookieContainer;

        public CookieContainer CookieContainer
        {
            get { return _cookieContainer; }
            set { _cookieContainer = value; }
        }

        public CookieWebClient()
        {
            // Starts with an empty container, and assigning the property later makes subsequent
            // requests use the new one.
            CookieContainer = new CookieContainer();
        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);

            // Only HTTP requests take cookies, and requests for other schemes are returned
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
            // Posts an empty body, so only the URL and cookies carry data.
            return UploadString(url, "POST", "");
        }
    }
}
