/*
 * Exercises Module1's native helpers on objects made by NativeHost, then asks NativeHost whether
 * each object was torn down, freed, and how. The flag test finds its helpers by reflection and
 * uses Natives to create an object of each helper's pointee type and to box and unbox raw pointers
 * around MethodInfo.Invoke. The handle and link tests check which calls only clear or read a slot
 * and which also free, or leave alive, what the slot held.
 */
using System;
using System.Linq;
using System.Reflection;
using Xunit;

namespace MepProxy.Tests
{
    /// <summary>
    /// The native destroy helpers, and the handles and slots Module1 reads and clears.
    /// </summary>
    public unsafe class NativeHelperTests : HostTest
    {
        // The deleting destructors whose bit 4 picks the sized delete over the type's own free.
        private static readonly string[] s_readBit4 =
        {
            "DestroyElectricalDemandFactorValue", "DestroyFabricationConfigurationInfo", "DestroyFabricationDim", "DestroyFabricationHostedInfo",
            "ReleaseFabricationRodInfo", "ReleaseMEPAnalyticalModelCell", "ReleaseMEPAnalyticalNode", "ReleaseMEPAnalyticalSegment",
            "ReleaseMEPCalculationServerInfo", "ReleaseNetworkSegmentData", "DestroyDuctSizes", "DestroyFluidTemperature", "DestroyRbsSize",
            "DestroyRoutingPreferenceManager", "DestroyRoutingPreferenceRule", "DestroyWaterLoopData", "DestroyZoneEquipmentData",
        };

        /// <summary>
        /// Gives the helper a fresh object of the type its first parameter points at, requires the
        /// helper to return that same pointer, and returns it so the caller can query NativeHost; a
        /// new object per call keeps one flag value's result from masking another's.
        /// </summary>
        private static IntPtr Destroy(MethodInfo helper, uint flags)
        {
            Type pointerType = helper.GetParameters()[0].ParameterType;
            IntPtr p = Natives.New(pointerType);
            // A pointer cannot sit in an object[] as it is, so the argument is boxed with
            // Pointer.Box and the result unboxed; the target is null because the helpers are
            // static.
            IntPtr returned = Natives.Unbox(helper.Invoke(null, new object[] { Natives.Box(p, pointerType), flags }));
            Assert.Equal(p, returned);
            return p;
        }

        [Fact]
        public void DestroyHelpersTearDownAlwaysAndFreeOnBit1ByBit4()
        {
            MethodInfo[] helpers = Natives.Module1Methods(m => (m.Name.StartsWith("Destroy") || m.Name.StartsWith("Release")) && m.GetParameters().Length == 2
                && m.GetParameters()[0].ParameterType.IsPointer && m.GetParameters()[1].ParameterType == typeof(uint));
            // The count pins the set: a helper added, renamed or given another signature fails
            // here until the expectations are updated.
            Assert.Equal(44, helpers.Length);
            // Each listed name must be a real helper, so a misspelt entry fails here rather than
            // quietly getting the delete expectation.
            Assert.Empty(s_readBit4.Except(helpers.Select(h => h.Name)));
            foreach (MethodInfo helper in helpers)
            {
                // Flags 0: the object is torn down but its memory stays allocated.
                IntPtr kept = Destroy(helper, 0);
                Assert.False(NativeHost.IsAlive((void*)kept));
                Assert.True(NativeHost.IsAllocated((void*)kept));

                bool readsBit4 = s_readBit4.Contains(helper.Name);
                // Flags 1 frees; a listed helper then frees with free and any other with delete,
                // while flags 5 (1 plus 4) makes every helper use delete and flags 4 alone frees
                // nothing.
                Assert.Equal(readsBit4 ? "free" : "delete", NativeHost.HowFreed((void*)Destroy(helper, 1)));
                Assert.Equal("delete", NativeHost.HowFreed((void*)Destroy(helper, 5)));
                Assert.True(NativeHost.IsAllocated((void*)Destroy(helper, 4)));
            }
        }

