/*
 * Checks which proxies own their native object and when that object is freed. Value proxies build
 * their struct from constructor arguments and free it on the first Dispose; pointer constructors
 * that own refuse null. A dropped owner's finalizer takes one of three paths by host state: the
 * hospice while the host runs, a direct free in destruction mode, and nothing otherwise. Module1's
 * Take, Transfer and FromNative calls on record types move a pointer out of the record into an
 * owning proxy, while Wrap and the other FromNative calls make borrowing proxies; three tests
 * sweep such calls or proxy types by reflection through Natives.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Electrical;
using Autodesk.Revit.Proxy.DB.ExternalService;
using Autodesk.Revit.Proxy.DB.Plumbing;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

namespace MepProxy.Tests
{
    /// <summary>
    /// Owning value proxies, the finalizer path, owned and borrowed proxies.
    /// </summary>
    public unsafe class OwnershipTests : HostTest
    {
        /// <summary>
        /// An empty server implementation: the info proxy only needs an instance, which the test
        /// then expects back through the native struct's Server field.
        /// </summary>
        private class Server : IExternalServerBase
        {
        }

        [Fact]
        public void ValueProxiesBuildTheirNativeValueAndFreeItOnceOnDispose()
        {
            var conduit = new ConduitSizeProxy(1.0, 0.9, 1.1, 6.0, true, false);
            ConduitSize* c = conduit.getNativeObjectAsConduitSize();
            // Each constructor argument lands in the matching native field, in parameter order.
            Assert.Equal((1.0, 0.9, 1.1, 6.0, true, false), (c->NominalDiameter, c->InnerDiameter, c->OuterDiameter, c->BendRadius, c->UsedInSizeLists, c->UsedInSizing));
            var size = new MEPSizeProxy(2.0, 1.8, 2.2, false, true);
            RbsSize* s = size.getNativeObjectAsRbsSize();
            Assert.Equal((2.0, 1.8, 2.2, false, true), (s->NominalDiameter, s->InnerDiameter, s->OuterDiameter, s->UsedInSizeLists, s->UsedInSizing));
            var temperature = new FluidTemperatureProxy(20.0, 0.001, 998.0);
            RbsFluidTemperature* t = temperature.getNativeObjectAsRbsFluidTemperature();
            Assert.Equal((20.0, 0.001, 998.0), (t->Temperature, t->Viscosity, t->Density));
            var factor = new ElectricalDemandFactorValueProxy(0.0, 100.0, 0.8);
            ElectricalDemandFactorValue* f = factor.getNativeObjectAsElectricalDemandFactorValue();
            Assert.Equal((0.0, 100.0, 0.8), (f->MinRange, f->MaxRange, f->Factor));
            var server = new Server();
            var info = new MEPCalculationServerInfoProxy(server);
            // The copy constructor allocates a second native struct rather than sharing the first,
            // yet both hold a GCHandle to the same server instance.
            var copy = new MEPCalculationServerInfoProxy(info);
            MEPCalculationServerInfo* i = info.getNativeObjectAsMEPCalculationServerInfo();
            MEPCalculationServerInfo* k = copy.getNativeObjectAsMEPCalculationServerInfo();
            Assert.True(i != k);
            Assert.Same(server, GCHandle.FromIntPtr(i->Server).Target);
            Assert.Same(server, GCHandle.FromIntPtr(k->Server).Target);

            // The two arrays are parallel: proxies[n] owns natives[n].
            IDisposable[] proxies = { conduit, size, temperature, factor, info, copy };
            void*[] natives = { c, s, t, f, i, k };
            for (int n = 0; n < proxies.Length; n++)
            {
                // The first Dispose frees the native object at once.
                proxies[n].Dispose();
                Assert.False(NativeHost.IsAllocated(natives[n]));
                // A second Dispose finds nothing to free: the stand-in would throw on a double free.
                proxies[n].Dispose();
            }
            // Once disposed, the getter throws instead of handing back the freed pointer.
            Assert.Throws<InvalidObjectExceptionProxy>(() => conduit.getNativeObjectAsConduitSize());
            Assert.Throws<InvalidObjectExceptionProxy>(() => size.getNativeObjectAsRbsSize());
            Assert.Throws<InvalidObjectExceptionProxy>(() => temperature.getNativeObjectAsRbsFluidTemperature());
            Assert.Throws<InvalidObjectExceptionProxy>(() => factor.getNativeObjectAsElectricalDemandFactorValue());
            Assert.Throws<InvalidObjectExceptionProxy>(() => info.getNativeObjectAsMEPCalculationServerInfo());
        }

        [Fact]
        public void OwningConstructorsRefuseNull()
        {
            // Only the conduit check pins the parameter name; the rest check the exception type,
            // including the rod info constructor with the owned flag false.
            Assert.Equal("object", Assert.Throws<ArgumentNullExceptionProxy>(() => new ConduitSizeProxy((ConduitSize*)null)).ParamName);
            Assert.Throws<ArgumentNullExceptionProxy>(() => new MEPSizeProxy((RbsSize*)null));
            Assert.Throws<ArgumentNullExceptionProxy>(() => new FluidTemperatureProxy((RbsFluidTemperature*)null));
            Assert.Throws<ArgumentNullExceptionProxy>(() => new ElectricalDemandFactorValueProxy((ElectricalDemandFactorValue*)null));
            Assert.Throws<ArgumentNullExceptionProxy>(() => new MEPCalculationServerInfoProxy((MEPCalculationServerInfo*)null));
            Assert.Throws<ArgumentNullExceptionProxy>(() => new CableTraySizeIteratorProxy((CableTraySizeIterator*)null));
            Assert.Throws<ArgumentNullExceptionProxy>(() => new FabricationRodInfoProxy((FabricationRodInfo*)null, false));
        }

        [Fact]
        public void IteratorProxiesOwnTheirPointer()
        {
            var cableTray = NativeHost.Create<CableTraySizeIterator>();
            var fluid = NativeHost.Create<FluidTemperatureSetIterator>();
            var conduit = NativeHost.Create<ConduitSizeIterator>();
            var setting = NativeHost.Create<ConduitSizeSettingIterator>();
            // Each one-argument iterator constructor takes ownership, so Dispose frees the object
            // NativeHost created.
            new CableTraySizeIteratorProxy(cableTray).Dispose();
            new FluidTemperatureSetIteratorProxy(fluid).Dispose();
            new ConduitSizeIteratorProxy(conduit).Dispose();
            new ConduitSizeSettingIteratorProxy(setting).Dispose();
            Assert.False(NativeHost.IsAllocated(cableTray));
            Assert.False(NativeHost.IsAllocated(fluid));
            Assert.False(NativeHost.IsAllocated(conduit));
            Assert.False(NativeHost.IsAllocated(setting));
        }

        // One owner from each of the three families of host calls (vgu, ApiUtil, Globals), and one
        // that also holds a weak reference.
        private static IntPtr[] DropOwners() => Finalize(() => new[]
        {
            (IntPtr)new FabricationRodInfoProxy(NativeHost.Create<FabricationRodInfo>(), true).getNativeObjectAsFabricationRodInfo(),
            (IntPtr)new FluidTemperatureProxy(10.0, 0.002, 999.0).getNativeObjectAsRbsFluidTemperature(),
            (IntPtr)new MEPSizeProxy(1.0, 0.9, 1.1, true, true).getNativeObjectAsRbsSize(),
            (IntPtr)new ConduitSizeProxy(1.0, 0.9, 1.1, 5.0, true, true).getNativeObjectAsConduitSize(),
        });

        [Fact]
        public void DroppedOwnerGoesToTheHospiceWhileTheHostRuns()
        {
            // With the host running, each finalized owner hands its object to the hospice, where
            // it stays alive.
            foreach (IntPtr p in DropOwners())
            {
                Assert.True(NativeHost.InHospice((void*)p));
                Assert.True(NativeHost.IsAlive((void*)p));
            }
        }

        [Fact]
        public void HospiceFreesWhatItHoldsWhenTheHostEmptiesIt()
        {
            IntPtr[] owners = DropOwners();
            // Emptying the hospice frees what it held and drops it from the hospice.
            NativeHost.EmptyHospice();
            foreach (IntPtr p in owners)
            {
                Assert.False(NativeHost.InHospice((void*)p));
                Assert.False(NativeHost.IsAllocated((void*)p));
            }
        }

        [Fact]
        public void DroppedOwnerIsFreedInDestructionModeWithNoHost()
        {
            // The test constructor started the host, so it is stopped first; with no host and
            // destruction mode on, the finalizer frees directly.
            NativeHost.Stop();
            NativeHost.EnterDestructionMode();
            foreach (IntPtr p in DropOwners())
            {
                Assert.False(NativeHost.InHospice((void*)p));
                Assert.False(NativeHost.IsAllocated((void*)p));
            }
        }

        [Fact]
        public void DroppedOwnerIsLeftAloneWithNoHostOutsideDestructionMode()
        {
            // With no host and no destruction mode, the finalizer neither hospices nor frees the
            // object.
            NativeHost.Stop();
            foreach (IntPtr p in DropOwners())
            {
                Assert.False(NativeHost.InHospice((void*)p));
                Assert.True(NativeHost.IsAlive((void*)p));
            }
        }

        [Fact]
        public void TakeMovesThePointerOutOfTheRecordIntoAnOwner()
        {
            var record = NativeHost.Create<NativeRecord112>();
            var service = NativeHost.Create<FabricationService>();
            *(FabricationService**)record = service;
            FabricationServiceProxy proxy = null;
            // Take clears the record's slot and hands the proxy ownership, so Dispose frees the
            // service.
            Module1.TakeFabricationServiceProxy(record, ref proxy);
            Assert.True(*(FabricationService**)record == null);
            Assert.True(proxy.IsValidObject);
            Assert.True(proxy.getNativeObjectAsFabricationService() == service);
            proxy.Dispose();
            Assert.False(NativeHost.IsAllocated(service));
            Assert.False(proxy.IsValidObject);

            // An empty slot gives no proxy.
            Module1.TakeFabricationServiceProxy(record, ref proxy);
            // The second Take on the emptied slot overwrites the ref argument with null, even
            // though it held the disposed proxy.
            Assert.Null(proxy);
        }

        [Fact]
        public void TransferAndFromNativeRecordsHandOwnershipToo()
        {
            var record = NativeHost.Create<NativeRecord1092>();
            var temperature = NativeHost.Create<RbsFluidTemperature>();
            record->m_handle = temperature;
            FluidTemperatureProxy proxy = null;
            // Transfer empties the record's m_handle, and FromNative on a record type empties its
            // first eight bytes; in both cases the proxy's Dispose frees the object.
            Module1.TransferFluidTemperatureProxy(record, ref proxy);
            Assert.True(record->m_handle == null);
            proxy.Dispose();
            Assert.False(NativeHost.IsAllocated(temperature));

            var serverRecord = NativeHost.Create<NativeRecord047>();
            var info = NativeHost.Create<MEPCalculationServerInfo>();
            *(MEPCalculationServerInfo**)serverRecord = info;
            MEPCalculationServerInfoProxy infoProxy = null;
            Module1.FromNativeMEPCalculationServerInfo(serverRecord, ref infoProxy);
            Assert.True(*(long*)serverRecord == 0);
            infoProxy.Dispose();
            Assert.False(NativeHost.IsAllocated(info));
        }

        [Fact]
        public void BorrowedProxyFollowsItsTargetAndLeavesItAlive()
        {
            var data = NativeHost.Create<PipeFittingAndAccessoryPressureDropData>();
            PipeFittingAndAccessoryPressureDropDataProxy borrowed = null;
            // FromNative on a plain pointer borrows: Dispose leaves the object alive.
            Module1.FromNativePipeFittingAndAccessoryPressureDropData(data, ref borrowed);
            Assert.True(borrowed.IsValidObject);
            Assert.True(borrowed.getNativeObjectAsPipeFittingAndAccessoryPressureDropData() == data);
            borrowed.Dispose();
            Assert.True(NativeHost.IsAlive(data));

            var item = NativeHost.Create<PipeFittingAndAccessoryPressureDropItem>();
            PipeFittingAndAccessoryPressureDropItemProxy wrapped = null;
            Module1.WrapPipeFittingPressureDropItemProxy(item, ref wrapped);
            Assert.True(wrapped.IsValidObject);
            // A wrapped proxy follows its target: after teardown it reports invalid and its getter
            // throws.
            NativeHost.TearDown(item);
            Assert.False(wrapped.IsValidObject);
            Assert.Throws<InvalidObjectExceptionProxy>(() => wrapped.getNativeObjectAsPipeFittingAndAccessoryPressureDropItem());

            PipePlumbingFixtureFlowDataProxy none = null;
            // A null pointer yields no proxy.
            Module1.FromNativePipePlumbingFixtureFlowData(null, ref none);
            Assert.Null(none);
        }

        [Fact]
        public void EveryRecordHandOffEmptiesTheSlotAndLeavesTheProxyOwning()
        {
            // Picks the hand-off calls by name prefix and by a record type as first parameter; the
            // count of 13 pins the set.
            MethodInfo[] handOffs = Natives.Module1Methods(m => (m.Name.StartsWith("Take") || m.Name.StartsWith("Transfer") || m.Name.StartsWith("FromNative"))
                && m.GetParameters()[0].ParameterType.GetElementType().Name.StartsWith("NativeRecord"));
            Assert.Equal(13, handOffs.Length);
            foreach (MethodInfo handOff in handOffs)
            {
                Type recordType = handOff.GetParameters()[0].ParameterType;
                Type proxyType = handOff.GetParameters()[1].ParameterType.GetElementType();
                // The proxy's pointer constructor gives the native type to create, and the new
                // object is planted in the record's first slot, from which each hand-off must take
                // it.
                Type pointerType = Natives.PointerConstructor(proxyType).GetParameters()[0].ParameterType;
                IntPtr record = Natives.New(recordType);
                IntPtr native = Natives.New(pointerType);
                *(IntPtr*)record = native;
                object[] arguments = { Natives.Box(record, recordType), null };
                // Invoke writes the ref argument back into arguments[1], which is where the proxy
                // is read from.
                handOff.Invoke(null, arguments);
                var proxy = (IDisposable)arguments[1];
                Assert.Equal(IntPtr.Zero, *(IntPtr*)record);
                Assert.Equal(native, Natives.NativeOf(proxy, pointerType));
                proxy.Dispose();
                // The item file and folder have no deleting destructor of their own to free with.
                if (proxyType.Name != "FabricationItemFileProxy" && proxyType.Name != "FabricationItemFolderProxy")
                    Assert.False(NativeHost.IsAllocated((void*)native), handOff.Name);

                // Run again on the emptied slot, the hand-off must give no proxy.
                handOff.Invoke(null, arguments);
                Assert.Null(arguments[1]);
            }
        }

        [Fact]
        public void EveryWrapBorrowsAndGivesNoProxyForNull()
        {
            // The wraps are the Wrap and FromNative calls whose first parameter is not a record;
            // the count of 12 pins the set.
            MethodInfo[] wraps = Natives.Module1Methods(m => (m.Name.StartsWith("Wrap") || m.Name.StartsWith("FromNative"))
                && !m.GetParameters()[0].ParameterType.GetElementType().Name.StartsWith("NativeRecord"));
            Assert.Equal(12, wraps.Length);
            foreach (MethodInfo wrap in wraps)
            {
                Type pointerType = wrap.GetParameters()[0].ParameterType;
                IntPtr native = Natives.New(pointerType);
                object[] arguments = { Natives.Box(native, pointerType), null };
                wrap.Invoke(null, arguments);
                var proxy = (IDisposable)arguments[1];
                Assert.Equal(native, Natives.NativeOf(proxy, pointerType));
                proxy.Dispose();
                // Borrowed: Dispose must leave the object alive; the method name labels a failure.
                Assert.True(NativeHost.IsAlive((void*)native), wrap.Name);

                // Reusing the array, a boxed null pointer must overwrite the previous proxy with
                // null.
                arguments[0] = Natives.Box(IntPtr.Zero, pointerType);
                wrap.Invoke(null, arguments);
                Assert.Null(arguments[1]);
            }
        }

        [Fact]
        public void ProxiesWithAWeakReferenceFreeWhatTheyOwnAndFollowWhatTheyBorrow()
        {
            // Takes every proxy type with an m_wpRefObject field whose pointer constructor has the
            // two-argument owned-flag form; 18 are expected.
            Type[] proxyTypes = typeof(ElementProxy).Assembly.GetTypes()
                .Where(t => t.GetField("m_wpRefObject", BindingFlags.Instance | BindingFlags.NonPublic) != null && Natives.PointerConstructor(t)?.GetParameters().Length == 2).ToArray();
            Assert.Equal(18, proxyTypes.Length);
            foreach (Type proxyType in proxyTypes)
            {
                ConstructorInfo ctor = Natives.PointerConstructor(proxyType);
                Type pointerType = ctor.GetParameters()[0].ParameterType;
                PropertyInfo isValid = proxyType.GetProperty("IsValidObject");

                IntPtr owned = Natives.New(pointerType);
                // Owned: Dispose frees the object and invalidates the proxy, and NativeOf rethrows
                // the getter's InvalidObjectExceptionProxy unwrapped, which is what Assert.Throws
                // needs to match.
                var owner = (IDisposable)ctor.Invoke(new[] { Natives.Box(owned, pointerType), true });
                Assert.True((bool)isValid.GetValue(owner));
                owner.Dispose();
                Assert.False(NativeHost.IsAllocated((void*)owned), proxyType.Name);
                Assert.False((bool)isValid.GetValue(owner));
                Assert.Throws<InvalidObjectExceptionProxy>(() => Natives.NativeOf(owner, pointerType));

                IntPtr borrowed = Natives.New(pointerType);
                // Borrowed: tearing down the target invalidates the proxy, and Dispose afterwards
                // must not fail.
                var borrower = (IDisposable)ctor.Invoke(new[] { Natives.Box(borrowed, pointerType), false });
                Assert.True((bool)isValid.GetValue(borrower));
                NativeHost.TearDown((void*)borrowed);
                Assert.False((bool)isValid.GetValue(borrower), proxyType.Name);
                borrower.Dispose();
            }
        }
    }
}
