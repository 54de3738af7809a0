/*
 * Checks the process-wide Controller registry, which TestSupport.NewController resets before each
 * test. Objects go in under a static key type, as an instance or as an implementing type, and come
 * back through Get. Lookups match the exact key only, a type registration builds a new object on
 * each Get and wins over an instance, and Dispose empties the registry.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Informant.Tests
{
    public class ControllerTests
    {
        [Fact]
        public void TypeRegistrationGivesANewObjectOnEachGetAndWinsOverAnInstance()
        {
            var controller = TestSupport.NewController();
            var shared = new List<int>();
            controller.Register<IList<int>>(shared);
            Assert.Same(shared, controller.Get<IList<int>>());

            // An instance followed by a type under the same key is allowed here; only a second
            // type registration throws, as the next test shows.
            controller.Register<IList<int>, List<int>>();
            var first = controller.Get<IList<int>>();
            Assert.IsType<List<int>>(first);
            Assert.NotSame(shared, first);
            Assert.NotSame(first, controller.Get<IList<int>>());
        }

        [Fact]
        public void UnregisteredTypeGivesNullAndARepeatedRegistrationThrows()
        {
            var controller = TestSupport.NewController();
            Assert.Null(controller.Get<IList<int>>());
            // An instance is keyed by the static type it was registered under.
            controller.Register<IEnumerable<int>>(new List<int>());
            Assert.Null(controller.Get<IList<int>>());

            controller.Register<IList<int>, List<int>>();
            Assert.Throws<ArgumentException>(() => controller.Register<IList<int>, List<int>>());
        }

        [Fact]
        public void DisposeDisposesSharedInstancesAndClearsRegistrations()
        {
            var controller = TestSupport.NewController();
            var disposable = new System.IO.MemoryStream();
            controller.Register<IDisposable>(disposable);
            controller.Register<IList<int>, List<int>>();

            controller.Dispose();

            // A disposed MemoryStream reports CanRead false, which shows that Dispose reached the
            // registered instance.
            Assert.False(disposable.CanRead);
            Assert.Null(controller.Get<IDisposable>());
            Assert.Null(controller.Get<IList<int>>());
        }
    }
}
