/*
 * Tests the SMS messaging and log-on view models against a fake data provider, checking group
 * grouping, recipient choice, when sending and logging on are enabled, and how rejected recipients
 * are reported. Each messaging test builds its view model by registering the provider on a new
 * controller and then calling Initialize. xUnit creates a new class instance for each test, so
 * every test gets its own provider and can replace its contacts or rejections freely. Bob belongs
 * to both groups, which is what makes union and intersection give different answers.
 */
using System.Collections.Generic;
using System.Linq;
using Informant.Clients.DataProviders;
using Informant.Clients.DataProviders.Wpf4.InformantService;
using Informant.Clients.ViewModels;
using Informant.Clients.ViewModels.Wpf4;
using Informant.Clients.Wpf4.Credentials;
using Informant.Contacts;
using Xunit;

namespace Informant.Tests
{
    /// <summary>
    /// The view models' own rules, with the contacts and groups handed in by a provider that
    /// needs no service.
    /// </summary>
    public class ViewModelRulesTests
    {
        /// <summary>
        /// Static, so the same Group instances sit in the contacts and in the provider's group
        /// list, and a test can find a group by reference, as `g.Target == Family` does.
        /// </summary>
        static readonly Group Family = new Group { Id = "g1", Name = "Family" };
        static readonly Group Work = new Group { Id = "g2", Name = "Work" };

        /// <summary>
        /// Each contact gets exactly one phone, a mobile, unless a test adds more; for example,
        /// `Person("Bob", "5550002", Family, Work)` is a member of both groups.
        /// </summary>
        static Contact Person(string firstName, string number, params Group[] groups)
        {
            return new Contact
            {
                FirstName = firstName,
                LastName = "Test",
                ServiceModelGroups = groups.ToList(),
                ServiceModelPhones = new List<Phone> { new Phone { Kind = InformationKind.Mobile, Number = number } }
            };
        }

        /// <summary>
        /// Groups are listed Work before Family, and the contacts carry the same group objects.
        /// </summary>
        readonly FakeInformantServiceDataProvider _provider = new FakeInformantServiceDataProvider
        {
            Contacts = new[] { Person("Ann", "5550001", Family), Person("Bob", "5550002", Family, Work), Person("Cid", "5550003", Work) },
            Groups = new[] { Work, Family }
        };

        /// <summary>
        /// The provider is registered before the view model is constructed and initialized, so the
        /// loaded groups and contacts come from this test's fake.
        /// </summary>
        SmsMessagingViewModel LoadedMessagingViewModel()
        {
            TestSupport.NewController().Register<IInformantServiceDataProvider>(_provider);
            var viewModel = new SmsMessagingViewModel();
            viewModel.Initialize();
            return viewModel;
        }

        /// <summary>
        /// The flag is set before the command runs, so the command receives an item that is already
        /// selected.
        /// </summary>
        static void Select<T>(SmsMessagingViewModel viewModel, SelectableItem<T> item)
        {
            item.IsSelected = true;
            viewModel.ChangeItemIsSelected.Execute(item);
        }

        [Fact]
        public void SelectedGroupsGiveTheirMembersByUnionOrByIntersection()
        {
            var viewModel = LoadedMessagingViewModel();
            foreach (var group in viewModel.Groups)
            {
                Select(viewModel, group);
            }

            // With both groups selected, the union holds Ann, Bob and Cid; the numbers are sorted
            // because the test does not rely on their order.
            viewModel.GroupingMethod = GroupingMethod.Disjunctive;
            Assert.Equal(new[] { "5550001", "5550002", "5550003" }, viewModel.Recipients.Select(p => p.Number).OrderBy(n => n));

            // Only Bob is in both Family and Work, so the intersection is his number alone.
            viewModel.GroupingMethod = GroupingMethod.Conjunctive;
            Assert.Equal(new[] { "5550002" }, viewModel.Recipients.Select(p => p.Number));
        }

        [Fact]
        public void ConjunctionOfNoGroupsLeavesNoRecipients()
        {
            var viewModel = LoadedMessagingViewModel();
            // With nothing selected, the conjunctive case gives null while the disjunctive case
            // gives an empty collection, and both results are asserted.
            viewModel.GroupingMethod = GroupingMethod.Conjunctive;
            Assert.Null(viewModel.Recipients);

            viewModel.GroupingMethod = GroupingMethod.Disjunctive;
            Assert.Empty(viewModel.Recipients);
        }

