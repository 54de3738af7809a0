/*
 * Sets up InformantWinService as an automatically starting LocalSystem service, and starts and
 * stops it around install and uninstall. After install it starts the service by name and waits for
 * Running. Before uninstall it stops the service and waits for Stopped, so the service is not
 * running when it is removed. Both paths use the one controller built in the constructor, which
 * the designer's Dispose releases.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace Informant.Services.Windows
{
    [RunInstaller(true)]
    public partial class ProjectInstaller : Installer
    {
        private readonly ServiceController _informantWinServiceController;
        private readonly TimeSpan _statusChangeWaitLimit;

        public ProjectInstaller()
        {
            InitializeComponent();

            _informantWinServiceController = new ServiceController("InformantWinService");
            // Ten seconds; WaitForStatus throws a TimeoutException if the status is not reached by
            // then.
            _statusChangeWaitLimit = new TimeSpan(0, 0, 10);
        }

        protected override void OnAfterInstall(IDictionary savedState)
        {
            base.OnAfterInstall(savedState);

            // Start the Informant service.
            StartService(_informantWinServiceController);
        }

        protected override void OnBeforeUninstall(IDictionary savedState)
        {
            StopService(_informantWinServiceController);
            
            base.OnBeforeUninstall(savedState);
        }

        private void StartService(ServiceController serviceController)
        {
            try
            {
                serviceController.Start();
                serviceController.WaitForStatus(ServiceControllerStatus.Running, _statusChangeWaitLimit);
            }
            catch (System.ServiceProcess.TimeoutException E) // Status change taking longer than 10 seconds.
            {
                throw E;
            }
            catch (InvalidOperationException E)
            {
                throw E;
            }
        }

        private void StopService(ServiceController serviceController)
        {
            try
            {
                serviceController.Stop();
                serviceController.WaitForStatus(ServiceControllerStatus.Stopped, _statusChangeWaitLimit);
            }
            catch (InvalidOperationException E)
            {
                // A failed Stop is ignored when the service already reports Stopped, so uninstall
                // goes on; any other state rethrows.
                if (serviceController.Status != ServiceControllerStatus.Stopped)
                {
                    throw E;
                }
            }
        }
    }
}
