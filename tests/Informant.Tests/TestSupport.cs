using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using GoogleStandIn;
using Informant.Clients.DataProviders.Wpf4.InformantService;
using Xunit;

// Controller and the service context are process-wide, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Informant.Tests
{
    internal static class TestSupport
    {
        public const string Username = "jane.doe@gmail.com";
        public const string Password = "informant-stand-in";

        static GoogleServer _google;

        /// <summary>
        /// Starts the Google stand-in afresh, with the account of its data file (or of another
        /// file beside the tests), at the address that the GoogleAddress setting gives the engines.
        /// </summary>
        public static void StartGoogle(string dataFile = "GoogleData.xml")
        {
            if (_google != null)
            {
                _google.Dispose();
            }
            _google = new GoogleServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dataFile));
            _google.Start(ConfigurationManager.AppSettings["GoogleAddress"]);
        }

        /// <summary>
        /// Gives every InformantServiceDataProvider a new shared service context, so that no
        /// handler or call of an earlier test answers in this one.
        /// </summary>
        public static void NewServiceContext()
        {
            var context = typeof(InformantServiceDataProvider).GetField("Context", BindingFlags.NonPublic | BindingFlags.Static);
            context.SetValue(null, Activator.CreateInstance(context.FieldType, true));
        }

        /// <summary>
        /// Drops the process-wide Controller so that the next Controller.Instance starts empty.
        /// </summary>
        public static Controller NewController()
        {
            typeof(Controller).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            return Controller.Instance;
        }
    }
}
