/*
 * Runs each client job through InformantServiceDataProvider against InformantService, which is
 * hosted by RunningService. RunningService restarts the Google server and the provider's shared
 * context for each test. Calls complete through events, so Await subscribes a handler, starts the
 * call and blocks until the first event arrives or 30 seconds pass. Fault details are checked on
 * the server through the FaultRecorder that the constructors hand to RunningService as a service
 * behavior.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using Informant.Clients.DataProviders;
using Informant.Clients.DataProviders.Wpf4.InformantService;
using Informant.Contacts;
using Xunit;
using AuthorizationFault = Informant.Services.Faults.AuthorizationFault;
using SendSmsFault = Informant.Services.Faults.SendSmsFault;

namespace Informant.Tests
{
    /// <summary>
    /// Each service job through the client's InformantServiceDataProvider, against InformantService
    /// in a ServiceHost with the hosts' endpoints, and the Google stand-in.
    /// </summary>
    public class ServiceTests : RunningService
    {
        readonly FaultRecorder _faults;
        readonly InformantServiceDataProvider _provider = new InformantServiceDataProvider();

        /// <summary>
        /// xUnit calls this public constructor. It creates the recorder once and passes it on
        /// through the private constructor, so the same object is both the host's behavior and the
        /// _faults that the tests read.
        /// </summary>
        public ServiceTests()
            : this(new FaultRecorder())
        {
        }

        ServiceTests(FaultRecorder faults)
            : base(faults)
        {
            _faults = faults;
        }

        /// <summary>
        /// Subscribes before starting so that a synchronous answer is not missed, and TrySetResult
        /// keeps only the first event if the handler fires again. Handlers are never removed, so on
        /// one provider each Await adds another subscriber to that event.
        /// </summary>
        static T Await<T>(Action<EventHandler<T>> subscribe, Action start) where T : EventArgs
        {
            var answer = new TaskCompletionSource<T>();
            subscribe((sender, e) => answer.TrySetResult(e));
            start();
            // Asserting on the wait turns a missing callback into a failure that names the awaited
            // event type, instead of a hang.
            Assert.True(answer.Task.Wait(TimeSpan.FromSeconds(30)), typeof(T).Name + " did not arrive");
            return answer.Task.Result;
        }

        LogOnCompletedEventArgs LogOn()
        {
            // Logs on with the test account through LogUserOnAsync and returns the
            // LogOnAsyncCompleted arguments, so callers can check Succeeded and ErrorMessage.
            return Await<LogOnCompletedEventArgs>(h => _provider.LogOnAsyncCompleted += h, () => _provider.LogUserOnAsync(TestSupport.Username, TestSupport.Password));
        }

        IList<Informant.SmsMessaging.ISms> Inbox()
        {
            return Await<RetrieveAllSmsEventArgs>(h => _provider.RetrieveAllSmsAsyncCompleted += h, _provider.RetrieveAllSmsAsync).AllSms.ToList();
        }

        /// <summary>
        /// Unlike the engine tests' helper, this one materialises Recipients with ToList, so every
        /// enumeration sees the same Phone objects.
        /// </summary>
        static Sms Message(string text, params string[] numbers)
        {
            return new Sms
            {
                Messages = new[] { new Message { Text = text } },
                Recipients = numbers.Select(number => new Phone { Kind = InformationKind.Mobile, Number = number }).ToList()
            };
        }

        [Fact]
        public void LogOnSucceedsOnceBothServicesSignedIn()
        {
            var logOn = LogOn();

            Assert.True(logOn.Succeeded);
            Assert.Null(logOn.ErrorMessage);
        }

        [Fact]
        public void ContactsArriveWithTheirDetails()
        {
            LogOn();

            var contacts = Await<RetrieveContactsEventArgs>(h => _provider.RetrieveContactsAsyncCompleted += h, _provider.RetrieveContactsAsync).Contacts.ToList();

            Assert.Equal(new[] { "John", "Mary", "Carlos", "Dana", "Eve" }, contacts.Select(c => c.FirstName));
            var john = contacts[0];
            Assert.Equal("Smith", john.LastName);
            // The Mobile and Work phones keep their order and kinds through the service and the
            // client mapping.
            Assert.Equal(new[] { "Mobile 5551234567", "Work 5559876543" }, john.Phones.Select(p => p.Kind + " " + p.Number));
            Assert.Equal("john.smith@example.com", john.Emails.Single().Address);
            Assert.Equal("Home 12 Elm Street, Springfield", john.Addresses.Select(a => a.Kind + " " + a.RawAddress).Single());
            Assert.Equal("Acme Engineer", john.Organizations.Select(o => o.Name + " " + o.Title).Single());
            Assert.Equal(new[] { "My Contacts", "Family" }, john.Groups.Select(g => g.Name));
        }

        [Fact]
        public void GroupsArrive()
        {
            LogOn();

            var groups = Await<RetrieveGroupsEventArgs>(h => _provider.RetrieveGroupsAsyncCompleted += h, _provider.RetrieveGroupsAsync).Groups;

            Assert.Equal(new[] { "My Contacts", "Family", "Climbing club" }, groups.Select(g => g.Name));
        }

        [Fact]
        public void SendReportsProgressForEachRecipientThenTheResult()
        {
            LogOn();
            var progress = new List<string>();
            // This handler is subscribed outside Await, so it stays on the provider for both sends
            // in this test.
            _provider.SendSmsAsyncProgressReported += (sender, e) => progress.Add(e.Sent + "/" + e.Failed + "/" + e.Total);

            var sent = Await<SendSmsCompletedEventArgs>(h => _provider.SendSmsAsyncCompleted += h, () => _provider.SendSmsAsync(Message("On my way", "5553017788", "5559990000")));

            Assert.True(sent.Succeeded);
            Assert.Null(sent.FailedRecipients);
            // With two recipients that are both accepted, there is one report after each: 1/0/2,
            // then 2/0/2.
            Assert.Equal(new[] { "1/0/2", "2/0/2" }, progress);
            // The sent text ends the second conversation, read back through the service.
            Assert.Equal("On my way", Inbox()[1].Messages.Last().Text);

            // The next send through the same provider reports each step once.
            progress.Clear();
            Await<SendSmsCompletedEventArgs>(h => _provider.SendSmsAsyncCompleted += h, () => _provider.SendSmsAsync(Message("Here", "5553017788", "5559990000")));
            Assert.Equal(new[] { "1/0/2", "2/0/2" }, progress);
        }

        [Fact]
        public void InboxArrivesWithItsConversations()
        {
            LogOn();

            var inbox = Inbox();

            Assert.Equal(new[] { "t5f3a10c2", "t9d41b7e0" }, inbox.Select(sms => sms.Id));
            Assert.Equal(new[] { false, true }, inbox.Select(sms => sms.IsRead));
            Assert.Equal(new[] { "Are we still on for Saturday?", "Yes, at 10." }, inbox[0].Messages.Select(m => m.Text));
            Assert.Equal("5551234567", inbox[0].Sender.Number);
        }

        [Fact]
        public void DeleteRemovesAThread()
        {
            LogOn();

            var deleted = Await<ChangeSmsCompletedEventArgs>(h => _provider.DeleteSmsAsyncCompleted += h, () => _provider.DeleteSmsAsync("t9d41b7e0"));

            Assert.Equal("t9d41b7e0", deleted.SmsId);
            Assert.True(deleted.Succeeded);
            Assert.Equal(new[] { "t5f3a10c2" }, Inbox().Select(sms => sms.Id));
        }

        [Fact]
        public void MarkReadChangesTheReadState()
        {
            LogOn();

            var marked = Await<ChangeSmsCompletedEventArgs>(h => _provider.MarkReadSmsAsyncCompleted += h, () => _provider.MarkReadSmsAsync("t5f3a10c2", true));

            Assert.Equal("t5f3a10c2", marked.SmsId);
            Assert.True(marked.Succeeded);
            Assert.True(Inbox()[0].IsRead);
        }

        [Fact]
        public void LogOffIsAnsweredByBothServices()
        {
            // With no channel open, both sides count as logged off at once.
            Assert.True(Await<LogOffCompletedEventArgs>(h => _provider.LogOffAsyncCompleted += h, _provider.LogUserOffAsync).Succeeded);
            // This time log-off follows a completed log-on and must still report success.
            LogOn();

            Assert.True(Await<LogOffCompletedEventArgs>(h => _provider.LogOffAsyncCompleted += h, _provider.LogUserOffAsync).Succeeded);
        }

        // Mono does not deliver a fault reply on a duplex channel (the caller times out), so the
        // faults are checked where the service throws them; the client still hears of the failure.

        [Fact]
        public void WrongPasswordFaultsBothLogOnsWithTheAuthorizationMessage()
        {
            // The client event only reports failure; the detail of each fault is read from the
            // recorder.
            var logOn = Await<LogOnCompletedEventArgs>(h => _provider.LogOnAsyncCompleted += h, () => _provider.LogUserOnAsync(TestSupport.Username, "wrong"));

            Assert.False(logOn.Succeeded);
            // Two faults are expected, one for each log-on the service attempts. Each must be an
            // AuthorizationFault carrying the resource message.
            var faults = _faults.Await(2);
            Assert.All(faults, fault => Assert.Equal(ErrorResources.AuthenticationExceptionInvalidCredentialsOrTargetServerAddress,
                Assert.IsType<FaultException<AuthorizationFault>>(fault).Detail.Message));
        }

        [Fact]
        public void RejectedRecipientFaultsTheSendWithTheRejectedPhones()
        {
            LogOn();
            var progress = new List<string>();
            _provider.SendSmsAsyncProgressReported += (sender, e) => progress.Add(e.Sent + "/" + e.Failed + "/" + e.Total);

            // This send is started without Await, because the test's evidence is the fault
            // recorded on the server, not the client's completion event.
            _provider.SendSmsAsync(Message("On my way", "5553017788", "Me"));

            // The recipient "Me" is rejected, and it is the only phone listed in the SendSmsFault
            // detail.
            var fault = Assert.IsType<FaultException<SendSmsFault>>(_faults.Await(1).Single());
            Assert.Equal("Me", fault.Detail.RejectedRecipients.Single().Number);
            // The one-way progress callbacks may still be on their way after the fault.
            SpinWait.SpinUntil(() => progress.Count == 2, TimeSpan.FromSeconds(10));
            // The first recipient is sent (1/0/2) before "Me" is rejected (1/1/2).
            Assert.Equal(new[] { "1/0/2", "1/1/2" }, progress);
        }
    }
}
