/*
 * Runs as a Windows service that hosts InformantService through WCF. OnStart opens a ServiceHost
 * built for that type and keeps it in a field. OnStop closes that host, or aborts it if it has
 * faulted, and clears the field. That field is the state shared between the two callbacks.
 */
using System.ServiceModel;
using System.ServiceProcess;

using Informant.Services;

namespace Informant.Hosts.Windows {
    public partial class InformantWinService : ServiceBase {
        private ServiceHost _aggregateServiceHost;
        private InformantService _aggregateService;

        public InformantWinService() {
            InitializeComponent();
        }

        /// <summary>
        /// The service control manager calls this when the service starts; the start arguments are
        /// ignored.
        /// </summary>
        protected override void OnStart(string[] args) {
            StartInformantService();
        }

        protected override void OnStop() {
            if (_aggregateServiceHost != null) {
                // Cleared after closing (or aborting, once faulted) so that a later start builds a
                // new host instead of reusing a closed one.
                if (_aggregateServiceHost.State == CommunicationState.Faulted)
                    _aggregateServiceHost.Abort();
                else
                    _aggregateServiceHost.Close();
                _aggregateServiceHost = null;
            }

            if (_aggregateService != null) {
                _aggregateService.Dispose();
                _aggregateService = null;
            }
        }

        private void StartInformantService() {

            if (_aggregateServiceHost == null || _aggregateServiceHost.State != CommunicationState.Opened || _aggregateServiceHost.State != CommunicationState.Opening) {
                // The host is built from the service type rather than from an instance, so WCF
                // creates the service objects itself.
                _aggregateServiceHost = new ServiceHost(typeof(InformantService));
                _aggregateServiceHost.Open();
            }
        }
    }
}