        [Fact]
        public void HandlesAreClearedReadAndHandedOut()
        {
            var a = NativeHost.Create<NativeHandleA>();
            *(long*)a = 42;
            // Each handle call writes zero over the seeded 42 and returns its own argument.
            Assert.True(Module1.ZeroNativeHandleA(a) == a && *(long*)a == 0);
            var b = NativeHost.Create<NativeHandle>();
            *(long*)b = 42;
            Assert.True(Module1.ResetNativeHandle(b) == b && *(long*)b == 0);
            var cell = NativeHost.Create<NativeHandleCell>();
            cell->m_handle = cell;
            Assert.True(Module1.NullifyCellHandle(cell) == cell && cell->m_handle == null);

            var rule = NativeHost.Create<RoutingPreferenceRule>();
            var ruleHandle = NativeHost.Create<RoutingRuleHandle>();
            ruleHandle->m_handle = rule;
            // Peek returns the rule and leaves the slot set; release returns it, clears the slot
            // and leaves the rule alive for the caller.
            Assert.True(Module1.PeekRoutingPreferenceRule(ruleHandle) == rule && ruleHandle->m_handle == rule);
            Assert.True(Module1.ReleaseRoutingPreferenceRule(ruleHandle) == rule && ruleHandle->m_handle == null);
            Assert.True(NativeHost.IsAlive(rule));

            var condition = NativeHost.Create<RoutingCondition>();
            var conditionRecord = NativeHost.Create<NativeRecord1362>();
            // Storing keeps the condition allocated; resetting clears the slot and frees it, and
            // the second reset on the now empty slot must pass without freeing again.
            Assert.True(Module1.StoreRoutingCondition(conditionRecord, condition) == conditionRecord && conditionRecord->m_handle == condition);
            Module1.ResetRoutingCondition(conditionRecord);
            Assert.True(conditionRecord->m_handle == null);
            Assert.False(NativeHost.IsAllocated(condition));
            Module1.ResetRoutingCondition(conditionRecord);

            var wrapper = NativeHost.Create<UInt64Wrapper>();
            *(ulong*)wrapper = 0xFEEDUL;
            Assert.Equal(0xFEEDUL, Module1.ReadUInt64Wrapper(wrapper));
        }

        [Fact]
        public void ProxyLinkHandlesAreReleasedAndMerged()
        {
            var first = NativeHost.Create<FabricationPart>();
            var second = NativeHost.Create<FabricationPart>();
            var linkA = NativeHost.Create<ProxyLinkHandleA>();
            var linkB = NativeHost.Create<ProxyLinkHandleB>();
            var other = NativeHost.Create<ProxyLinkHandleB>();
            // linkA and linkB start on the same object, other on a second one.
            Autodesk.Revit.ProxyUtility.setObject((ProxyLink*)linkA, (ReferenceableClass*)first);
            Autodesk.Revit.ProxyUtility.setObject((ProxyLink*)linkB, (ReferenceableClass*)first);
            Autodesk.Revit.ProxyUtility.setObject((ProxyLink*)other, (ReferenceableClass*)second);

            // Merge returns its first link, which now points at the object the second link held.
            Assert.True(Module1.MergeProxyLinks(linkB, other) == linkB);
            Assert.True(Autodesk.Revit.ProxyUtility.getObject((ProxyLink*)linkB) == second);

            Module1.ReleaseProxyLinkA(linkA);
            Module1.ReleaseProxyLinkB(linkB);
            Assert.True(Autodesk.Revit.ProxyUtility.getObject((ProxyLink*)linkA) == null);
            Assert.True(Autodesk.Revit.ProxyUtility.getObject((ProxyLink*)linkB) == null);
            // Tearing down the object, with no release call on the link, leaves the link that held
            // it reading null.
            NativeHost.TearDown(second);
            Assert.True(Autodesk.Revit.ProxyUtility.getObject((ProxyLink*)other) == null);

            var pointer = NativeHost.Create<std.NativeSmartPointer>();
            var pointee = NativeHost.Create<FabricationPart>();
            *(FabricationPart**)pointer = pointee;
            // Releasing the smart pointer frees the object stored in its first slot.
            Module1.ReleaseNativeSmartPointer(pointer);
            Assert.False(NativeHost.IsAllocated(pointee));
        }
    }
}
