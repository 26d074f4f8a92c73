using System;
using System.Runtime.CompilerServices;
using Autodesk.Revit;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Electrical;
using Autodesk.Revit.Proxy.DB.Plumbing;
using Autodesk.Revit.Proxy.Exceptions;

namespace MepProxy.Example
{
    /// <summary>
    /// Does the host's part with the stand-in (start the host, make native objects, tear them down,
    /// empty the hospice) and runs each job of the proxy layer once, one line per job.
    /// </summary>
    internal static unsafe class Program
    {
        private static void Main()
        {
            NativeHost.Start();

            // An owning value proxy builds its native value and frees it on Dispose.
            var size = new ConduitSizeProxy(1.0, 0.9, 1.1, 6.0, true, false);
            ConduitSize* c = size.getNativeObjectAsConduitSize();
            string values = $"{c->NominalDiameter}/{c->InnerDiameter}/{c->OuterDiameter}/{c->BendRadius}";
            size.Dispose();
            Console.WriteLine($"Value proxy: conduit size {values}; after Dispose allocated={NativeHost.IsAllocated(c)}, access throws {Try(() => size.getNativeObjectAsConduitSize())}");

            // An owner dropped without Dispose reaches the hospice through its finalizer.
            IntPtr dropped = DropOwner();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            bool inHospice = NativeHost.InHospice((void*)dropped);
            NativeHost.EmptyHospice();
            Console.WriteLine($"Finalizer: dropped fluid temperature in hospice={inHospice}; after the host empties it allocated={NativeHost.IsAllocated((void*)dropped)}");

            // Take moves ownership out of a record; a borrowed proxy follows its target.
            var record = NativeHost.Create<NativeRecord112>();
            var service = NativeHost.Create<FabricationService>();
            *(FabricationService**)record = service;
            FabricationServiceProxy owner = null;
            Module1.TakeFabricationServiceProxy(record, ref owner);
            bool slotEmpty = *(long*)record == 0;
            owner.Dispose();
            var data = NativeHost.Create<PipeFittingAndAccessoryPressureDropData>();
            PipeFittingAndAccessoryPressureDropDataProxy borrower = null;
            Module1.FromNativePipeFittingAndAccessoryPressureDropData(data, ref borrower);
            bool validBefore = borrower.IsValidObject;
            NativeHost.TearDown(data);
            Console.WriteLine($"Owned/borrowed: slot emptied={slotEmpty}, owned service freed={!NativeHost.IsAllocated(service)}; borrower valid {validBefore} -> {borrower.IsValidObject} after teardown");

            // A weak reference reads null once its target is torn down.
            var rod = NativeHost.Create<FabricationRodInfo>();
            var weak = new FabricationRodInfoWeakRef();
            weak.assign(rod);
            bool linked = weak.getValidPtr() == rod;
            NativeHost.TearDown(rod);
            Console.WriteLine($"Weak reference: linked={linked}, valid after teardown={weak.isValid()}, getValidPtr throws {Try(() => weak.getValidPtr())}");
            weak.Dispose();

            // A creator builds the element proxy; its getter reads through the base chain.
            var pipe = NativeHost.Create<RbsPipeCurve>();
            var pipeProxy = (PipeProxy)Module1.PipeProxy_RbsPipeCurve_Creator(pipe, false);
            bool sameElement = pipeProxy.getNativeObjectAsElement() == (Element*)pipe;
            pipeProxy.Dispose();
            Console.WriteLine($"Element: {pipeProxy.GetType().Name} over the pipe={sameElement}; after Dispose access throws {Try(() => pipeProxy.getNativeObjectAsElement())}");

            // Converters write the proxy's pointer, or treat a null proxy by their parameter.
            var tray = NativeHost.Create<CableTray>();
            Element* written = null;
            Module1.ToNativeElement(new CableTrayProxy(tray, false), &written, null);
            var refuse = new ManagedProxyToNativeParameter("element", default(ManagedProxyToNativeOption));
            Console.WriteLine($"Converter: wrote the tray={written == (Element*)tray}; null proxy without the null option throws {Try(() => ToNativeNull(refuse))}");

            // A deleting destructor tears down always and frees on bit 1, choosing the free by bit 4.
            var own = NativeHost.Create<RbsFluidTemperature>();
            var sized = NativeHost.Create<RbsFluidTemperature>();
            Module1.DestroyFluidTemperature(own, 1);
            Module1.DestroyFluidTemperature(sized, 5);
            Console.WriteLine($"Destroy helper: flags 1 freed by {NativeHost.HowFreed(own)}, flags 5 by {NativeHost.HowFreed(sized)}");

            // The calculation server bridges register their creators.
            Module1.InitPipePressureDropBridge();
            Console.WriteLine($"Bridge: pipe pressure drop server -> {MapOfBridgeCreators.find(typeof(IPipePressureDropServerBase))?.GetType().Name}");

            // A slot hands its pointer out and is left empty.
            var temperatureRecord = NativeHost.Create<NativeRecord1092>();
            var temperature = NativeHost.Create<RbsFluidTemperature>();
            Module1.StoreFluidTemperature(temperatureRecord, temperature);
            bool handedOut = Module1.ReleaseFluidTemperature(temperatureRecord) == temperature;
            Console.WriteLine($"Handle: released the stored temperature={handedOut}, slot now empty={temperatureRecord->m_handle == null}");

            // A correction factor can only borrow.
            var factor = NativeHost.Create<RbsWireCorrectionFactorInfo>();
            bool keeps = new CorrectionFactorProxy(factor, false).getNativeObjectAsRbsWireCorrectionFactorInfo() == factor;
            Console.WriteLine($"Wire types: borrowed correction factor kept={keeps}; owned=true throws {Try(() => new CorrectionFactorProxy(factor, true))}");

            NativeHost.Stop();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static IntPtr DropOwner() => (IntPtr)new FluidTemperatureProxy(20.0, 0.001, 998.0).getNativeObjectAsRbsFluidTemperature();

        private static void ToNativeNull(ManagedProxyToNativeParameter parameter)
        {
            Element* slot = null;
            Module1.ToNativeElement(null, &slot, parameter);
        }

        private static string Try(Action action)
        {
            try
            {
                action();
                return "nothing";
            }
            catch (Exception e)
            {
                return e.GetType().Name;
            }
        }
    }
}