        [Fact]
        public void EachRecipientIsTheMobilePhoneOfItsContact()
        {
            var dee = Person("Dee", "5550004", Family);
            // A home phone is placed ahead of the mobile, so taking the first phone would give
            // 5550009 instead of the expected 5550004.
            dee.ServiceModelPhones.Insert(0, new Phone { Kind = InformationKind.Home, Number = "5550009" });
            _provider.Contacts = new[] { dee };
            var viewModel = LoadedMessagingViewModel();

            Select(viewModel, viewModel.Groups.Single(g => g.Target == Family));
            Assert.Equal("5550004", viewModel.Recipients.Single().Number);
            // The recipient is then picked as a single contact instead of through a group, and it
            // must still be the mobile number.
            viewModel.TargetingContacts = true;
            Select(viewModel, viewModel.Contacts.Single());
            Assert.Equal("5550004", viewModel.Recipients.Single().Number);
        }

        [Fact]
        public void NoContactsFromTheServiceGiveNoRecipientsInsteadOfAnError()
        {
            // A null contact list from the provider must still end loading without throwing.
            _provider.Contacts = null;
            var viewModel = LoadedMessagingViewModel();
            Assert.False(viewModel.IsLoadingContacts);

            // Before any contacts have loaded, too.
            viewModel = new SmsMessagingViewModel();
            // This view model is never initialized, so no contacts have been loaded.
            viewModel.GroupingMethod = GroupingMethod.Disjunctive;
            Assert.Null(viewModel.Recipients);
        }

        [Fact]
        public void SendNeedsRecipientsAndABodyWithinTheMaximumLength()
        {
            var viewModel = LoadedMessagingViewModel();
            var requeries = 0;
            viewModel.SendSms.CanExecuteChanged += (sender, e) => requeries++;
            viewModel.MessageBody = "Hello";
            // There is a body but no recipient yet, so sending stays disabled.
            Assert.False(viewModel.SendSms.CanExecute(null));

            viewModel.TargetingContacts = true;
            Select(viewModel, viewModel.Contacts.First());
            Assert.True(viewModel.SendSms.CanExecute(null));

            // Exactly MaxMessageLength characters is allowed, one more is not, and an empty body
            // is not.
            viewModel.MessageBody = new string('x', viewModel.MaxMessageLength + 1);
            Assert.False(viewModel.SendSms.CanExecute(null));
            viewModel.MessageBody = new string('x', viewModel.MaxMessageLength);
            Assert.True(viewModel.SendSms.CanExecute(null));
            viewModel.MessageBody = string.Empty;
            Assert.False(viewModel.SendSms.CanExecute(null));
            // MessageBody four times and Recipients once; TargetingContacts is not among the names.
            Assert.Equal(5, requeries);
        }

        [Fact]
        public void RejectedRecipientsShowUntilASendSucceeds()
        {
            var viewModel = LoadedMessagingViewModel();
            viewModel.TargetingContacts = true;
            Select(viewModel, viewModel.Contacts.First());
            Select(viewModel, viewModel.Contacts.Last());
            // The fake rejects the first of the two selected recipients.
            _provider.Rejected = viewModel.Recipients.Take(1).ToList();
            viewModel.MessageBody = "Hello";

            viewModel.SendSms.Execute(null);

            Assert.Same(_provider.Rejected, viewModel.FailedRecipients);
            // Two recipients with one rejection give sent 1, failed 1 and total 2.
            Assert.Equal(new[] { 1, 1, 2 }, new[] { viewModel.SentSms, viewModel.FailedSms, viewModel.TotalSms });
            Assert.False(viewModel.IsSendingSms);

            // With no rejections, a successful send clears the earlier failures to null.
            _provider.Rejected = null;
            viewModel.MessageBody = "Hello again";
            viewModel.SendSms.Execute(null);
            Assert.Null(viewModel.FailedRecipients);
        }

        [Fact]
        public void LogOnNeedsBothFieldsAndNoAttemptInProgress()
        {
            TestSupport.NewController();
            // Saved credentials are removed so the new view model starts with empty fields.
            CredentialsHelper.RemoveAnySavedCredsFromStorage();
            var viewModel = new LogOnViewModel();
            var requeries = 0;
            viewModel.LogOn.CanExecuteChanged += (sender, e) => requeries++;
            Assert.False(viewModel.LogOn.CanExecute(null));

            viewModel.Username = "jane.doe@gmail.com";
            Assert.False(viewModel.LogOn.CanExecute(null));
            viewModel.Password = "secret";
            Assert.True(viewModel.LogOn.CanExecute(null));
            viewModel.IsLogOnInProgress = true;
            Assert.False(viewModel.LogOn.CanExecute(null));
            // The three property changes above produce only two CanExecuteChanged raises.
            Assert.Equal(2, requeries);
        }
    }
}
