/*
 * Backs an SMS composing screen. Initialize starts asynchronous loads of contacts and groups, and
 * their completion handlers fill Contacts and Groups with selectable wrappers. Selection toggles
 * reported through ChangeItemIsSelectedHandler are tracked in two private lists; each toggle, and
 * each GroupingMethod change, rebuilds Recipients as first mobile phones, taken either from the
 * selected contacts or from contacts matching the selected groups. Sending is allowed when the
 * body is non-empty, within MaxMessageLength, and has recipients. SendSmsHandler builds the
 * message through the subclass's GenerateSms and starts the send, whose progress and completion
 * events update the counters, FailedRecipients and IsSendingSms.
 */
using Informant.Clients.DataProviders;
using Informant.Clients.Views;
using Informant.Contacts;
using Informant.SmsMessaging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Informant.Clients.ViewModels {
	public abstract class SmsMessagingBaseViewModel : BaseViewModel {
		#region Fields

		//Sending status
		private bool _targetingContacts;
		private bool _isLoadingContacts;
		private bool _isLoadingGroups;
		private bool _isSendingSms;
		/// <summary>
		/// These counters are written only by SendSmsProgressCallback, with the values the provider
		/// reports.
		/// </summary>
		private int _sentSms;
		private int _failedSms;
		private int _totalSms;

		//Message
		private string _messageBody;
		private GroupingMethod _groupingMethod;

		//Collections
		private List<IContact> _selectedContacts;
		/// <summary>
		/// Holds group targets in the order they were selected; the same group reported as selected
		/// twice is added twice.
		/// </summary>
		private List<IGroup> _selectedGroups;		
		private IEnumerable<SelectableItem<IContact>> _contacts;
		private IEnumerable<SelectableItem<IGroup>> _groups;
		private IEnumerable<IPhone> _recipients;
		private IEnumerable<IPhone> _failedRecipients;

	    #endregion // Fields

		#region Contructors

		protected SmsMessagingBaseViewModel() {
			//Initialize the data service provider
			InformantServiceDataProvider = Controller.Instance.Get<IInformantServiceDataProvider>();			

			//Initialize the selection collections
			_selectedContacts = new List<IContact>();
			// Created here so ChangeItemIsSelectedHandler and UpdateRecipients never meet a null
			// list.
			_selectedGroups = new List<IGroup>();

			//Set default message
			MessageBody = string.Empty;
		}	
		#endregion //Constructors

		#region Properties

		protected IInformantServiceDataProvider InformantServiceDataProvider { get; private set; }

		/// <summary>
		/// Changing this flag does not rebuild Recipients; the next selection toggle or
		/// GroupingMethod change does.
		/// </summary>
		public bool TargetingContacts {
			get { return _targetingContacts; }
			set {
				_targetingContacts = value;
				PropertyChange("TargetingContacts");
			}
		}
		public bool IsLoadingContacts {
			get { return _isLoadingContacts; }
			set {
				_isLoadingContacts = value;
				PropertyChange("IsLoadingContacts");
			}
		}
		public bool IsLoadingGroups {
			get { return _isLoadingGroups; }
			set {
				_isLoadingGroups = value;
				PropertyChange("IsLoadingGroups");
			}
		}
		public bool IsSendingSms {
			get { return _isSendingSms; }
			set {
				_isSendingSms = value;
				PropertyChange("IsSendingSms");
			}
		}
		public int SentSms {
			get { return _sentSms; }
			private set {
				if (_sentSms != value) {
					_sentSms = value;
					PropertyChange("SentSms");
				}
			}
		}
		public int FailedSms {
			get { return _failedSms; }
			private set {
				if (_failedSms != value) {
					_failedSms = value;
					PropertyChange("FailedSms");
				}
			}
		}
		public int TotalSms {
			get { return _totalSms; }
			private set {
				if (_totalSms != value) {
					_totalSms = value;
					PropertyChange("TotalSms");
				}
			}
		}
		/// <summary>
		/// Parsed on every read. If the resource is not a valid integer, TryParse leaves 0, so
		/// CanSendSms rejects every non-empty body.
		/// </summary>
		public int  MaxMessageLength {
			get {
				int max;
				int.TryParse(SmsResources.MaxMessageLength, out max);
				return max;
			}
		}
        public string MessageBody {
            get { return _messageBody; }
            set {
                _messageBody = value;
                PropertyChange("MessageBody");
            }
        }
		public GroupingMethod GroupingMethod {
			get { return _groupingMethod; }
			set {
				_groupingMethod = value;
				PropertyChange("GroupingMethod");
				UpdateRecipients();
			}
		}

	    


		public IEnumerable<SelectableItem<IContact>> Contacts {
			get{ return _contacts; }
			set {
				_contacts = value;
				PropertyChange("Contacts");
			}
		}
		public IEnumerable<SelectableItem<IGroup>> Groups {
			get{ return _groups; }
			set {
				_groups = value;
				PropertyChange("Groups");
			}
		}
		public IEnumerable<IPhone> Recipients {
			get{ return _recipients; }
		    private set {
		        // This is a reference comparison; UpdateRecipients always builds a new list, so
		        // only null replacing null is skipped.
		        if (value == _recipients) {
		            return;
		        }
		        _recipients = value;
		        PropertyChange("Recipients");
		    }
		}
		public IEnumerable<IPhone> FailedRecipients {
			get { return _failedRecipients; }
			private set {
				_failedRecipients = value;
				PropertyChange("FailedRecipients");
			}
		}
		#endregion // Properties

		#region Methods

		public void Initialize() {
			//Retrieve contacts and groups
			RetrieveContacts();
			RetrieveGroups();
		}
		private void UpdateRecipients() {
			//Restart logic
			IEnumerable<SelectableItem<IContact>> filteredRecipients = null;

			//Contacts are targeted ignore any logic
			if (TargetingContacts) {
				// In contact mode each selected contact contributes its first mobile phone; only
				// contacts with one are offered.
				Recipients = _selectedContacts.Select(contact => contact.Phones.FirstOrDefault(phone => phone.Kind == InformationKind.Mobile)).ToList();
			}
			// Until the contacts have loaded there is no one to pick from the groups.
			else if (Contacts != null) {
				// A GroupingMethod other than these two leaves filteredRecipients null, so
				// Recipients becomes null.
				switch (GroupingMethod) {
					// A contact qualifies if it belongs to any selected group; with groups A and B
					// selected, a contact only in B is included. With no groups selected, the
					// result is an empty list.
					case GroupingMethod.Disjunctive:
						filteredRecipients = Contacts
							.Where(contact => contact.Target.Groups.Any(cGroup => _selectedGroups.Any(sGroup => sGroup.Id == cGroup.Id)));
						break;
					// A contact qualifies only if it belongs to every selected group; with A and B
					// selected, a contact only in A is excluded.
					case GroupingMethod.Conjunctive:
						var potentialRecipientArrays = new List<IEnumerable<SelectableItem<IContact>>>();
						foreach (var group in _selectedGroups) {
							// Copied so each deferred Where query keeps its own group rather than
							// sharing the loop variable.
							IGroup tempGroup = group;
							potentialRecipientArrays.Add(Contacts
								.Where(contact => contact.Target.Groups.Any(cGroup => tempGroup.Id == cGroup.Id)));
						}

						// With no selected groups, filteredRecipients stays null and Recipients
						// becomes null; CanSendSms rejects that just as it rejects an empty list.
						if(potentialRecipientArrays.Count > 0) {
							filteredRecipients = potentialRecipientArrays[0];
							for(var i = 1; i < potentialRecipientArrays.Count; i++) {
								// Every sequence yields the same wrapper instances from Contacts,
								// so a contact present in each of them survives the intersection.
								filteredRecipients = filteredRecipients.Intersect(potentialRecipientArrays[i]);
							}

						}
						break;
				}

				// ToList runs the deferred queries now, so later edits to _selectedGroups do not
				// change this Recipients list.
				Recipients = filteredRecipients != null
					? filteredRecipients
					.Select(contact => contact.Target.Phones.FirstOrDefault(phone => phone.Kind == InformationKind.Mobile))
					.ToList()
					: null;
			}
		}
		#endregion // Methods

		#region Load logic

		/// <summary>
		/// The handler is attached without first being detached, so calling Initialize twice
		/// attaches it twice and each completion runs the callback twice.
		/// </summary>
		private void RetrieveContacts() {
			//Update state
			IsLoadingContacts = true;
			//Retrieve the people
			InformantServiceDataProvider.RetrieveContactsAsyncCompleted += RetrieveContactsAsyncCompletedHandler;
			InformantServiceDataProvider.RetrieveContactsAsync();
		}
		private void RetrieveContactsAsyncCompletedHandler(object sender, RetrieveContactsEventArgs e) {
			RetrieveContactsCallback(e.Contacts);
		}
		private void RetrieveContactsCallback(IEnumerable<IContact> contacts) {
            // Only contacts with at least one mobile phone are offered, sorted by first then last
            // name; a null contacts sequence gives an empty list.
            Contacts = (contacts ?? Enumerable.Empty<IContact>())
                .Where(contact => contact.Phones != null)
                .Where(contact => contact.Phones.Any(phone => phone.Kind == InformationKind.Mobile))
                .OrderBy(contact => contact.FirstName).ThenBy(contact => contact.LastName)
                .Select(contact => new SelectableItem<IContact>(contact))
                .ToList();

		    // Recipients is not rebuilt here; a selection made before the load finished takes
		    // effect on the next toggle.
		    IsLoadingContacts = false;
		}

		private void RetrieveGroups() {
			//Update state
			IsLoadingGroups = true;
			//Retrieve the groups
			InformantServiceDataProvider.RetrieveGroupsAsyncCompleted += RetrieveGroupsAsyncCompletedHandler;
			InformantServiceDataProvider.RetrieveGroupsAsync();
		}
		private void RetrieveGroupsAsyncCompletedHandler(object sender, RetrieveGroupsEventArgs e) {
			RetrieveGroupsCallback(e.Groups);
		}
		private void RetrieveGroupsCallback(IEnumerable<IGroup> groups) {
			// A null group sequence leaves Groups as it was, but the loading flag is still
			// cleared.
			if (groups != null) {
				Groups = groups
					.OrderBy(group => group.Name)
					.Select(group => new SelectableItem<IGroup>(group))
					.ToList();
			}

			IsLoadingGroups = false;
		}
		#endregion // Load logic

		#region Command logic

		/// <summary>
		/// For example, with MaxMessageLength 160, a 161-character body or an empty recipient list
		/// gives false.
		/// </summary>
		protected bool CanSendSms(object obj) {
			return
				!string.IsNullOrEmpty(MessageBody)
				&& MessageBody.Length <= MaxMessageLength
				&& Recipients != null
				&& Recipients.Count() > 0;
		    
				
		}
		/// <summary>
		/// Each handler is detached before being attached, so repeated sends keep one subscription
		/// and each event is handled once.
		/// </summary>
		protected void SendSmsHandler(object obj) {
            IsSendingSms = true;
            FailedRecipients = null;
			//Create the time consuming operation and start it
		    InformantServiceDataProvider.SendSmsAsyncCompleted -= SendSmsAsyncCompletedHandler;
		    InformantServiceDataProvider.SendSmsAsyncCompleted += SendSmsAsyncCompletedHandler;
            InformantServiceDataProvider.SendSmsAsyncProgressReported -= SendSmsAsyncProgressReportedHandler;
            InformantServiceDataProvider.SendSmsAsyncProgressReported += SendSmsAsyncProgressReportedHandler;
		    // GenerateSms runs before MessageBody is cleared, so the subclass can still read the
		    // typed text.
		    InformantServiceDataProvider.SendSmsAsync(GenerateSms());

			//Clear the message body
			MessageBody = string.Empty;
		}
		private void SendSmsAsyncProgressReportedHandler(object sender, SendSmsProgressReportedEventArgs e) {
            SendSmsProgressCallback(e.Sent, e.Failed, e.Total);
		}
		private void SendSmsAsyncCompletedHandler(object sender, SendSmsCompletedEventArgs e) {
			SendSmsCallback(e.Succeeded, e.FailedRecipients);
        }
		/// <summary>
		/// On failure, the provider's list, which may be null, is exposed; on success it is
		/// cleared.
		/// </summary>
		protected void SendSmsCallback(bool succeeded, IEnumerable<IPhone> failedRecipients) {
            if(succeeded) {
                FailedRecipients = null;
            }
            else {
                FailedRecipients = failedRecipients;
            }

            IsSendingSms = false;
        }
        /// <summary>
        /// Each counter calls PropertyChange only when its value actually changes.
        /// </summary>
        protected void SendSmsProgressCallback(int sent, int failed, int total) {
            SentSms = sent;
            FailedSms = failed;
            TotalSms = total;
        }
	    protected abstract ISms GenerateSms();
		#endregion // Command logic

		#region Property changed handlers

		/// <summary>
		/// Objects of neither wrapper type change no selection but still trigger a rebuild. Remove
		/// takes out one occurrence, so a duplicated entry stays once.
		/// </summary>
		protected void ChangeItemIsSelectedHandler(object obj) {
			var contact = obj as SelectableItem<IContact>;
			if (contact != null) {
				if (contact.IsSelected) {
					_selectedContacts.Add(contact.Target);
				}
				else {
					if (_selectedContacts.Contains(contact.Target)) {
						_selectedContacts.Remove(contact.Target);
					}
				}
			}
			else {
				var group = obj as SelectableItem<IGroup>;
				if (group != null) {
					if (group.IsSelected) {
						_selectedGroups.Add(group.Target);
					}
					else {
						if (_selectedGroups.Contains(group.Target)) {
							_selectedGroups.Remove(group.Target);
						}
					}
				}
			}

			UpdateRecipients();
		}
		#endregion // Property changed handlers
	} // SmsMessagingBaseViewModel
} //Informant.Clients.ViewModels
