using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Informant.Clients.DataProviders;
using Informant.Clients.DataProviders.Wpf4.InformantService;
using Informant.Clients.ViewModels;
using Informant.Clients.ViewModels.Wpf4;
using Informant.Clients.Views;
using Informant.Clients.Wpf4.Credentials;
using Xunit;

namespace Informant.Tests
{
    /// <summary>
    /// The client's jobs through its view models, with the Controller registrations that the WPF
    /// App makes (the WPF views themselves can't run here), against the service and the Google
    /// stand-in.
    /// </summary>
    public class ClientTests : RunningService
    {
        /// <summary>
        /// Collects every view the view models navigate to, in order; LogOn reads the last one, and
        /// the retry test counts them.
        /// </summary>
        readonly ViewContainer _container = new ViewContainer();

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own ViewContainer and
        /// registrations.
        /// </summary>
        public ClientTests()
        {
            var controller = TestSupport.NewController();
            controller.Register<IInformantServiceDataProvider, InformantServiceDataProvider>();
            controller.Register<IViewContainer>(_container);
            controller.Register<ISmsMessagingView, MessagingView>();
            // Without this, credentials saved by an earlier test would fill the next
            // LogOnViewModel and skew its RememberCredentials.
            CredentialsHelper.RemoveAnySavedCredsFromStorage();
        }

        static void WaitFor(Func<bool> condition)
        {
            // Polls for up to 30 seconds; a condition still false then fails the test instead of
            // hanging it.
            Assert.True(SpinWait.SpinUntil(condition, TimeSpan.FromSeconds(30)));
        }

        /// <summary>
        /// Logs on as the log-on view does and returns the messaging view model it navigated to,
        /// once contacts and groups have loaded.
        /// </summary>
        SmsMessagingViewModel LogOn(LogOnViewModel logOn)
        {
            logOn.Username = TestSupport.Username;
            logOn.Password = TestSupport.Password;
            logOn.LogOn.Execute(null);
            // Log-on runs in the background, so LogOnFailed means something only once
            // IsLogOnInProgress has turned false.
            WaitFor(() => !logOn.IsLogOnInProgress);
            Assert.False(logOn.LogOnFailed);
            // IsType fails the test if the last navigated view is not the MessagingView registered
            // for ISmsMessagingView.
            var messaging = Assert.IsType<MessagingView>(_container.Views.Last()).ViewModel;
            // Contacts and groups load after navigation, so callers would otherwise read
            // half-filled lists.
            WaitFor(() => !messaging.IsLoadingContacts && !messaging.IsLoadingGroups);
            return messaging;
        }

        /// <summary>
        /// Sets the flag before running the command, so the command receives the item with its new
        /// state, as it would from a check box.
        /// </summary>
        static void Select<T>(SmsMessagingViewModel viewModel, SelectableItem<T> item, bool isSelected)
        {
            item.IsSelected = isSelected;
            viewModel.ChangeItemIsSelected.Execute(item);
        }

        [Fact]
        public void LogOnNavigatesToTheMessagingViewAndForgetsCredentialsWithoutRememberMe()
        {
            // Credentials stored under another name make the result visible: if they survived a
            // log-on without remember-me, the last assert would fail.
            CredentialsHelper.SaveCredsToStorage(new IsoCreds("someone@gmail.com", "old"));
            var logOn = new LogOnViewModel();
            // With credentials stored, a new log-on view model starts with remember-me on.
            Assert.True(logOn.RememberCredentials);
            logOn.RememberCredentials = false;

            LogOn(logOn);

            Assert.Null(logOn.LogOnFailureMessage);
            Assert.Null(CredentialsHelper.LoadCredsFromStorage());
        }

        [Fact]
        public void ARetryAfterAWrongPasswordNavigatesOnce()
        {
            var logOn = new LogOnViewModel { Username = TestSupport.Username, Password = "wrong" };
            logOn.LogOn.Execute(null);
            WaitFor(() => !logOn.IsLogOnInProgress);
            Assert.True(logOn.LogOnFailed);

            LogOn(logOn);

            // Allows a second navigation up to 2 seconds to appear and ignores the wait's result;
            // Single then fails if the failed attempt navigated too.
            SpinWait.SpinUntil(() => _container.Views.Count > 1, TimeSpan.FromSeconds(2));
            Assert.Single(_container.Views);
        }

