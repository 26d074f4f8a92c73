/*
 * Drives every weak reference class through one loop: the Weak adapter binds each class's typed
 * assign, getValidPtr and isValid calls to IntPtr-based delegates, and EveryWeakReference pairs a
 * new reference with a new NativeHost target of the matching type. The tests check that a
 * reference follows its target until teardown, refuses access with no link, releases its link on
 * Dispose without touching the target, and frees the link when finalized. Each test calls
 * EveryWeakReference itself, so no reference or target is shared between tests.
 */
using System;
using System.Linq;
using System.Reflection;
using Autodesk.Revit;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

namespace MepProxy.Tests
{
    /// <summary>
    /// Every weak reference class links to a target, follows it while it lives and releases its
    /// link once.
    /// </summary>
    public unsafe class WeakReferenceTests : HostTest
    {
        // One weak reference, seen through its four calls.
        private sealed class Weak
        {
            /// <summary>
            /// Assign takes the target as an IntPtr; the bound lambda casts it to the class's own
            /// pointer type.
            /// </summary>
            internal Action<IntPtr> Assign;
            internal Func<IntPtr> GetValidPtr;
            internal Func<bool> IsValid;
            /// <summary>
            /// Kept for Dispose and for reading the m_weakPtr field by reflection.
            /// </summary>
            internal IDisposable Reference;
        }

        /// <summary>
        /// Each delegate closes over the one reference passed in, so all four calls act on the same
        /// instance.
        /// </summary>
        private static Weak Of<TRef>(TRef reference, Action<TRef, IntPtr> assign, Func<TRef, IntPtr> getValidPtr, Func<TRef, bool> isValid) where TRef : IDisposable =>
            new Weak { Assign = p => assign(reference, p), GetValidPtr = () => getValidPtr(reference), IsValid = () => isValid(reference), Reference = reference };

        /// <summary>
        /// Eighteen entries, each built fresh on every call; a weak reference class is only tested
        /// if it has an entry here.
        /// </summary>
        private static (Weak, IntPtr)[] EveryWeakReference() => new (Weak, IntPtr)[]
        {
            (Of(new AirLoopWeakRef(), (w, p) => w.assign((AirLoopData*)p), w => (IntPtr)w.getValidPtr(), w => w.isValid()), (IntPtr)NativeHost.Create<AirLoopData>()),
            (Of(new AnalyticalCurrentWeakRef(), (w, p) => w.assign((AnalyticalCurrentCalculationData*)p), w => (IntPtr)w.getValidPtr(), w => w.isValid()), (IntPtr)NativeHost.Create<AnalyticalCurrentCalculationData>()),
            (Of(new AnalyticalDemandLoadWeakRef(), (w, p) => w.assign((AnalyticalDemandLoadCalculationDetailsData*)p), w => (IntPtr)w.getValidPtr(), w => w.isValid()), (IntPtr)NativeHost.Create<AnalyticalDemandLoadCalculationDetailsData>()),
            (Of(new AnalyticalDistributionNodeWeakRef(), (w, p) => w.assign((AnalyticalDistributionNodePropertyData*)p), w => (IntPtr)w.getValidPtr(), w => w.isValid()), (IntPtr)NativeHost.Create<AnalyticalDistributionNodePropertyData>()),
            (Of(new ConduitSizeSetWeakRef(), (w, p) => w.assign((ConduitSizeSet*)p), w => (IntPtr)w.getValidPtr(), w => w.isValid()), (IntPtr)NativeHost.Create<ConduitSizeSet>()),
            (Of(new ConnectionValidationWeakRef(), (w, p) => w.assign((ConnectionValidationWarning*)p), w => (IntPtr)w.getValidPtr(), w => w.isValid()), (IntPtr)NativeHost.Create<ConnectionValidationWarning>()),
            (Of(new FabricationConfigurationWeakRef(), (w, p) => w.assign((FabricationConfigurationInfo*)p), w => (IntPtr)w.getValidPtr(), w => w.isValid()), (IntPtr)NativeHost.Create<FabricationConfigurationInfo>()),
            (Of(new FabricationDimensionWeakRef(), (w, p) => w.assign((FabricationDim*)p), w => (IntPtr)w.getValidPtr(), w => w.isValid()), (IntPtr)NativeHost.Create<FabricationDim>()),
            (Of(new FabricationHostedInfoWeakRef(), (w, p) => w.assign((FabricationHostedInfo*)p), w => (IntPtr)w.getValidPtr(), w => w.isValid()), (IntPtr)NativeHost.Create<FabricationHostedInfo>()),
            (Of(new FabricationNetworkChangeWeakRef(), (w, p) => w.assign((FabricationNetworkChangeService*)p), w => (IntPtr)w.getValidPtr(), w => w.isValid()), (IntPtr)NativeHost.Create<FabricationNetworkChangeService>()),
            (Of(new FabricationRodInfoWeakRef(), (w, p) => w.assign((FabricationRodInfo*)p), w => (IntPtr)w.getValidPtr(), w => w.isValid()), (IntPtr)NativeHost.Create<FabricationRodInfo>()),
            (Of(new FabricationServiceButtonWeakRef(), (w, p) => w.assign((FabricationServiceButton*)p), w => (IntPtr)w.getValidPtr(), w => w.isValid()), (IntPtr)NativeHost.Create<FabricationServiceButton>()),
            (Of(new FabricationServiceWeakRef(), (w, p) => w.assign((FabricationService*)p), w => (IntPtr)w.getValidPtr(), w => w.isValid()), (IntPtr)NativeHost.Create<FabricationService>()),
            (Of(new PipeFittingDataHandle(), (w, p) => w.assign((PipeFittingAndAccessoryPressureDropData*)p), w => (IntPtr)w.getValidPtr(), w => w.isValid()), (IntPtr)NativeHost.Create<PipeFittingAndAccessoryPressureDropData>()),
            (Of(new PipeFittingItemHandle(), (w, p) => w.assign((PipeFittingAndAccessoryPressureDropItem*)p), w => (IntPtr)w.getValidPtr(), w => w.isValid()), (IntPtr)NativeHost.Create<PipeFittingAndAccessoryPressureDropItem>()),
            (Of(new PipePlumbingFlowHandle(), (w, p) => w.assign((PipePlumbingFixtureFlowData*)p), w => (IntPtr)w.getValidPtr(), w => w.isValid()), (IntPtr)NativeHost.Create<PipePlumbingFixtureFlowData>()),
            (Of(new ProxyWeakRef(), (w, p) => w.assign((AnalyticalLoadClassificationData*)p), w => (IntPtr)w.getValidPtr(), w => w.isValid()), (IntPtr)NativeHost.Create<AnalyticalLoadClassificationData>()),
            (Of(new WeakPointerProxy(), (w, p) => w.assign((AnalyticalLoadCombinationData*)p), w => (IntPtr)w.getValidPtr(), w => w.isValid()), (IntPtr)NativeHost.Create<AnalyticalLoadCombinationData>()),
        };

