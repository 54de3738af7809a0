using System;
using System.ServiceModel;
using System.ServiceProcess;

namespace Informant.Services.Windows
{
    public partial class InformantWinService : ServiceBase
    {
        public InformantWinService()
        {
            InitializeComponent();
        }

        protected override void OnStart(string[] args)
        {
            StartInformantService();
        }

        /// <summary>
        /// Close the host first so it stops taking calls (a faulted host can only be aborted), then
        /// dispose the service object. Both fields are nulled so a later start creates them again.
        /// </summary>
        protected override void OnStop()
        {
            // Cleanup service stuff.
            if (_aggregateServiceHost != null)
            {
                if (_aggregateServiceHost.State == CommunicationState.Faulted)
                    _aggregateServiceHost.Abort();
                else
                    _aggregateServiceHost.Close();
                _aggregateServiceHost = null;
            }

            if (_aggregateService != null)
            {
                _aggregateService.Dispose();
                _aggregateService = null;
            }
        }

        private void StartInformantService()
        {
            // Start the Informant Service.
            if (_aggregateServiceHost == null ||
                _aggregateServiceHost.State != CommunicationState.Opened ||
                _aggregateServiceHost.State != CommunicationState.Opening)
            {
                try
                {
                    // A new host is built on each start. Only the type is passed, so WCF creates
                    // the InformantService objects and reads the endpoints from the config file.
                    _aggregateServiceHost = new ServiceHost(typeof (InformantService));
                    _aggregateServiceHost.Open();
                }
                catch (Exception E)
                {
                    throw E;
                }
            }
        }
    }
}
