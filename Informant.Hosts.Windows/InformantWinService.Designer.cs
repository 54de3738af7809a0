using System.ComponentModel;
using System.ServiceModel;
using System.ServiceProcess;
using Informant.Services;

namespace Informant.Hosts.Windows {
    partial class InformantWinService {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.ServiceName = "InformantWinService";
        }

        private System.ComponentModel.IContainer components = null;
    }
}
