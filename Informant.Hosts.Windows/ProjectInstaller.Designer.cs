namespace Informant.Hosts.Windows {
    partial class ProjectInstaller {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            if (disposing) {
                _informantWinServiceController.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.InformantWinServiceProcessInstaller = new System.ServiceProcess.ServiceProcessInstaller();
            this.InformantWinServiceInstaller = new System.ServiceProcess.ServiceInstaller();

            // 
            // InformantWinServiceProcessInstaller
            // 
            this.InformantWinServiceProcessInstaller.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
            this.InformantWinServiceProcessInstaller.Password = null;
            this.InformantWinServiceProcessInstaller.Username = null;

            // 
            // InformantWinServiceInstaller
            // 
            this.InformantWinServiceInstaller.Description = "This service is used for running Informant operations on the host machine to allow client to close while still completing the desired operations.";
            this.InformantWinServiceInstaller.DisplayName = "Informant Windows Service";
            this.InformantWinServiceInstaller.ServiceName = "InformantWinService";
            this.InformantWinServiceInstaller.StartType = System.ServiceProcess.ServiceStartMode.Automatic;

            // 
            // ProjectInstaller
            // 
            this.Installers.AddRange(new System.Configuration.Install.Installer[] {
				  this.InformantWinServiceProcessInstaller,
				  this.InformantWinServiceInstaller,
				  });

        }

        #region Custom Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        private System.ServiceProcess.ServiceProcessInstaller InformantWinServiceProcessInstaller;
        private System.ServiceProcess.ServiceInstaller InformantWinServiceInstaller;
        #endregion
    }
}
