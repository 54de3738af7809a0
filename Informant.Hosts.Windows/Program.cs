/*
 * Process entry point that hands one InformantWinService instance to ServiceBase.Run, which blocks
 * while the service control manager drives it.
 */
using System.ServiceProcess;

namespace Informant.Hosts.Windows {
    static class Program {
        static void Main() {
            ServiceBase[] windowsServicesToRun;

            windowsServicesToRun = new ServiceBase[] {
                new InformantWinService()
            };

            ServiceBase.Run(windowsServicesToRun);
        }
    }
}
