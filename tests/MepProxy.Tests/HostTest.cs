using System;
using System.Runtime.CompilerServices;
using Xunit;

// The stand-in host is one per process: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MepProxy.Tests
{
    /// <summary>
    /// Every test starts with a running host; each asserts on its own native objects only.
    /// </summary>
    public abstract class HostTest
    {
        protected HostTest()
        {
            NativeHost.Start();
        }

        /// <summary>
        /// Runs the finalizers of whatever the given action left unreachable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static T Finalize<T>(Func<T> dropProxy)
        {
            T result = dropProxy();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            return result;
        }
    }
}