        [Fact]
        public void WeakReferencesFollowTheirTargetUntilItsTeardown()
        {
            foreach ((Weak weak, IntPtr target) in EveryWeakReference())
            {
                weak.Assign(target);
                // While the target lives, the reference reports valid and returns the exact
                // pointer assigned.
                Assert.True(weak.IsValid());
                Assert.Equal(target, weak.GetValidPtr());
                // Teardown alone, with no call on the reference, makes it invalid and its getter
                // throw.
                NativeHost.TearDown((void*)target);
                Assert.False(weak.IsValid());
                Assert.Throws<InvalidObjectExceptionProxy>(() => weak.GetValidPtr());
                weak.Reference.Dispose();
            }
        }

        [Fact]
        public void WeakReferencesWithoutALinkRefuseAccessAndReleaseTheirLinkOnce()
        {
            foreach ((Weak weak, IntPtr target) in EveryWeakReference())
            {
                // A new reference with no link is invalid and its getter throws.
                Assert.False(weak.IsValid());
                Assert.Throws<InvalidObjectExceptionProxy>(() => weak.GetValidPtr());
                weak.Assign(target);
                // Dispose releases the link, so the reference is invalid again even though its
                // target still lives.
                weak.Reference.Dispose();
                Assert.False(weak.IsValid());
                Assert.Throws<InvalidObjectExceptionProxy>(() => weak.GetValidPtr());
                // The link is gone: a second Dispose frees nothing (the stand-in throws on a double free).
                weak.Reference.Dispose();
                // The target outlives both Disposes.
                Assert.True(NativeHost.IsAlive((void*)target));
            }
        }

        [Fact]
        public void DroppedWeakReferencesFreeTheirLinkWhenFinalized()
        {
            // The lambda assigns each reference and returns only the raw m_weakPtr values, so
            // nothing keeps the references reachable once it returns and Finalize's collection
            // runs their finalizers.
            IntPtr[] links = Finalize(() => EveryWeakReference().Select(e =>
            {
                e.Item1.Assign(e.Item2);
                object reference = e.Item1.Reference;
                return Natives.Unbox(reference.GetType().GetField("m_weakPtr", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(reference));
            }).ToArray());
            foreach (IntPtr link in links)
                Assert.False(NativeHost.IsAllocated((void*)link));
        }
    }
}
