// Stand-in for the Google Data client library, which NuGet does not serve: only the members that
// Informant's GoogleContactsEngine calls. It signs in by account name and password (ClientLogin)
// and reads the contacts and groups feeds over HTTP. With the appSettings key GoogleAddress the
// requests go to that server (the Google stand-in in stubs/GoogleStandIn) instead of Google's.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace Google.GData.Client
{
    public class GDataCredentials
    {
        public GDataCredentials(string username, string password)
        {
            Username = username;
            Password = password;
        }

        internal string Username { get; private set; }

        internal string Password { get; private set; }
    }

    public class RequestSettings
    {
        public RequestSettings(string applicationName)
            : this(applicationName, null)
        {
        }

        public RequestSettings(string applicationName, GDataCredentials credentials)
        {
            ApplicationName = applicationName;
            Credentials = credentials;
            PageSize = -1;
            Maximum = -1;
        }

        internal string ApplicationName { get; private set; }

        internal GDataCredentials Credentials { get; private set; }

        /// <summary>
        /// Follow the feed's next links until the last page (or Maximum entries).
        /// </summary>
        public bool AutoPaging { get; set; }

        /// <summary>
        /// Entries asked for per page; zero or less leaves it to the server.
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// Most entries to return; zero or less means all.
        /// </summary>
        public int Maximum { get; set; }
    }

    public class Feed<T>
    {
        internal Feed(IEnumerable<T> entries)
        {
            Entries = entries;
        }

        public IEnumerable<T> Entries { get; private set; }
    }

    /// <summary>
    /// Talks to the server for one set of request settings: signs in, and fetches feeds with the
    /// token it holds.
    /// </summary>
    public class Service
    {
        private readonly RequestSettings _settings;
        private string _token;

        internal Service(RequestSettings settings)
        {
            _settings = settings;
        }

        /// <summary>
        /// Signs in with the settings' credentials and keeps the token it returns.
        /// </summary>
        public string QueryAuthenticationToken()
        {
            var form = new NameValueCollection
            {
                { "accountType", "HOSTED_OR_GOOGLE" },
                { "Email", _settings.Credentials.Username },
                { "Passwd", _settings.Credentials.Password },
                { "service", "cp" },
                { "source", _settings.ApplicationName }
            };
            string response;
            try
            {
                using (var client = new WebClient())
                {
                    response = Encoding.UTF8.GetString(client.UploadValues(Address("accounts/ClientLogin"), form));
                }
            }
            catch (WebException ex)
            {
                throw SignInFailure(ex);
            }
            _token = Field(response, "Auth");
            return _token;
        }

        public void SetAuthenticationToken(string token)
        {
            _token = token;
        }

        internal string Get(string url)
        {
            try
            {
                using (var client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    client.Headers[HttpRequestHeader.Authorization] = "GoogleLogin auth=" + _token;
                    client.Headers["GData-Version"] = "3.0";
                    return client.DownloadString(url);
                }
            }
            catch (WebException ex)
            {
                throw new GDataRequestException(ex.Message, ex);
            }
        }

        /// <summary>
        /// The path on Google's server, or on the server that the GoogleAddress setting names.
        /// </summary>
        internal static string Address(string path)
        {
            string server = ConfigurationManager.AppSettings["GoogleAddress"];
            return new Uri(new Uri(string.IsNullOrEmpty(server) ? "https://www.google.com/" : server), path).ToString();
        }

        /// <summary>
        /// A refused sign-in answers with lines such as "Error=BadAuthentication".
        /// </summary>
        static Exception SignInFailure(WebException ex)
        {
            string answer = string.Empty;
            if (ex.Response != null)
            {
                using (var reader = new StreamReader(ex.Response.GetResponseStream()))
                {
                    answer = reader.ReadToEnd();
                }
            }
            switch (Field(answer, "Error"))
            {
                case "BadAuthentication":
                    return new InvalidCredentialsException(ex.Message);
                case "CaptchaRequired":
                    return new CaptchaRequiredException(ex.Message, Field(answer, "CaptchaUrl"));
                case "AccountDisabled":
                    return new AccountDisabledException(ex.Message);
                default:
                    return new GDataRequestException(ex.Message, ex);
            }
        }

        static string Field(string answer, string name)
        {
            return answer.Split('\n')
                .Where(line => line.StartsWith(name + "="))
                .Select(line => line.Substring(name.Length + 1).Trim())
                .FirstOrDefault();
        }
    }

    public class GDataRequestException : Exception
    {
        public GDataRequestException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    public class InvalidCredentialsException : Exception
    {
        public InvalidCredentialsException(string message)
            : base(message)
        {
        }
    }

    public class AccountDisabledException : Exception
    {
        public AccountDisabledException(string message)
            : base(message)
        {
        }
    }

    public class CaptchaRequiredException : Exception
    {
        public CaptchaRequiredException(string message, string url)
            : base(message)
        {
            Url = url;
        }

        /// <summary>
        /// Where the user unlocks the account.
        /// </summary>
        public string Url { get; private set; }
    }
}
