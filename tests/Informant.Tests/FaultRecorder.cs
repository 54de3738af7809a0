/*
 * Acts as a WCF service behavior that records the exceptions the service's channel dispatchers
 * turn into faults, so tests can inspect them on the server side. ApplyDispatchBehavior registers
 * the recorder as an error handler on each dispatcher. ProvideFault appends each exception under a
 * lock, and Await polls until the expected count has arrived.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Threading;
using Xunit;

namespace Informant.Tests
{
    /// <summary>
    /// Records the faults that InformantService throws.
    /// </summary>
    internal class FaultRecorder : IServiceBehavior, IErrorHandler
    {
        readonly List<Exception> _faults = new List<Exception>();

        public List<Exception> Await(int count)
        {
            // Polls every 100 ms for at most 300 rounds, about 30 seconds. It then asserts the
            // exact count, so both missing and extra faults fail the test.
            for (var waited = 0; waited < 300 && _faults.Count < count; waited++)
            {
                Thread.Sleep(100);
            }
            lock (_faults)
            {
                Assert.Equal(count, _faults.Count);
                return _faults.ToList();
            }
        }

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            lock (_faults)
            {
                _faults.Add(error);
            }
        }

        public bool HandleError(Exception error)
        {
            // Returning false tells WCF that the error was not handled here, so its default error
            // handling still runs.
            return false;
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach (ChannelDispatcher dispatcher in serviceHostBase.ChannelDispatchers)
            {
                dispatcher.ErrorHandlers.Add(this);
            }
        }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }
    }
}
