/*
 * Registers one InformantWinService with ServiceBase.Run, which blocks while the service control
 * manager runs it.
 */
using System.ServiceProcess;

namespace Informant.Services.Windows
{
    internal static class Program
    {
        private static void Main()
        {
            var servicesToRun = new ServiceBase[] 
		    { 
			    new InformantWinService() 
		    };
            ServiceBase.Run(servicesToRun);
        }
    }
}