        [Fact]
        public void RememberMeStoresTheCredentialsThatTheNextLogOnViewStartsWith()
        {
            LogOn(new LogOnViewModel { RememberCredentials = true });

            var next = new LogOnViewModel();
            Assert.Equal(TestSupport.Username, next.Username);
            Assert.Equal(TestSupport.Password, next.Password);
            Assert.True(next.RememberCredentials);
            // Clears storage again so these credentials don't outlive the test.
            CredentialsHelper.RemoveAnySavedCredsFromStorage();
        }

        [Fact]
        public void ContactsWithAMobileNumberAndGroupsLoadSorted()
        {
            var messaging = LogOn(new LogOnViewModel());

            // Expected in alphabetical order, and only contacts that have a mobile number.
            Assert.Equal(new[] { "Carlos Diaz", "Eve Adams", "John Smith", "Mary Mary Ann Lee" },
                messaging.Contacts.Select(c => c.Target.FirstName + " " + c.Target.LastName));
            Assert.Equal(new[] { "Climbing club", "Family", "My Contacts" }, messaging.Groups.Select(g => g.Target.Name));
        }

        [Fact]
        public void RecipientsFollowTheSelection()
        {
            var messaging = LogOn(new LogOnViewModel());
            // Chooses whether contact or group selection drives Recipients.
            messaging.TargetingContacts = true;
            var contacts = messaging.Contacts.ToList();

            Select(messaging, contacts[1], true);
            Select(messaging, contacts[2], true);
            // Recipients keep selection order: contacts[1] then contacts[2]; deselecting
            // contacts[1] removes only its number.
            Assert.Equal(new[] { "5555056060", "5551234567" }, messaging.Recipients.Select(p => p.Number));
            Select(messaging, contacts[1], false);
            Assert.Equal(new[] { "5551234567" }, messaging.Recipients.Select(p => p.Number));

            messaging.TargetingContacts = false;
            Select(messaging, messaging.Groups.Single(g => g.Target.Name == "Family"), true);
            // Compared sorted, since this test fixes no order among a group's members.
            Assert.Equal(new[] { "5551234567", "5552223333" }, messaging.Recipients.Select(p => p.Number).OrderBy(n => n));
        }

        [Fact]
        public void SendReportsProgressAndClearsTheMessage()
        {
            var messaging = LogOn(new LogOnViewModel());
            messaging.TargetingContacts = true;
            Select(messaging, messaging.Contacts.First(), true);
            Select(messaging, messaging.Contacts.Last(), true);
            messaging.MessageBody = "Climbing at 6?";

            messaging.SendSms.Execute(null);

            // Checked before waiting: the message box clears as soon as sending starts.
            Assert.Equal(string.Empty, messaging.MessageBody);
            WaitFor(() => !messaging.IsSendingSms);
            // Two recipients, both sent: 2 sent, 0 failed, 2 in total.
            Assert.Equal(new[] { 2, 0, 2 }, new[] { messaging.SentSms, messaging.FailedSms, messaging.TotalSms });
            Assert.Null(messaging.FailedRecipients);
        }

        /// <summary>
        /// Replaces the WPF window's navigation by keeping each view in a list.
        /// </summary>
        class ViewContainer : IViewContainer
        {
            public readonly List<IView> Views = new List<IView>();

            public void Navigate(IView view)
            {
                Views.Add(view);
            }
        }

        /// <summary>
        /// Does what the WPF messaging view does with its view model.
        /// </summary>
        class MessagingView : ISmsMessagingView
        {
            public readonly SmsMessagingViewModel ViewModel = new SmsMessagingViewModel();

            /// <summary>
            /// Initialize runs as the view is built, before LogOn waits on the loading flags.
            /// </summary>
            public MessagingView()
            {
                ViewModel.Initialize();
            }
        }
    }
}
