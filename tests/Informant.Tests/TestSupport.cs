using System.Reflection;
using Xunit;

// Controller and the service context are process-wide, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Informant.Tests
{
    internal static class TestSupport
    {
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
