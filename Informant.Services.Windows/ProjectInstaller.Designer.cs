using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace Informant.Services.Windows
{
    partial class ProjectInstaller
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private ServiceProcessInstaller InformantWinServiceProcessInstaller;
        private ServiceInstaller InformantWinServiceInstaller;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                _informantWinServiceController.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.InformantWinServiceProcessInstaller = new ServiceProcessInstaller();
            this.InformantWinServiceInstaller = new ServiceInstaller();

            // WinServiceProcess
            this.InformantWinServiceProcessInstaller.Account = ServiceAccount.LocalSystem;
            this.InformantWinServiceProcessInstaller.Password = null;
            this.InformantWinServiceProcessInstaller.Username = null;

            // WinService
            this.InformantWinServiceInstaller.Description = "This service is used for running Informant operations on the host machine to allow client to close while still completing the desired operations.";
            this.InformantWinServiceInstaller.DisplayName = "Informant Service";
            this.InformantWinServiceInstaller.ServiceName = "InformantWinService";
            this.InformantWinServiceInstaller.StartType = ServiceStartMode.Automatic;
            
            // ProjectInstaller
            this.Installers.AddRange(new Installer[] { InformantWinServiceProcessInstaller, InformantWinServiceInstaller});
        }

        #endregion
    }
}
