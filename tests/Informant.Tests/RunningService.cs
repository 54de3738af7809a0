using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using Informant.Services;

namespace Informant.Tests
{
    /// <summary>
    /// Starts the Google stand-in and InformantService in a ServiceHost with the endpoints of the
    /// tests' App.config, as the hosts serve it, for each test.
    /// </summary>
    public abstract class RunningService : IDisposable
    {
        readonly ServiceHost _host;

        static RunningService()
        {
            // Mono's WCF blocks a pool thread for each call in flight; calls left hanging by an
            // undelivered fault would otherwise starve the callbacks of later tests.
            ThreadPool.SetMinThreads(64, 64);
        }

        protected RunningService(params IServiceBehavior[] behaviors)
        {
            TestSupport.StartGoogle();
            TestSupport.NewServiceContext();
            _host = new ServiceHost(typeof(InformantService));
            foreach (var behavior in behaviors)
            {
                _host.Description.Behaviors.Add(behavior);
            }
            _host.Open();
        }

        public void Dispose()
        {
            _host.Abort();
        }
    }
}
