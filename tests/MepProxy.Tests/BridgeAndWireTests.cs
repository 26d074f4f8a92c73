using System;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Electrical;
using Autodesk.Revit.Proxy.DB.ExternalService;
using Autodesk.Revit.Proxy.DB.Mechanical;
using Autodesk.Revit.Proxy.DB.Plumbing;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

namespace MepProxy.Tests
{
    /// <summary>
    /// The calculation server bridges, and the wire type objects.
    /// </summary>
    public unsafe class BridgeAndWireTests : HostTest
    {
        [Fact]
        public void InitBridgesRegisterTheirCreatorUnderTheServerInterface()
        {
            (Action init, Action initConstructor, Type server, Type creator)[] bridges =
            {
                (Module1.InitAnalyticalCurrentCalculationBridge, () => Module1.InitAnalyticalCurrentCalculationBridgeConstructor(null), typeof(IAnalyticalCurrentCalculationServerBase), typeof(IAnalyticalCurrentCalculationServerBridgeCreator)),
                (Module1.InitDuctFittingAndAccessoryPressureDropBridge, () => Module1.InitDuctFittingAndAccessoryPressureDropBridgeConstructor(null), typeof(IDuctFittingAndAccessoryPressureDropServerBase), typeof(IDuctFittingAndAccessoryPressureDropServerBridgeCreator)),
                (Module1.InitDuctPressureDropBridge, () => Module1.InitDuctPressureDropBridgeConstructor(null), typeof(IDuctPressureDropServerBase), typeof(IDuctPressureDropServerBridgeCreator)),
                (Module1.InitPipeFittingAndAccessoryPressureDropBridge, () => Module1.InitPipeFittingAndAccessoryPressureDropBridgeConstructor(null), typeof(IPipeFittingAndAccessoryPressureDropServerBase), typeof(IPipeFittingAndAccessoryPressureDropServerBridgeCreator)),
                (Module1.InitPipePlumbingFixtureFlowBridge, () => Module1.InitPipePlumbingFixtureFlowBridgeConstructor(null), typeof(IPipePlumbingFixtureFlowServerBase), typeof(IPipePlumbingFixtureFlowServerBridgeCreator)),
                (Module1.InitPipePressureDropBridge, () => Module1.InitPipePressureDropBridgeConstructor(null), typeof(IPipePressureDropServerBase), typeof(IPipePressureDropServerBridgeCreator)),
            };
            // The plain init runs first, so there is a registered creator to compare the
            // constructor variant's replacement against.
            foreach (var bridge in bridges)
            {
                bridge.init();
                InterfaceBridgeCreator first = MapOfBridgeCreators.find(bridge.server);
                Assert.IsType(bridge.creator, first);
                bridge.initConstructor();
                Assert.IsType(bridge.creator, MapOfBridgeCreators.find(bridge.server));
                // Only passes if initConstructor stored a fresh creator object, not the one
                // registered just before.
                Assert.NotSame(first, MapOfBridgeCreators.find(bridge.server));
            }
            var handle = NativeHost.Create<c.IPipePressureDropServerBridgeCreatorConstructor>();
            // With a non-null handle the call must return that same pointer; the loop above only
            // passed null.
            Assert.True(Module1.InitPipePressureDropBridgeConstructor(handle) == handle);
        }

        [Fact]
        public void NativeServerWrappersDisposeThroughTheirBase()
        {
            IExternalServerNativeWrapper[] wrappers =
            {
                new IAnalyticalCurrentCalculationServerNativeWrapper(), new IDuctFittingAndAccessoryPressureDropServerNativeWrapper(),
                new IDuctPressureDropServerNativeWrapper(), new IPipeFittingAndAccessoryPressureDropServerNativeWrapper(),
                new IPipePlumbingFixtureFlowServerNativeWrapper(),
            };
            foreach (IExternalServerNativeWrapper wrapper in wrappers)
            {
                Assert.IsAssignableFrom<IExternalServerBase>(wrapper);
                // Reaching the end of the loop is the check: none of the five may throw while
                // disposing.
                wrapper.Dispose();
            }
        }

        [Fact]
        public void CorrectionFactorRefusesOwnershipAndKeepsABorrowedPointer()
        {
            var factor = NativeHost.Create<RbsWireCorrectionFactorInfo>();
            // Asking it to own throws InvalidOperationExceptionProxy, so only the borrowing form
            // (false) can be built.
            Assert.Throws<InvalidOperationExceptionProxy>(() => new CorrectionFactorProxy(factor, true));
            Assert.True(new CorrectionFactorProxy(factor, false).getNativeObjectAsRbsWireCorrectionFactorInfo() == factor);
            // Checks that neither the refused owning proxy nor the borrowing one tore the native
            // object down.
            Assert.True(NativeHost.IsAlive(factor));
        }

        [Fact]
        public void WireTypesGiveTheirNativeType()
        {
            var wire = NativeHost.Create<RbsWireType>();
            var insulation = NativeHost.Create<RbsWireInsulationType>();
            var material = NativeHost.Create<RbsWireMaterialType>();
            // The creators return a general object, so each is cast to its proxy type before its
            // typed getter is called.
            Assert.True(((WireTypeProxy)Module1.WireTypeProxy_RbsWireType_Creator(wire, false)).getNativeObjectAsRbsWireType() == wire);
            Assert.True(((InsulationTypeProxy)Module1.InsulationTypeProxy_RbsWireInsulationType_Creator(insulation, false)).getNativeObjectAsRbsWireInsulationType() == insulation);
            Assert.True(((WireMaterialTypeProxy)Module1.WireMaterialTypeProxy_RbsWireMaterialType_Creator(material, false)).getNativeObjectAsRbsWireMaterialType() == material);

            var wireProxy = new WireTypeProxy(wire, false);
            RbsWireType* written = null;
            // The proxy's pointer goes into written through the second argument; the third
            // argument is the null-handling parameter, which is not needed here because the proxy
            // is not null.
            Module1.MarshalWireTypeToNative(wireProxy, &written, null);
            Assert.True(written == wire);
        }
    }
}
