/*
 * Drives GoogleContactsEngine and GoogleSmsEngine directly against the Google server, which the
 * constructor restarts from its data file before each test. Every test therefore starts with the
 * same contacts, groups and two SMS conversations. The contacts tests check how entries map to
 * names, phones, kinds and groups. The SMS tests check sending, progress reports, inbox changes
 * and the end of a session. The last test checks how ErrorHandler maps exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Authentication;
using Informant.Contacts;
using Informant.Engines.Authentication;
using Informant.Engines.ErrorHandling;
using Informant.Engines.Google.Contacts;
using Informant.Engines.Google.SmsMessaging;
using Informant.ErrorHandling;
using Informant.Services.Models.Contacts;
using Informant.Services.Models.SmsMessaging;
using Informant.SmsMessaging;
using Xunit;

namespace Informant.Tests
{
    /// <summary>
    /// The engines against the Google stand-in and the account of its data file.
    /// </summary>
    public class GoogleEnginesTests
    {
        public GoogleEnginesTests()
        {
            TestSupport.StartGoogle();
        }

        /// <summary>
        /// Returns an SMS engine that is already logged on with the test account; the assertion
        /// stops the test early if log-on fails.
        /// </summary>
        static GoogleSmsEngine SignedInSmsEngine()
        {
            var engine = new GoogleSmsEngine();
            Assert.True(engine.LogOn(TestSupport.Username, TestSupport.Password));
            return engine;
        }

        /// <summary>
        /// Builds a one-message Sms addressed to a Mobile phone for each number, in the given
        /// order. Recipients stays a lazy query, so each enumeration creates new Phone objects.
        /// </summary>
        static Sms Message(string text, params string[] numbers)
        {
            return new Sms
            {
                Messages = new[] { new Message { Text = text } },
                Recipients = numbers.Select(number => new Phone { Kind = InformationKind.Mobile, Number = number })
            };
        }

        [Fact]
        public void ContactsComeWithSplitNamesCleanedPhonesKindsAndGroups()
        {
            var engine = new GoogleContactsEngine();
            Assert.True(engine.LogOn(TestSupport.Username, TestSupport.Password));

            var contacts = engine.RetrieveAllContacts().ToList();

            // Five contacts on pages of three: the second page comes through the next link.
            Assert.Equal(5, contacts.Count);
            var john = contacts[0];
            Assert.Equal(new[] { "John", "Smith" }, new[] { john.FirstName, john.LastName });
            Assert.Equal(new[] { "Mary", "Mary Ann Lee" }, new[] { contacts[1].FirstName, contacts[1].LastName });
            Assert.Equal(new[] { "Carlos", "Diaz" }, new[] { contacts[2].FirstName, contacts[2].LastName });

            // The first phone has no extension but still ends in a space, because concatenating a
            // null or empty Extension adds nothing after the separator.
            Assert.Equal(new[] { "Mobile 5551234567 ", "Work 5559876543 12" }, john.Phones.Select(p => p.Kind + " " + p.Number + " " + p.Extension));
            Assert.Equal("5552223333", contacts[1].Phones.First().Number);
            Assert.Equal(new[] { "Mobile 5553017788", "Fax 5553017700" }, contacts[2].Phones.Select(p => p.Kind + " " + p.Number));
            Assert.Equal("5554041212", contacts[3].Phones.Single().Number);
            Assert.Equal(InformationKind.Unknown, contacts[4].Phones.Last().Kind);

            Assert.Equal(InformationKind.Home, john.Emails.Single().Kind);
            Assert.Equal(InformationKind.Unknown, contacts[3].Emails.Single().Kind);
            Assert.Equal("Home 12 Elm Street, Springfield", john.Addresses.Select(a => a.Kind + " " + a.RawAddress).Single());
            Assert.Equal("Work Acme Engineer", john.Organizations.Select(o => o.Kind + " " + o.Name + " " + o.Title).Single());
            // The expected group names include the system group My Contacts, in the same order as
            // the group list.
            Assert.Equal(new[] { "My Contacts", "Family" }, john.Groups.Select(g => g.Name));

            Assert.True(engine.LogOff());
            Assert.False(engine.LoggedOn);
        }

        [Fact]
        public void OddTitlesAndLabelledAddressesKeepTheirContacts()
        {
            // Restarts the server with a different data file in place of the one the constructor
            // loaded, so this test sees only those contacts.
            TestSupport.StartGoogle("OddContacts.xml");
            var engine = new GoogleContactsEngine();
            engine.LogOn(TestSupport.Username, TestSupport.Password);

            // The entries in this file must still come back as contacts instead of breaking the
            // whole retrieval.
            var contacts = engine.RetrieveAllContacts().ToList();

            Assert.Equal(new[] { "Lee", "Lee," }, new[] { contacts[0].FirstName, contacts[0].LastName });
            // The address keeps its text even though its kind comes back as Unknown.
            Assert.Equal("Unknown 1 Lake Road", contacts[0].Addresses.Select(a => a.Kind + " " + a.RawAddress).Single());
            // A contact without usable names is kept, with both names null.
            Assert.Equal(new string[] { null, null }, new[] { contacts[1].FirstName, contacts[1].LastName });
        }

        [Fact]
        public void LogOffDropsTheCachedListsAndTheNextLogOnFetchesWithItsOwnToken()
        {
            var engine = new GoogleContactsEngine();
            engine.LogOn(TestSupport.Username, TestSupport.Password);
            engine.RetrieveAllContacts();

            // After a successful fetch, LogOff must make both retrievals return null.
            engine.LogOff();
            Assert.Null(engine.RetrieveAllContacts());
            Assert.Null(engine.RetrieveAllGroups());

            // A new stand-in knows none of the earlier tokens.
            TestSupport.StartGoogle();
            // The new log-on gets a token from the new server, and the fetch succeeding shows that
            // the engine uses that token and not the earlier one.
            engine.LogOn(TestSupport.Username, TestSupport.Password);
            Assert.Equal(5, engine.RetrieveAllContacts().Count());
        }

        [Fact]
        public void GroupsLoseTheSystemGroupPrefix()
        {
            var engine = new GoogleContactsEngine();
            engine.LogOn(TestSupport.Username, TestSupport.Password);

            var groups = engine.RetrieveAllGroups().ToList();

            // Names are expected without the system-group prefix, while each Id keeps the full
            // feed address.
            Assert.Equal(new[] { "My Contacts", "Family", "Climbing club" }, groups.Select(g => g.Name));
            Assert.All(groups, g => Assert.StartsWith("http://www.google.com/m8/feeds/groups/", g.Id));
        }

        /// <summary>
        /// Supplies one new engine of each kind to the theory. Both implement
        /// IAuthenticationEngine, so the same wrong-password rule is checked for each.
        /// </summary>
        public static IEnumerable<object[]> Engines()
        {
            yield return new object[] { new GoogleContactsEngine() };
            yield return new object[] { new GoogleSmsEngine() };
        }

        [Theory]
        [MemberData(nameof(Engines))]
        public void WrongPasswordRaisesTheAuthenticationErrorWithTheResourceMessage(IAuthenticationEngine engine)
        {
            var error = Assert.Throws<AuthenticationException>(() => engine.LogOn(TestSupport.Username, "wrong"));

            // The exception carries the shared resource message, and LoggedOn stays false after
            // the failed attempt.
            Assert.Equal(ErrorResources.AuthenticationExceptionInvalidCredentialsOrTargetServerAddress, error.Message);
            Assert.False(engine.LoggedOn);
        }

        [Fact]
        public void InboxHoldsTheConversationsWithTheirMessages()
        {
            var inbox = SignedInSmsEngine().RetrieveAllSms().ToList();

            Assert.Equal(new[] { "t5f3a10c2", "t9d41b7e0" }, inbox.Select(sms => sms.Id));
            var first = inbox[0];
            Assert.False(first.IsRead);
            // A conversation's Sender is the other party, while messages the account wrote show
            // "Me" as their sender number.
            Assert.Equal("5551234567", first.Sender.Number);
            Assert.Equal(new[] { "5551234567: Are we still on for Saturday?", "Me: Yes, at 10." },
                first.Messages.Select(m => m.Sender.Number + ": " + m.Text));
            Assert.True(inbox[1].IsRead);
        }

        [Fact]
        public void SendReportsProgressAfterEachRecipientAndListsTheRejectedOnes()
        {
            var engine = SignedInSmsEngine();
            var reports = new List<string>();
            engine.SendSmsProgressUpdated += (sender, e) => reports.Add(e.Sent + "/" + e.Failed + "/" + e.Total);

            // The middle recipient is rejected, yet the third is still sent. The engine tries
            // every recipient and throws SmsException only at the end.
            var error = Assert.Throws<SmsException>(() => engine.SendSms(Message("Meet at the crag", "5553017788", "not a number", "5559990000")));

            // There is one Sent/Failed/Total report after each recipient: 1/0/3 after the first,
            // 1/1/3 after the rejected one and 2/1/3 after the last.
            Assert.Equal(new[] { "1/0/3", "1/1/3", "2/1/3" }, reports);
            Assert.Equal("not a number", error.RejectedRecipients.Single().Number);
            // The message is the resource text filled in with the rejected count 1 and the total
            // 3.
            Assert.Equal(string.Format(ErrorResources.SmsExceptionRecipientsRejected, 1, 3), error.Message);
            var inbox = engine.RetrieveAllSms().ToList();
            // The text sent to a number that already has a conversation is appended to that
            // conversation, here the second in the inbox.
            Assert.Equal("Meet at the crag", inbox[1].Messages.Last().Text);
            // The number with no earlier conversation gets a new one, whose Sender is "Me" and
            // whose only recipient is that number.
            var started = inbox.Single(sms => sms.Id != "t5f3a10c2" && sms.Id != "t9d41b7e0");
            Assert.Equal("Me", started.Sender.Number);
            Assert.Equal("5559990000", started.Recipients.Single().Number);

            // A send with no rejections returns true instead of throwing.
            Assert.True(engine.SendSms(Message("Thanks", "5551234567")));
        }

        [Fact]
        public void DeleteRemovesAConversationAndMarkChangesItsReadState()
        {
            var engine = SignedInSmsEngine();

            Assert.True(engine.MarkReadSms("t5f3a10c2", true));
            Assert.True(engine.DeleteSms("t9d41b7e0"));
            // A second delete of the same id returns false, so DeleteSms reports whether a
            // conversation was actually removed.
            Assert.False(engine.DeleteSms("t9d41b7e0"));

            var inbox = engine.RetrieveAllSms().ToList();
            Assert.True(inbox.Single().IsRead);
            Assert.True(engine.MarkReadSms("t5f3a10c2", false));
            Assert.False(engine.RetrieveAllSms().Single().IsRead);
        }

        [Fact]
        public void LogOffEndsTheSmsSession()
        {
            var engine = SignedInSmsEngine();

            Assert.True(engine.LogOff());

            Assert.False(engine.LoggedOn);
            // After LogOff the SMS engine refuses calls with AuthenticationException, unlike the
            // contacts engine, which returns null.
            Assert.Throws<AuthenticationException>(() => engine.RetrieveAllSms());
        }

        [Fact]
        public void ErrorHandlerTurnsRefusalsIntoAuthenticationErrorsAndWrapsTheRest()
        {
            var handler = new ErrorHandler();
            var serverError = new WebException(ErrorResources.WebExceptionInternalServerErrorMessage);
            var notFound = new WebException("The remote server returned an error: (404) Not Found.");

            // A WebException carrying the internal-server-error resource text counts as a refusal
            // and is wrapped in AuthenticationException as its inner exception.
            Assert.Same(serverError, Assert.Throws<AuthenticationException>(() => handler.MakeExceptionClientFriendly(serverError)).InnerException);
            // An ArgumentNullException also becomes an AuthenticationException.
            Assert.Throws<AuthenticationException>(() => handler.MakeExceptionClientFriendly(new ArgumentNullException("username")));
            // Any other WebException, here a 404, is rethrown as the same object.
            Assert.Same(notFound, Assert.Throws<WebException>(() => handler.MakeExceptionClientFriendly(notFound)));
            // Exceptions of other types surface as InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => handler.MakeExceptionClientFriendly(new FormatException()));
        }
    }
}
