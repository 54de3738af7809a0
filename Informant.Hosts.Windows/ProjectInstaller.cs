/*
 * Installer found by install tools through RunInstaller(true). It registers InformantWinService to
 * run as LocalSystem with automatic start, starts it right after install and stops it before
 * uninstall. One ServiceController, bound in the constructor to the installer's service name, is
 * used for both steps. Each step waits up to a fixed limit for the service to reach the requested
 * state.
 */
using System;
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace Informant.Hosts.Windows {
    [RunInstaller(true)]
    public partial class ProjectInstaller : Installer {
        private ServiceController _informantWinServiceController;
        private TimeSpan _statusChangeWaitLimit;

        /// <summary> 
        /// Public constructor for a project installer, which gets configuration information for
        /// the Informant windows service and runs the initial service using its settings.
        /// </summary>
        public ProjectInstaller() {
            InitializeComponent();

            // InitializeComponent must run first, because the controller takes its name from
            // InformantWinServiceInstaller, which is null until then.
            _informantWinServiceController = new ServiceController(InformantWinServiceInstaller.ServiceName);
            _statusChangeWaitLimit = new TimeSpan(0, 0, 10);
        }

        protected override void OnAfterInstall(System.Collections.IDictionary savedState) {
            base.OnAfterInstall(savedState);

            StartService(_informantWinServiceController);
        }

        protected override void OnBeforeUninstall(System.Collections.IDictionary savedState) {
            StopService(_informantWinServiceController);

            base.OnBeforeUninstall(savedState);
        }

        private void StartService(ServiceController serviceController) {
            try {
                serviceController.Start();
                // If the service is not Running within the limit, WaitForStatus throws a
                // TimeoutException that propagates and fails the install.
                serviceController.WaitForStatus(ServiceControllerStatus.Running, _statusChangeWaitLimit);
            } catch (System.ServiceProcess.TimeoutException te) {
                throw te;
            } catch (InvalidOperationException ioe) {
                throw ioe;
            }
        }

        private void StopService(ServiceController serviceController) {
            try {
                serviceController.Stop();
                serviceController.WaitForStatus(ServiceControllerStatus.Stopped, _statusChangeWaitLimit);
            } catch (InvalidOperationException ioe) {
                // Stop throws InvalidOperationException when the service cannot be stopped, for
                // example when it is already stopped. That case is ignored so uninstall continues;
                // in any other state the exception is rethrown.
                if (serviceController.Status != ServiceControllerStatus.Stopped) {
                    throw ioe;
                }
            }
        }
    }
}
