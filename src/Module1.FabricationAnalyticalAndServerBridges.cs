/*
 * Converts objects between managed proxies and native MEP, fabrication and analytical objects, and
 * starts the server bridges for electrical and pressure-drop calculations. ToNative converters
 * write a proxy's native pointer into a caller-supplied slot, with a null policy set by
 * ManagedProxyToNativeParameter. FromNative converters go the other way: some take a pointer out
 * of an 8-byte record and clear the record, and others wrap a pointer they are handed without
 * owning it. Creator functions build a proxy around a native pointer and pass the caller's owned
 * flag through unchanged. Release functions run a native destructor and free the storage only when
 * the flags ask for it.
 */
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Analysis;
using Autodesk.Revit.Proxy.DB.Electrical;
using Autodesk.Revit.Proxy.DB.ExtensibleStorage;
using Autodesk.Revit.Proxy.DB.Mechanical;
using Autodesk.Revit.Proxy.DB.Plumbing;
using Autodesk.Revit.Proxy.Exceptions;
using System.Runtime.InteropServices;

unsafe partial class Module1
{
/// <summary>
/// Writes the proxy's native pointer into *nativeObj. A null managedObj is handled three ways. With
/// no convParam, the method returns without writing, so *nativeObj keeps whatever it held before.
/// With the InsertNullPtr option, a zero pointer is written. Otherwise an ArgumentNullExceptionProxy
/// is thrown, naming convParam.ArgName. Every ToNative converter in this class follows this same
/// contract.
/// </summary>
internal static unsafe void ToNativeFabricationServiceButton(Autodesk.Revit.Proxy.DB.FabricationServiceButtonProxy managedObj, FabricationServiceButton** nativeObj, ManagedProxyToNativeParameter convParam)
{
if (managedObj == null)
{
// convParam is tested before its Option is read, so a null proxy with a null parameter returns
// quietly instead of failing with a NullReferenceException.
if (convParam == null)
{
return;
}
if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
{
*nativeObj = null;
return;
}
throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\BuildingSystems\BuildingSystemsDBAPI\inc\APIFabricationServiceButtonProxyTypeConverter.h", 72, "APIFabricationServiceButtonProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*nativeObj = managedObj.getNativeObjectAsFabricationServiceButton();
}
/// <summary>
/// Reads the first 8 bytes of the record as a native pointer; zero there gives a null proxy and
/// leaves the record as it was.
/// </summary>
internal static unsafe void FromNativeFabricationVersionInfo(NativeRecord115* nativeObj, ref Autodesk.Revit.Proxy.DB.FabricationVersionInfoProxy managedObj)
{
if (*(long*)nativeObj == 0)
{
managedObj = null;
}
else
{
// The pointer is taken out and the slot is zeroed before the proxy is built. For a record holding
// p, the first call returns a proxy over p and leaves 0 behind, so a second call on the same
// record returns null.
FabricationVersionInfo* p = (FabricationVersionInfo*)*(long*)nativeObj;
*(long*)nativeObj = 0;
// true sits in the position where the Creator functions pass their owned flag.
managedObj = new Autodesk.Revit.Proxy.DB.FabricationVersionInfoProxy(p, true);
}
}
/// <summary>
/// Clears the handle's first 8 bytes and returns the same address, so the call can be used inline
/// where a zeroed handle is expected.
/// </summary>
internal static unsafe NativeHandle* ResetNativeHandle(NativeHandle* h)
{
*(long*)h = 0;
return h;
}
/// <summary>
/// Wraps the native part; whether the proxy owns it is decided entirely by the caller's owned flag.
/// </summary>
internal static unsafe object FabricationPartProxy_FabricationPart_Creator(FabricationPart* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
{
return new Autodesk.Revit.Proxy.DB.FabricationPartProxy(pNativeObj, owned);
}
/// <summary>
/// The slot here is a base Element**, so the pointer written is whatever getNativeObjectAsElement
/// returns for the proxy.
/// </summary>
internal static unsafe void ToNativeElement(Autodesk.Revit.Proxy.DB.ElementProxy managedObj, Element** nativeObj, ManagedProxyToNativeParameter convParam)
{
if (managedObj == null)
{
if (convParam == null)
{
return;
}
if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
{
*nativeObj = null;
return;
}
throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\Revit\RevitDBAPI\inc\APIElementProxyTypeConverter.h", 76, "APIElementProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*nativeObj = managedObj.getNativeObjectAsElement();
}
/// <summary>
/// Runs the destructor first. Only when bit 1 of flags is set is the memory itself freed, through
/// sized delete. The pointer is returned whether or not the memory was freed, so with bit 1 clear
/// the object's storage is still valid to reuse.
/// </summary>
internal static unsafe void* ReleaseFabricationPartRouteEnd(FabricationPartRouteEnd* h, uint flags)
{
DestructFabricationPartRouteEnd(h);
if ((flags & 1) != 0)
{
delete(h, 64);
}
return h;
}
internal static unsafe void ToNativeFabricationPartType(Autodesk.Revit.Proxy.DB.FabricationPartTypeProxy managedObj, FabricationPartType** nativeObj, ManagedProxyToNativeParameter convParam)
{
if (managedObj == null)
{
if (convParam == null)
{
return;
}
if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
{
*nativeObj = null;
return;
}
throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\BuildingSystems\BuildingSystemsDBAPI\inc\APIFabricationPartTypeProxyTypeConverter.h", 76, "APIFabricationPartTypeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*nativeObj = managedObj.getNativeObjectAsFabricationPartType();
}
/// <summary>
/// owned is forwarded as given; this function does not decide it.
/// </summary>
internal static unsafe object FabricationPartTypeProxy_FabricationPartType_Creator(FabricationPartType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
{
return new Autodesk.Revit.Proxy.DB.FabricationPartTypeProxy(pNativeObj, owned);
}
/// <summary>
/// Bit 1 of flags decides whether the storage is freed after destruction. Bit 4 then chooses the
/// path: when it is clear the type's own free routine is used, and when it is set, sized delete is
/// used. With neither bit set, only the destructor runs.
/// </summary>
internal static unsafe void* ReleaseFabricationRodInfo(FabricationRodInfo* h, uint flags)
{
DestructFabricationRodInfo(h);
if ((flags & 1) != 0)
{
if ((flags & 4) == 0)
{
FreeFabricationRodInfo(h);
}
else
{
delete(h, 56);
}
}
return h;
}
/// <summary>
/// Pairs with ReleaseFabricationRodInfo for the native side of the same type.
/// </summary>
internal static unsafe object FabricationRodInfoProxy_FabricationRodInfo_Creator(FabricationRodInfo* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
{
return new Autodesk.Revit.Proxy.DB.FabricationRodInfoProxy(pNativeObj, owned);
}
/// <summary>
/// Builds the proxy with the caller's ownership flag and does no null check, so a null pNativeObj
/// goes straight into the constructor.
/// </summary>
internal static unsafe object FabricationServiceSettingsProxy_FabricationServiceSettings_Creator(FabricationServiceSettings* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
{
return new Autodesk.Revit.Proxy.DB.FabricationServiceSettingsProxy(pNativeObj, owned);
}
/// <summary>
/// The pointer is cast to its base type and destroyed through the base routine. Nothing here frees
/// the memory at h, and nothing is returned.
/// </summary>
internal static unsafe void ReleaseNativeSmartPointer(std.NativeSmartPointer* h)
{
DestroySmartPointerBase((std.NativeSmartPointerBase*)h);
}
/// <summary>
/// create() is called only for its effect; any result it returns is dropped.
/// </summary>
internal static void InitAnalyticalCurrentCalculationBridge()
{
Autodesk.Revit.Proxy.DB.Electrical.IAnalyticalCurrentCalculationServerBridgeCreator.create();
}
/// <summary>
/// Runs the same create() as InitAnalyticalCurrentCalculationBridge, then hands h back without
/// reading or changing it.
/// </summary>
internal static unsafe c.IAnalyticalCurrentCalculationServerBridgeCreatorConstructor* InitAnalyticalCurrentCalculationBridgeConstructor(c.IAnalyticalCurrentCalculationServerBridgeCreatorConstructor* h)
{
Autodesk.Revit.Proxy.DB.Electrical.IAnalyticalCurrentCalculationServerBridgeCreator.create();
return h;
}
/// <summary>
/// The managed side is SchemaProxy, but the native slot is ESSchema**.
/// </summary>
internal static unsafe void ToNativeSchema(Autodesk.Revit.Proxy.DB.ExtensibleStorage.SchemaProxy managedObj, ESSchema** nativeObj, ManagedProxyToNativeParameter convParam)
{
if (managedObj == null)
{
if (convParam == null)
{
return;
}
if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
{
*nativeObj = null;
return;
}
throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\Foundation\UtilityAPI\inc\APIESSchemaProxyTypeConverter.h", 72, "APIESSchemaProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*nativeObj = managedObj.getNativeObjectAsESSchema();
}
/// <summary>
/// Starts the duct fitting and accessory pressure-drop bridge with the same create-and-discard
/// pattern as the electrical one.
/// </summary>
internal static void InitDuctFittingAndAccessoryPressureDropBridge()
{
Autodesk.Revit.Proxy.DB.Mechanical.IDuctFittingAndAccessoryPressureDropServerBridgeCreator.create();
}
/// <summary>
/// h is returned untouched after the bridge is created, so the caller keeps the same object it
/// passed in.
/// </summary>
internal static unsafe c.IDuctFittingAndAccessoryPressureDropServerBridgeCreatorConstructor* InitDuctFittingAndAccessoryPressureDropBridgeConstructor(c.IDuctFittingAndAccessoryPressureDropServerBridgeCreatorConstructor* h)
{
Autodesk.Revit.Proxy.DB.Mechanical.IDuctFittingAndAccessoryPressureDropServerBridgeCreator.create();
return h;
}
/// <summary>
/// Each call runs create() again; nothing here stops it from being called more than once.
/// </summary>
internal static void InitDuctPressureDropBridge()
{
Autodesk.Revit.Proxy.DB.Mechanical.IDuctPressureDropServerBridgeCreator.create();
}
/// <summary>
/// Same call as InitDuctPressureDropBridge, with the constructor handle passed straight through.
/// </summary>
internal static unsafe c.IDuctPressureDropServerBridgeCreatorConstructor* InitDuctPressureDropBridgeConstructor(c.IDuctPressureDropServerBridgeCreatorConstructor* h)
{
Autodesk.Revit.Proxy.DB.Mechanical.IDuctPressureDropServerBridgeCreator.create();
return h;
}
/// <summary>
/// Takes the pointer itself rather than a record slot. A non-null pointer is wrapped with false as
/// the second argument, and nothing is cleared, unlike the record-based FromNative converters.
/// </summary>
internal static unsafe void FromNativePipeFittingAndAccessoryPressureDropData(PipeFittingAndAccessoryPressureDropData* nativeObj, ref Autodesk.Revit.Proxy.DB.Plumbing.PipeFittingAndAccessoryPressureDropDataProxy managedObj)
{
if (nativeObj == null)
{
managedObj = null;
}
else
{
managedObj = new Autodesk.Revit.Proxy.DB.Plumbing.PipeFittingAndAccessoryPressureDropDataProxy(nativeObj, false);
}
}
/// <summary>
/// The reverse of FromNativePipeFittingAndAccessoryPressureDropData, under the shared null
/// contract.
/// </summary>
internal static unsafe void ToNativePipeFittingAndAccessoryPressureDropData(Autodesk.Revit.Proxy.DB.Plumbing.PipeFittingAndAccessoryPressureDropDataProxy managedObj, PipeFittingAndAccessoryPressureDropData** nativeObj, ManagedProxyToNativeParameter convParam)
{
if (managedObj == null)
{
if (convParam == null)
{
return;
}
if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
{
*nativeObj = null;
return;
}
throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\BuildingSystems\BuildingSystemsDBAPI\inc\APIPipeFittingAndAccessoryPressureDropDataProxyTypeConverter.h", 72, "APIPipeFittingAndAccessoryPressureDropDataProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*nativeObj = managedObj.getNativeObjectAsPipeFittingAndAccessoryPressureDropData();
}
/// <summary>
/// Starts the pipe fitting and accessory pressure-drop bridge; the created object is not kept here.
/// </summary>
internal static void InitPipeFittingAndAccessoryPressureDropBridge()
{
Autodesk.Revit.Proxy.DB.Plumbing.IPipeFittingAndAccessoryPressureDropServerBridgeCreator.create();
}
/// <summary>
/// Constructor form: creates the bridge and returns h unchanged.
/// </summary>
internal static unsafe c.IPipeFittingAndAccessoryPressureDropServerBridgeCreatorConstructor* InitPipeFittingAndAccessoryPressureDropBridgeConstructor(c.IPipeFittingAndAccessoryPressureDropServerBridgeCreatorConstructor* h)
{
Autodesk.Revit.Proxy.DB.Plumbing.IPipeFittingAndAccessoryPressureDropServerBridgeCreator.create();
return h;
}
/// <summary>
/// null in gives null out. Otherwise the proxy wraps the same native pointer with false as its
/// second argument and makes no copy here.
/// </summary>
internal static unsafe void FromNativePipePlumbingFixtureFlowData(PipePlumbingFixtureFlowData* nativeObj, ref Autodesk.Revit.Proxy.DB.Plumbing.PipePlumbingFixtureFlowDataProxy managedObj)
{
if (nativeObj == null)
{
managedObj = null;
}
else
{
managedObj = new Autodesk.Revit.Proxy.DB.Plumbing.PipePlumbingFixtureFlowDataProxy(nativeObj, false);
}
}
/// <summary>
/// Writes the proxy's fixture-flow pointer into the slot, under the shared null contract.
/// </summary>
internal static unsafe void ToNativePipePlumbingFixtureFlowData(Autodesk.Revit.Proxy.DB.Plumbing.PipePlumbingFixtureFlowDataProxy managedObj, PipePlumbingFixtureFlowData** nativeObj, ManagedProxyToNativeParameter convParam)
{
if (managedObj == null)
{
if (convParam == null)
{
return;
}
if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
{
*nativeObj = null;
return;
}
throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\BuildingSystems\BuildingSystemsDBAPI\inc\APIPipePlumbingFixtureFlowDataProxyTypeConverter.h", 72, "APIPipePlumbingFixtureFlowDataProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*nativeObj = managedObj.getNativeObjectAsPipePlumbingFixtureFlowData();
}
/// <summary>
/// Starts the plumbing fixture flow bridge for its side effect only.
/// </summary>
internal static void InitPipePlumbingFixtureFlowBridge()
{
Autodesk.Revit.Proxy.DB.Plumbing.IPipePlumbingFixtureFlowServerBridgeCreator.create();
}
/// <summary>
/// Runs the same create() as InitPipePlumbingFixtureFlowBridge and passes h back.
/// </summary>
internal static unsafe c.IPipePlumbingFixtureFlowServerBridgeCreatorConstructor* InitPipePlumbingFixtureFlowBridgeConstructor(c.IPipePlumbingFixtureFlowServerBridgeCreatorConstructor* h)
{
Autodesk.Revit.Proxy.DB.Plumbing.IPipePlumbingFixtureFlowServerBridgeCreator.create();
return h;
}
/// <summary>
/// Same borrow pattern as the other Pipe data converters: null maps to null, and a non-null pointer
/// is wrapped with false.
/// </summary>
internal static unsafe void FromNativePipePressureDropData(PipePressureDropData* nativeObj, ref Autodesk.Revit.Proxy.DB.Plumbing.PipePressureDropDataProxy managedObj)
{
if (nativeObj == null)
{
managedObj = null;
}
else
{
managedObj = new Autodesk.Revit.Proxy.DB.Plumbing.PipePressureDropDataProxy(nativeObj, false);
}
}
/// <summary>
/// The slot is written only on the non-null path or under InsertNullPtr.
/// </summary>
internal static unsafe void ToNativePipePressureDropData(Autodesk.Revit.Proxy.DB.Plumbing.PipePressureDropDataProxy managedObj, PipePressureDropData** nativeObj, ManagedProxyToNativeParameter convParam)
{
if (managedObj == null)
{
if (convParam == null)
{
return;
}
if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
{
*nativeObj = null;
return;
}
throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\BuildingSystems\BuildingSystemsDBAPI\inc\APIPipePressureDropDataProxyTypeConverter.h", 72, "APIPipePressureDropDataProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*nativeObj = managedObj.getNativeObjectAsPipePressureDropData();
}
/// <summary>
/// Starts the pipe pressure-drop bridge; any value from create() is discarded.
/// </summary>
internal static void InitPipePressureDropBridge()
{
Autodesk.Revit.Proxy.DB.Plumbing.IPipePressureDropServerBridgeCreator.create();
}
/// <summary>
/// h is neither read nor changed; it is only returned.
/// </summary>
internal static unsafe c.IPipePressureDropServerBridgeCreatorConstructor* InitPipePressureDropBridgeConstructor(c.IPipePressureDropServerBridgeCreatorConstructor* h)
{
Autodesk.Revit.Proxy.DB.Plumbing.IPipePressureDropServerBridgeCreator.create();
return h;
}
/// <summary>
/// Zeroes the handle's first 8 bytes and returns its address, the same work as ResetNativeHandle on
/// another handle type.
/// </summary>
internal static unsafe NativeReleaseHandle* ZeroNativeReleaseHandle(NativeReleaseHandle* h)
{
*(long*)h = 0;
return h;
}
/// <summary>
/// The native element type is wrapped in MEPAnalyticalConnectionProxy, so the proxy name drops the
/// Element suffix of the native type.
/// </summary>
internal static unsafe object MEPAnalyticalConnectionProxy_MEPAnalyticalConnectionElement_Creator(MEPAnalyticalConnectionElement* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
{
return new Autodesk.Revit.Proxy.DB.MEPAnalyticalConnectionProxy(pNativeObj, owned);
}
/// <summary>
/// Maps the native element type to MEPAnalyticalConnectionTypeProxy, with ownership as given.
/// </summary>
internal static unsafe object MEPAnalyticalConnectionTypeProxy_MEPAnalyticalConnectionElementType_Creator(MEPAnalyticalConnectionElementType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
{
return new Autodesk.Revit.Proxy.DB.MEPAnalyticalConnectionTypeProxy(pNativeObj, owned);
}
/// <summary>
/// A native distribution node comes back as an electrical analytical node proxy, not a general
/// analytical node proxy.
/// </summary>
internal static unsafe object ElectricalAnalyticalNodeProxy_MEPAnalyticalDistributionNode_Creator(MEPAnalyticalDistributionNode* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
{
return new Autodesk.Revit.Proxy.DB.Electrical.ElectricalAnalyticalNodeProxy(pNativeObj, owned);
}
/// <summary>
/// A native analytical loop is surfaced as MEPAnalyticalSystemProxy in the Mechanical namespace.
/// </summary>
internal static unsafe object MEPAnalyticalSystemProxy_MEPAnalyticalLoop_Creator(MEPAnalyticalLoop* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
{
return new Autodesk.Revit.Proxy.DB.Mechanical.MEPAnalyticalSystemProxy(pNativeObj, owned);
}
/// <summary>
/// The proxy type is MEPAnalyticalModelDataProxy while the native type is MEPAnalyticalModelCell;
/// the method name follows the native side.
/// </summary>
internal static unsafe void ToNativeMEPAnalyticalModelCell(Autodesk.Revit.Proxy.DB.Analysis.MEPAnalyticalModelDataProxy managedObj, MEPAnalyticalModelCell** nativeObj, ManagedProxyToNativeParameter convParam)
{
if (managedObj == null)
{
if (convParam == null)
{
return;
}
if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
{
*nativeObj = null;
return;
}
throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\BuildingSystems\BuildingSystemsDBAPI\inc\APIMEPAnalyticalModelCellProxyTypeConverter.h", 76, "APIMEPAnalyticalModelCellProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*nativeObj = managedObj.getNativeObjectAsMEPAnalyticalModelCell();
}
/// <summary>
/// Writes the analytical node's native pointer under the shared null contract; the matching Creator
/// is MEPAnalyticalNodeProxy_MEPAnalyticalNode_Creator.
/// </summary>
internal static unsafe void ToNativeMEPAnalyticalNode(Autodesk.Revit.Proxy.DB.Analysis.MEPAnalyticalNodeProxy managedObj, MEPAnalyticalNode** nativeObj, ManagedProxyToNativeParameter convParam)
{
if (managedObj == null)
{
if (convParam == null)
{
return;
}
if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
{
*nativeObj = null;
return;
}
throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\BuildingSystems\BuildingSystemsDBAPI\inc\APIMEPAnalyticalNodeProxyTypeConverter.h", 76, "APIMEPAnalyticalNodeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*nativeObj = managedObj.getNativeObjectAsMEPAnalyticalNode();
}
/// <summary>
/// Segment counterpart of ToNativeMEPAnalyticalNode, with the same null handling.
/// </summary>
internal static unsafe void ToNativeMEPAnalyticalSegment(Autodesk.Revit.Proxy.DB.Analysis.MEPAnalyticalSegmentProxy managedObj, MEPAnalyticalSegment** nativeObj, ManagedProxyToNativeParameter convParam)
{
if (managedObj == null)
{
if (convParam == null)
{
return;
}
if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
{
*nativeObj = null;
return;
}
throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\BuildingSystems\BuildingSystemsDBAPI\inc\APIMEPAnalyticalSegmentProxyTypeConverter.h", 76, "APIMEPAnalyticalSegmentProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*nativeObj = managedObj.getNativeObjectAsMEPAnalyticalSegment();
}
/// <summary>
/// Proxy MEPNetworkSegmentDataProxy maps to native NetworkSegmentData, which drops the MEP prefix.
/// </summary>
internal static unsafe void ToNativeNetworkSegmentData(Autodesk.Revit.Proxy.DB.Analysis.MEPNetworkSegmentDataProxy managedObj, NetworkSegmentData** nativeObj, ManagedProxyToNativeParameter convParam)
{
if (managedObj == null)
{
if (convParam == null)
{
return;
}
if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
{
*nativeObj = null;
return;
}
throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\BuildingSystems\BuildingSystemsDBAPI\inc\APINetworkSegmentDataProxyTypeConverter.h", 76, "APINetworkSegmentDataProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*nativeObj = managedObj.getNativeObjectAsNetworkSegmentData();
}
/// <summary>
/// The destructor must run before either free path, because freeing first would leave it running on
/// released memory. Worked cases: flags 0 or 4 only destruct; flags 1 destructs and then calls
/// FreeMEPAnalyticalModelCell; flags 5 destructs and then calls delete(h, 80).
/// </summary>
internal static unsafe void* ReleaseMEPAnalyticalModelCell(MEPAnalyticalModelCell* h, uint flags)
{
DestructMEPAnalyticalModelCell(h);
if ((flags & 1) != 0)
{
if ((flags & 4) == 0)
{
FreeMEPAnalyticalModelCell(h);
}
else
{
delete(h, 80);
}
}
return h;
}
/// <summary>
/// Reverse mapping of ToNativeMEPAnalyticalModelCell: native cell in, MEPAnalyticalModelDataProxy
/// out.
/// </summary>
internal static unsafe object MEPAnalyticalModelDataProxy_MEPAnalyticalModelCell_Creator(MEPAnalyticalModelCell* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
{
return new Autodesk.Revit.Proxy.DB.Analysis.MEPAnalyticalModelDataProxy(pNativeObj, owned);
}
/// <summary>
/// Same three-way flag logic as ReleaseMEPAnalyticalModelCell; only the size passed to delete
/// differs, 72 here.
/// </summary>
internal static unsafe void* ReleaseMEPAnalyticalNode(MEPAnalyticalNode* h, uint flags)
{
DestructMEPAnalyticalNode(h);
if ((flags & 1) != 0)
{
if ((flags & 4) == 0)
{
FreeMEPAnalyticalNode(h);
}
else
{
delete(h, 72);
}
}
return h;
}
internal static unsafe object MEPAnalyticalNodeProxy_MEPAnalyticalNode_Creator(MEPAnalyticalNode* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
{
return new Autodesk.Revit.Proxy.DB.Analysis.MEPAnalyticalNodeProxy(pNativeObj, owned);
}
/// <summary>
/// Same pattern again, with 104 passed to delete when both flag bits 1 and 4 are set.
/// </summary>
internal static unsafe void* ReleaseMEPAnalyticalSegment(MEPAnalyticalSegment* h, uint flags)
{
DestructMEPAnalyticalSegment(h);
if ((flags & 1) != 0)
{
if ((flags & 4) == 0)
{
FreeMEPAnalyticalSegment(h);
}
else
{
delete(h, 104);
}
}
return h;
}
internal static unsafe object MEPAnalyticalSegmentProxy_MEPAnalyticalSegment_Creator(MEPAnalyticalSegment* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
{
return new Autodesk.Revit.Proxy.DB.Analysis.MEPAnalyticalSegmentProxy(pNativeObj, owned);
}
/// <summary>
/// Uses the same take-and-clear steps as FromNativeFabricationVersionInfo. The difference is the
/// constructor: it gets only the pointer, with no second argument.
/// </summary>
internal static unsafe void FromNativeMEPCalculationServerInfo(NativeRecord047* nativeObj, ref Autodesk.Revit.Proxy.DB.MEPCalculationServerInfoProxy managedObj)
{
if (*(long*)nativeObj == 0)
{
managedObj = null;
}
else
{
MEPCalculationServerInfo* p = (MEPCalculationServerInfo*)*(long*)nativeObj;
*(long*)nativeObj = 0;
managedObj = new Autodesk.Revit.Proxy.DB.MEPCalculationServerInfoProxy(p);
}
}
/// <summary>
/// Pairs with FromNativeMEPCalculationServerInfo, under the shared null contract.
/// </summary>
internal static unsafe void ToNativeMEPCalculationServerInfo(Autodesk.Revit.Proxy.DB.MEPCalculationServerInfoProxy managedObj, MEPCalculationServerInfo** nativeObj, ManagedProxyToNativeParameter convParam)
{
if (managedObj == null)
{
if (convParam == null)
{
return;
}
if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
{
*nativeObj = null;
return;
}
throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\BuildingSystems\BuildingSystemsDBAPI\inc\APIMEPCalculationServerInfoProxyTypeConverter.h", 80, "APIMEPCalculationServerInfoProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*nativeObj = managedObj.getNativeObjectAsMEPCalculationServerInfo();
}
/// <summary>
/// Calculation server info is released with the three-way flag logic, passing 32 to delete on the
/// bit-4 path.
/// </summary>
internal static unsafe void* ReleaseMEPCalculationServerInfo(MEPCalculationServerInfo* h, uint flags)
{
DestructMEPCalculationServerInfo(h);
if ((flags & 1) != 0)
{
if ((flags & 4) == 0)
{
FreeMEPCalculationServerInfo(h);
}
else
{
delete(h, 32);
}
}
return h;
}
/// <summary>
/// The native settings element is wrapped with the caller's ownership flag.
/// </summary>
internal static unsafe object MEPHiddenLineSettingsProxy_MEPHiddenLineSettingsElem_Creator(MEPHiddenLineSettingsElem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
{
return new Autodesk.Revit.Proxy.DB.Mechanical.MEPHiddenLineSettingsProxy(pNativeObj, owned);
}
/// <summary>
/// MEPModel is wrapped as MEPModelProxy, with owned passed through.
/// </summary>
internal static unsafe object MEPModelProxy_MEPModel_Creator(MEPModel* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
{
return new Autodesk.Revit.Proxy.DB.MEPModelProxy(pNativeObj, owned);
}
/// <summary>
/// Unlike most Release functions here, this one has no bit-4 branch: bit 1 alone leads to delete(h,
/// 192), and there is no type-specific free routine.
/// </summary>
internal static unsafe void* ReleaseMEPNetworkIterator(MEPNetworkIterator* h, uint flags)
{
DestructMEPNetworkIterator(h);
if ((flags & 1) != 0)
{
delete(h, 192);
}
return h;
}
/// <summary>
/// MEPSystemZoneData is exposed as SystemZoneDataProxy in the Mechanical namespace.
/// </summary>
internal static unsafe object SystemZoneDataProxy_MEPSystemZoneData_Creator(MEPSystemZoneData* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
{
return new Autodesk.Revit.Proxy.DB.Mechanical.SystemZoneDataProxy(pNativeObj, owned);
}
/// <summary>
/// Builds the equipment set proxy with ownership as given.
/// </summary>
internal static unsafe object MechanicalEquipmentSetProxy_MechanicalEquipmentSet_Creator(MechanicalEquipmentSet* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
{
return new Autodesk.Revit.Proxy.DB.Mechanical.MechanicalEquipmentSetProxy(pNativeObj, owned);
}
/// <summary>
/// Type-level counterpart of the equipment set Creator.
/// </summary>
internal static unsafe object MechanicalEquipmentSetTypeProxy_MechanicalEquipmentSetType_Creator(MechanicalEquipmentSetType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
{
return new Autodesk.Revit.Proxy.DB.Mechanical.MechanicalEquipmentSetTypeProxy(pNativeObj, owned);
}
/// <summary>
/// With bit 1 set, clear bit 4 uses FreeNetworkSegmentData and set bit 4 uses delete(h, 144);
/// without bit 1, only the destructor runs.
/// </summary>
internal static unsafe void* ReleaseNetworkSegmentData(NetworkSegmentData* h, uint flags)
{
DestructNetworkSegmentData(h);
if ((flags & 1) != 0)
{
if ((flags & 4) == 0)
{
FreeNetworkSegmentData(h);
}
else
{
delete(h, 144);
}
}
return h;
}
/// <summary>
/// Reverse of ToNativeNetworkSegmentData.
/// </summary>
internal static unsafe object MEPNetworkSegmentDataProxy_NetworkSegmentData_Creator(NetworkSegmentData* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
{
return new Autodesk.Revit.Proxy.DB.Analysis.MEPNetworkSegmentDataProxy(pNativeObj, owned);
}
/// <summary>
/// Writes the panel schedule data pointer under the shared null contract.
/// </summary>
internal static unsafe void ToNativePanelScheduleData(Autodesk.Revit.Proxy.DB.Electrical.PanelScheduleDataProxy managedObj, PanelScheduleData** nativeObj, ManagedProxyToNativeParameter convParam)
{
if (managedObj == null)
{
if (convParam == null)
{
return;
}
if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
{
*nativeObj = null;
return;
}
throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\BuildingSystems\BuildingSystemsDBAPI\inc\APIPanelScheduleDataProxyTypeConverter.h", 76, "APIPanelScheduleDataProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*nativeObj = managedObj.getNativeObjectAsPanelScheduleData();
}
/// <summary>
/// Wraps native panel schedule data, passing owned through.
/// </summary>
internal static unsafe object PanelScheduleDataProxy_PanelScheduleData_Creator(PanelScheduleData* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
{
return new Autodesk.Revit.Proxy.DB.Electrical.PanelScheduleDataProxy(pNativeObj, owned);
}
/// <summary>
/// The managed side is ViewProxy and the native slot is DBView**.
/// </summary>
internal static unsafe void ToNativeDBView(Autodesk.Revit.Proxy.DB.ViewProxy managedObj, DBView** nativeObj, ManagedProxyToNativeParameter convParam)
{
if (managedObj == null)
{
if (convParam == null)
{
return;
}
if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
{
*nativeObj = null;
return;
}
throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\Revit\RevitDBAPI\inc\APIDBViewProxyTypeConverter.h", 76, "APIDBViewProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*nativeObj = managedObj.getNativeObjectAsDBView();
}
/// <summary>
/// Wraps the sheet instance with ownership as given.
/// </summary>
internal static unsafe object PanelScheduleSheetInstanceProxy_PanelScheduleSheetInstance_Creator(PanelScheduleSheetInstance* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
{
return new Autodesk.Revit.Proxy.DB.Electrical.PanelScheduleSheetInstanceProxy(pNativeObj, owned);
}
/// <summary>
/// Template counterpart of ToNativePanelScheduleData.
/// </summary>
internal static unsafe void ToNativePanelScheduleTemplate(Autodesk.Revit.Proxy.DB.Electrical.PanelScheduleTemplateProxy managedObj, PanelScheduleTemplate** nativeObj, ManagedProxyToNativeParameter convParam)
{
if (managedObj == null)
{
if (convParam == null)
{
return;
}
if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
{
*nativeObj = null;
return;
}
throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship\2025_px64\Source\BuildingSystems\BuildingSystemsDBAPI\inc\APIPanelScheduleTemplateProxyTypeConverter.h", 76, "APIPanelScheduleTemplateProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*nativeObj = managedObj.getNativeObjectAsPanelScheduleTemplate();
}
/// <summary>
/// Reverse of ToNativePanelScheduleTemplate.
/// </summary>
internal static unsafe object PanelScheduleTemplateProxy_PanelScheduleTemplate_Creator(PanelScheduleTemplate* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
{
return new Autodesk.Revit.Proxy.DB.Electrical.PanelScheduleTemplateProxy(pNativeObj, owned);
}
/// <summary>
/// Wraps the native panel schedule view with the caller's ownership flag; no null check is made.
/// </summary>
internal static unsafe object PanelScheduleViewProxy_PanelScheduleView_Creator(PanelScheduleView* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
{
return new Autodesk.Revit.Proxy.DB.Electrical.PanelScheduleViewProxy(pNativeObj, owned);
}
} // Module1
