// Google stand-in: a small HTTP server on 127.0.0.1 that plays Google's part for Informant, since
// Google's servers can't be reached here. It serves the account of a data file (GoogleData.xml):
// ClientLogin and the contacts and groups feeds for the Google Data library stand-in, and the
// Google Voice web sign-in, SMS inbox, sending, deleting and marking for GoogleSmsEngine. The inbox
// lives in memory: sending adds to it, deleting removes from it, marking changes it.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace GoogleStandIn
{
    public class GoogleServer : IDisposable
    {
        static readonly XNamespace Atom = "http://www.w3.org/2005/Atom";
        static readonly XNamespace GData = "http://schemas.google.com/g/2005";
        static readonly XNamespace GContact = "http://schemas.google.com/contact/2008";
        static readonly Regex PhoneNumber = new Regex(@"^\+?\d{3,15}$");
        const string RelPrefix = "http://schemas.google.com/g/2005#";
        // Small pages, so that reading all contacts takes the next links as it would on a large account.
        const int DefaultPageSize = 3;

        readonly HttpListener _listener = new HttpListener();
        readonly XElement _account;
        readonly HashSet<string> _tokens = new HashSet<string>();
        readonly HashSet<string> _galx = new HashSet<string>();
        // Voice session cookie -> the _rnr_se token that its changes must carry.
        readonly Dictionary<string, string> _sessions = new Dictionary<string, string>();

        public GoogleServer(string dataFile)
        {
            _account = XElement.Load(dataFile);
        }

        public void Start(string prefix)
        {
            _listener.Prefixes.Add(prefix);
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return; // closed
                }
                try
                {
                    lock (_account)
                    {
                        Answer(context);
                    }
                }
                catch (Exception ex)
                {
                    Reply(context, 500, "text/plain", ex.Message);
                }
            }
        }

        void Answer(HttpListenerContext context)
        {
            var request = context.Request;
            // Each answer closes its connection, so no client holds one to a stopped server.
            context.Response.KeepAlive = false;
            string path = request.Url.AbsolutePath.TrimEnd('/');
            NameValueCollection form = new NameValueCollection();
            if (request.HttpMethod == "POST")
            {
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                {
                    form = ParseForm(reader.ReadToEnd());
                }
            }

            switch (path)
            {
                // Only Email and Passwd are checked here, and every refusal answers
                // BadAuthentication; Google's ClientLogin required the service field and could
                // also answer CaptchaRequired or AccountDisabled.
                case "/accounts/ClientLogin":
                    if (IsAccount(form["Email"], form["Passwd"]))
                    {
                        string token = NewId();
                        // Tokens stay valid until the server stops, unlike Google's ClientLogin
                        // tokens, which expired.
                        _tokens.Add(token);
                        Reply(context, 200, "text/plain", "SID=" + NewId() + "\nLSID=" + NewId() + "\nAuth=" + token + "\n");
                    }
                    else
                    {
                        Reply(context, 403, "text/plain", "Error=BadAuthentication\n");
                    }
                    return;
                case "/m8/feeds/contacts/default/full":
                case "/m8/feeds/groups/default/full":
                    string header = request.Headers["Authorization"] ?? string.Empty;
                    if (!_tokens.Contains(header.Replace("GoogleLogin auth=", string.Empty)))
                    {
                        Reply(context, 401, "text/plain", "Token invalid");
                        return;
                    }
                    // Only start-index and max-results shape the feed (see Feed); other query
                    // parameters that Google's Contacts API read, such as q or group, are ignored
                    // here.
                    var entries = path.Contains("/contacts/")
                        ? _account.Elements("contact").Select(ContactEntry)
                        : _account.Elements("group").Select(GroupEntry);
                    Reply(context, 200, "application/atom+xml", Feed(request, entries.ToList()).ToString());
                    return;
                case "/ServiceLoginBox":
                    string galx = NewId();
                    _galx.Add(galx);
                    context.Response.AppendHeader("Set-Cookie", "GALX=" + galx + "; Path=/");
                    Reply(context, 200, "text/html", "<html><body><form action=\"/AccountLoginInfo\" method=\"post\">" +
                        "<input type=\"hidden\" name=\"GALX\" value=\"" + galx + "\">" +
                        "<input type=\"email\" name=\"Email\"><input type=\"password\" name=\"Passwd\"></form></body></html>");
                    return;
                case "/AccountLoginInfo":
                    var cookie = request.Cookies["GALX"];
                    if (cookie == null || cookie.Value != form["GALX"] || !_galx.Remove(cookie.Value) || !IsAccount(form["Email"], form["Passwd"]))
                    {
                        Reply(context, 403, "text/html", "<html><body>The user name or password is incorrect.</body></html>");
                        return;
                    }
                    string session = NewId();
                    _sessions[session] = NewId();
                    context.Response.AppendHeader("Set-Cookie", "SID=" + session + "; Path=/");
                    context.Response.Redirect("/voice/");
                    context.Response.Close();
                    return;
                case "/Logout":
                    var sid = request.Cookies["SID"];
                    if (sid != null)
                    {
                        _sessions.Remove(sid.Value);
                    }
                    Reply(context, 200, "text/html", "<html><body>Signed out</body></html>");
                    return;
            }

            // The Voice pages need the session cookie, and each change its _rnr_se token too.
            var sessionCookie = request.Cookies["SID"];
            string rnrSe;
            if (!path.StartsWith("/voice") || sessionCookie == null || !_sessions.TryGetValue(sessionCookie.Value, out rnrSe)
                || (request.HttpMethod == "POST" && form["_rnr_se"] != rnrSe))
            {
                Reply(context, path.StartsWith("/voice") ? 403 : 404, "text/plain", "Not available");
                return;
            }
            switch (path)
            {
                case "/voice":
                    Reply(context, 200, "text/html", "<html><head><script>var _gcData = { '_rnr_se': '" + rnrSe + "' };</script></head></html>");
                    return;
                case "/voice/inbox/recent/sms":
                    Reply(context, 200, "text/xml", Inbox().ToString());
                    return;
                case "/voice/sms/send":
                    ReplyOk(context, Send(form["phoneNumber"], form["text"]));
                    return;
                case "/voice/inbox/deleteMessages":
                    var deleted = Conversation(form["messages"]);
                    if (deleted != null)
                    {
                        deleted.Remove();
                    }
                    ReplyOk(context, deleted != null);
                    return;
                case "/voice/inbox/mark":
                    var marked = Conversation(form["messages"]);
                    if (marked != null)
                    {
                        marked.SetAttributeValue("read", form["read"] == "1" ? "true" : "false");
                    }
                    ReplyOk(context, marked != null);
                    return;
            }
            Reply(context, 404, "text/plain", "Not found");
        }

        /// <summary>
        /// Reads a form-urlencoded body (System.Web's parser would replace the configuration
        /// system of a process that hosts this server).
        /// </summary>
        static NameValueCollection ParseForm(string body)
        {
            var form = new NameValueCollection();
            foreach (string pair in body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = pair.Split(new[] { '=' }, 2);
                form.Add(Unescape(parts[0]), parts.Length > 1 ? Unescape(parts[1]) : string.Empty);
            }
            return form;
        }

        static string Unescape(string value)
        {
            return Uri.UnescapeDataString(value.Replace('+', ' '));
        }

        bool IsAccount(string email, string password)
        {
            return email == (string)_account.Attribute("email") && password == (string)_account.Attribute("password");
        }

        XElement Conversation(string id)
        {
            return _account.Elements("sms").FirstOrDefault(sms => (string)sms.Attribute("id") == id);
        }

        /// <summary>
        /// Adds the text to the conversation with that number, or to a new one; a recipient that
        /// is no phone number is refused.
        /// </summary>
        bool Send(string phoneNumber, string text)
        {
            if (phoneNumber == null || !PhoneNumber.IsMatch(phoneNumber))
            {
                return false;
            }
            var conversation = _account.Elements("sms").FirstOrDefault(sms => National((string)sms.Attribute("number")) == National(phoneNumber));
            if (conversation == null)
            {
                conversation = new XElement("sms", new XAttribute("id", "t" + NewId().Substring(0, 12)),
                    new XAttribute("number", National(phoneNumber).Length == 10 ? "+1" + National(phoneNumber) : phoneNumber));
                _account.Add(conversation);
            }
            conversation.SetAttributeValue("read", "true");
            conversation.Add(new XElement("message", new XAttribute("me", "true"), text));
            return true;
        }

        static string National(string phoneNumber)
        {
            string digits = Regex.Replace(phoneNumber, @"\D", string.Empty);
            return digits.Length == 11 && digits.StartsWith("1") ? digits.Substring(1) : digits;
        }

        /// <summary>
        /// The inbox as Google Voice answered it: conversation ids, numbers and read state as JSON,
        /// the messages as HTML rows under an element with the conversation's id.
        /// </summary>
        XElement Inbox()
        {
            var conversations = _account.Elements("sms").ToList();
            var json = new JObject(
                new JProperty("messages", new JObject(conversations.Select(sms => new JProperty((string)sms.Attribute("id"), new JObject(
                    new JProperty("id", (string)sms.Attribute("id")),
                    new JProperty("phoneNumber", (string)sms.Attribute("number")),
                    new JProperty("isRead", (bool)sms.Attribute("read"))))))),
                new JProperty("totalSize", conversations.Count));
            var html = new StringBuilder();
            foreach (var sms in conversations)
            {
                html.Append("<div id=\"" + (string)sms.Attribute("id") + "\" class=\"gc-message\"><div class=\"gc-message-message-display\">");
                foreach (var message in sms.Elements("message"))
                {
                    string from = (bool?)message.Attribute("me") == true ? "Me" : (string)sms.Attribute("number");
                    html.Append("<div class=\"gc-message-sms-row\"><span class=\"gc-message-sms-from\">\n    " + from + ":\n  </span>" +
                        "<span class=\"gc-message-sms-text\">" + WebUtility.HtmlEncode(message.Value) + "</span></div>");
                }
                html.Append("</div></div>");
            }
            return new XElement("response", new XElement("json", new XCData(json.ToString())), new XElement("html", new XCData(html.ToString())));
        }

        /// <summary>
        /// One page of an Atom feed, with a next link while entries remain.
        /// </summary>
        XElement Feed(HttpListenerRequest request, List<XElement> entries)
        {
            int start, size;
            if (!int.TryParse(request.QueryString["start-index"], out start) || start < 1)
            {
                start = 1;
            }
            if (!int.TryParse(request.QueryString["max-results"], out size) || size < 1)
            {
                size = DefaultPageSize;
            }
            // The page holds only a title, the entries and a next link; Google's feeds also
            // carried updated, author and openSearch totalResults, startIndex and itemsPerPage
            // elements.
            var feed = new XElement(Atom + "feed",
                new XAttribute(XNamespace.Xmlns + "gd", GData),
                new XAttribute(XNamespace.Xmlns + "gContact", GContact),
                new XElement(Atom + "title", (string)_account.Attribute("email")),
                entries.Skip(start - 1).Take(size));
            if (start - 1 + size < entries.Count)
            {
                string next = request.Url.GetLeftPart(UriPartial.Path) + "?start-index=" + (start + size) + "&max-results=" + size;
                feed.Add(new XElement(Atom + "link", new XAttribute("rel", "next"), new XAttribute("href", next)));
            }
            return feed;
        }

        XElement ContactEntry(XElement contact)
        {
            return new XElement(Atom + "entry",
                new XElement(Atom + "id", EntryId("contacts", (string)contact.Attribute("id"))),
                new XElement(Atom + "title", new XAttribute("type", "text"), (string)contact.Attribute("name")),
                contact.Elements("email").Select(e => new XElement(GData + "email", Kind(e), new XAttribute("address", e.Value))),
                contact.Elements("phone").Select(e => new XElement(GData + "phoneNumber", Kind(e), e.Value)),
                contact.Elements("address").Select(e => new XElement(GData + "postalAddress", Kind(e), e.Value)),
                contact.Elements("organization").Select(e => new XElement(GData + "organization", Kind(e),
                    new XElement(GData + "orgName", (string)e.Attribute("name")),
                    new XElement(GData + "orgTitle", (string)e.Attribute("title")))),
                contact.Elements("member").Select(e => new XElement(GContact + "groupMembershipInfo",
                    new XAttribute("deleted", "false"), new XAttribute("href", EntryId("groups", (string)e.Attribute("group"))))));
        }

        XElement GroupEntry(XElement group)
        {
            string system = (string)group.Attribute("system");
            return new XElement(Atom + "entry",
                new XElement(Atom + "id", EntryId("groups", (string)group.Attribute("id"))),
                new XElement(Atom + "title", system != null ? "System Group: " + group.Value : group.Value),
                system != null ? new XElement(GContact + "systemGroup", new XAttribute("id", system)) : null);
        }

        /// <summary>
        /// A kind with a rel in the data becomes Google's rel URI; any other stays a free label.
        /// </summary>
        static XAttribute Kind(XElement detail)
        {
            string rel = (string)detail.Attribute("rel");
            return rel != null ? new XAttribute("rel", RelPrefix + rel) : new XAttribute("label", (string)detail.Attribute("label") ?? string.Empty);
        }

        string EntryId(string feed, string id)
        {
            return "http://www.google.com/m8/feeds/" + feed + "/" + Uri.EscapeDataString((string)_account.Attribute("email")) + "/base/" + id;
        }

        static string NewId()
        {
            return Guid.NewGuid().ToString("N");
        }

        static void ReplyOk(HttpListenerContext context, bool ok)
        {
            Reply(context, 200, "application/json", new JObject(new JProperty("ok", ok), new JProperty("data", new JObject(new JProperty("code", ok ? 0 : 20)))).ToString());
        }

        static void Reply(HttpListenerContext context, int status, string contentType, string body)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType + "; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
