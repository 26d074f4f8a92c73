// A plain stand-in of the host program's native side (not the real host): the Module1 natives that
// the proxy layer calls. Each is a one-line forward to the single implementation in NativeSide,
// grouped by host operation.
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.ExternalService;

internal partial class Module1
{
	// Sized new / delete.
	internal static unsafe void* @new(ulong size) => NativeSide.Alloc(size, null);
	internal static unsafe void delete(void* p, ulong size) => NativeSide.Free(p, NativeSide.Deleted);

	// Creators.
	internal static unsafe RbsFluidTemperature* NewRbsFluidTemperature(double temperature, double viscosity, double density)
	{
		RbsFluidTemperature* p = NativeSide.New<RbsFluidTemperature>();
		p->Temperature = temperature;
		p->Viscosity = viscosity;
		p->Density = density;
		return p;
	}

	internal static unsafe MEPCalculationServerInfo* NewMEPCalculationServerInfo(IExternalServerBase server)
	{
		MEPCalculationServerInfo* p = NativeSide.New<MEPCalculationServerInfo>();
		p->Server = server == null ? IntPtr.Zero : GCHandle.ToIntPtr(GCHandle.Alloc(server));
		return p;
	}
	internal static unsafe MEPCalculationServerInfo* NewMEPCalculationServerInfo() => NewMEPCalculationServerInfo((IExternalServerBase)null);
	internal static unsafe MEPCalculationServerInfo* NewMEPCalculationServerInfo(MEPCalculationServerInfoProxy other)
	{
		IntPtr server = other.getNativeObjectAsMEPCalculationServerInfo()->Server;
		return NewMEPCalculationServerInfo(server == IntPtr.Zero ? null : (IExternalServerBase)GCHandle.FromIntPtr(server).Target);
	}

	// Destructor bodies (teardown, no free).
	internal static unsafe void DestructAnalyticalCurrentCalculationData(AnalyticalCurrentCalculationData* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructAnalyticalDemandLoadCalculationDetailsData(AnalyticalDemandLoadCalculationDetailsData* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructElectricalPerPhaseData(ElectricalPerPhaseData* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructCriticalPathCollector(CriticalPathCollector* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructDuctFittingAndAccessoryConnectorData(DuctFittingAndAccessoryConnectorData* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructDuctFittingAndAccessoryData(DuctFittingAndAccessoryData* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructDuctFittingAndAccessoryPressureDropItem(DuctFittingAndAccessoryPressureDropItem* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructDuctFittingAndAccessoryPressureDropData(DuctFittingAndAccessoryPressureDropData* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructDuctPressureDropData(DuctPressureDropData* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructConnectionValidationWarning(ConnectionValidationWarning* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructConnectionValidationInfo(ConnectionValidationInfo* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructFabricationVersionInfo(FabricationVersionInfo* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructReloadSwapOutInfo(ReloadSwapOutInfo* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructFabricationHostedInfo(FabricationHostedInfo* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructPipeFittingAndAccessoryConnectorData(PipeFittingAndAccessoryConnectorData* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructPipeFittingAndAccessoryData(PipeFittingAndAccessoryData* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructPipeFittingAndAccessoryPressureDropItem(PipeFittingAndAccessoryPressureDropItem* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructPipeFittingAndAccessoryPressureDropData(PipeFittingAndAccessoryPressureDropData* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructPipePlumbingFixtureFlowData(PipePlumbingFixtureFlowData* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructPipePressureDropData(PipePressureDropData* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructDuctSizeIterator(DuctSizeIterator* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructDuctSizeSettingIterator(DuctSizeSettingIterator* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructFluidTemperatureSetIterator(FluidTemperatureSetIterator* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructZoneEquipmentData(ZoneEquipmentData* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructWaterLoopData(WaterLoopData* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructRoutingPreferenceRule(RoutingPreferenceRule* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructRoutingPreferenceManager(RoutingPreferenceManager* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructRoutingConditions(RoutingConditions* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructRoutingCondition(RoutingCondition* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructRbsFluidTemperature(RbsFluidTemperature* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructRbsDuctSizes(RbsDuctSizes* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructFabricationNetworkChangeService(FabricationNetworkChangeService* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructFabricationDim(FabricationDim* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructConfigurationReloadInfo(ConfigurationReloadInfo* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructDesignToFabricationConverter(DesignToFabricationConverter* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructAirLoopData(AirLoopData* p) => NativeSide.Destruct(p);
	internal static unsafe void DestroyAnalyticalLoadClassificationData(AnalyticalLoadClassificationData* p) => NativeSide.Destruct(p);
	internal static unsafe void DestroyAnalyticalLoadCombinationData(AnalyticalLoadCombinationData* p) => NativeSide.Destruct(p);
	internal static unsafe void DestroyCableTraySizeIterator(CableTraySizeIterator* p) => NativeSide.Destruct(p);
	internal static unsafe void DestroyElectricalDemandFactorValue(ElectricalDemandFactorValue* p) => NativeSide.Destruct(p);
	internal static unsafe void DestroyRbsSize(RbsSize* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructFabricationPartRouteEnd(FabricationPartRouteEnd* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructFabricationRodInfo(FabricationRodInfo* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructMEPAnalyticalModelCell(MEPAnalyticalModelCell* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructMEPAnalyticalNode(MEPAnalyticalNode* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructMEPAnalyticalSegment(MEPAnalyticalSegment* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructMEPCalculationServerInfo(MEPCalculationServerInfo* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructMEPNetworkIterator(MEPNetworkIterator* p) => NativeSide.Destruct(p);
	internal static unsafe void DestructNetworkSegmentData(NetworkSegmentData* p) => NativeSide.Destruct(p);

	// A type's own free after its destructor.
	internal static unsafe void FreeRoutingPreferenceRule(RoutingPreferenceRule* p) => NativeSide.FreeOwn(p);
	internal static unsafe void FreeRoutingPreferenceManager(RoutingPreferenceManager* p) => NativeSide.FreeOwn(p);
	internal static unsafe void FreeAirLoopData(AirLoopData* p) => NativeSide.FreeOwn(p);
	internal static unsafe void FreeElectricalPerPhaseData(ElectricalPerPhaseData* p) => NativeSide.FreeOwn(p);
	internal static unsafe void FreeFabricationConfigurationInfo(FabricationConfigurationInfo* p) => NativeSide.FreeOwn(p);
	internal static unsafe void FreeRbsDuctSizes(RbsDuctSizes* p) => NativeSide.FreeOwn(p);
	internal static unsafe void FreeFabricationDim(FabricationDim* p) => NativeSide.FreeOwn(p);
	internal static unsafe void FreeFabricationHostedInfo(FabricationHostedInfo* p) => NativeSide.FreeOwn(p);
	internal static unsafe void FreeRbsFluidTemperature(RbsFluidTemperature* p) => NativeSide.FreeOwn(p);
	internal static unsafe void FreeWaterLoopData(WaterLoopData* p) => NativeSide.FreeOwn(p);
	internal static unsafe void FreeZoneEquipmentData(ZoneEquipmentData* p) => NativeSide.FreeOwn(p);
	internal static unsafe void DeleteAnalyticalLoadClassificationData(AnalyticalLoadClassificationData* p) => NativeSide.FreeOwn(p);
	internal static unsafe void DeleteAnalyticalLoadCombinationData(AnalyticalLoadCombinationData* p) => NativeSide.FreeOwn(p);
	internal static unsafe void DeleteElectricalDemandFactorValue(ElectricalDemandFactorValue* p) => NativeSide.FreeOwn(p);
	internal static unsafe void DeleteRbsSize(RbsSize* p) => NativeSide.FreeOwn(p);
	internal static unsafe void FreeFabricationRodInfo(FabricationRodInfo* p) => NativeSide.FreeOwn(p);
	internal static unsafe void FreeMEPAnalyticalModelCell(MEPAnalyticalModelCell* p) => NativeSide.FreeOwn(p);
	internal static unsafe void FreeMEPAnalyticalNode(MEPAnalyticalNode* p) => NativeSide.FreeOwn(p);
	internal static unsafe void FreeMEPAnalyticalSegment(MEPAnalyticalSegment* p) => NativeSide.FreeOwn(p);
	internal static unsafe void FreeMEPCalculationServerInfo(MEPCalculationServerInfo* p) => NativeSide.FreeOwn(p);
	internal static unsafe void FreeNetworkSegmentData(NetworkSegmentData* p) => NativeSide.FreeOwn(p);

	// A smart pointer's base destructor: tears down and deletes the object it holds, then empties it.
	internal static unsafe void DestroySmartPointerBase(std.NativeSmartPointerBase* sp)
	{
		void* p = sp->m_ptr;
		sp->m_ptr = null;
		if (p != null)
		{
			NativeSide.Destruct(p);
			NativeSide.Free(p, NativeSide.Deleted);
		}
	}

	// Weak links.
	internal static unsafe void DestructProxyLink(ProxyLink* link) => NativeSide.DropLink(link);
	internal static unsafe void AssignProxyLink(ProxyLinkHandleA* a, ProxyLinkHandleA* b) => NativeSide.SetLink((ProxyLink*)a, NativeSide.GetLink((ProxyLink*)b));
	internal static unsafe void* DeletePipePlumbingFlowWeakPointer(PipePlumbingFlowWeakPointer* link, uint flags) => NativeSide.ReleaseLink(link, flags);
	internal static unsafe void* DeletePipeFittingDataWeakPointer(PipeFittingDataWeakPointer* link, uint flags) => NativeSide.ReleaseLink(link, flags);
	internal static unsafe void* DeletePipeFittingItemWeakPointer(PipeFittingItemWeakPointer* link, uint flags) => NativeSide.ReleaseLink(link, flags);
	internal static unsafe void* DeleteServiceButtonWeakPointer(ServiceButtonWeakPointer* link, uint flags) => NativeSide.ReleaseLink(link, flags);
	internal static unsafe void* DeleteRodInfoWeakPointer(RodInfoWeakPointer* link, uint flags) => NativeSide.ReleaseLink(link, flags);
	internal static unsafe void* DeleteNetworkChangeWeakPointer(NetworkChangeWeakPointer* link, uint flags) => NativeSide.ReleaseLink(link, flags);
	internal static unsafe void* DeleteHostedInfoWeakPointer(HostedInfoWeakPointer* link, uint flags) => NativeSide.ReleaseLink(link, flags);
	internal static unsafe void* DeleteDimensionWeakPointer(DimensionWeakPointer* link, uint flags) => NativeSide.ReleaseLink(link, flags);
	internal static unsafe void* DeleteProxyWeakLink(ProxyWeakLink* link, uint flags) => NativeSide.ReleaseLink(link, flags);
	internal static unsafe void* DeleteAnalyticalDemandLoadLink(AnalyticalDemandLoadLink* link, uint flags) => NativeSide.ReleaseLink(link, flags);
	internal static unsafe void* DeleteAnalyticalCurrentLink(AnalyticalCurrentLink* link, uint flags) => NativeSide.ReleaseLink(link, flags);
	internal static unsafe void* DeleteAnalyticalDistributionNodeLink(AnalyticalDistributionNodeLink* link, uint flags) => NativeSide.ReleaseLink(link, flags);
	internal static unsafe void* DeleteAirLoopDataLink(AirLoopDataLink* link, uint flags) => NativeSide.ReleaseLink(link, flags);
	internal static unsafe void* DeleteWeakPointerBlock(WeakPointerBlock* link, uint flags) => NativeSide.ReleaseLink(link, flags);

	// Runtime class.
	internal static unsafe void* RbsWireTemperatureRatingTypeClass() => NativeSide.ClassOf(typeof(RbsWireTemperatureRatingType));
	internal static unsafe bool IsKindOf(AObject* p, void* cls) => NativeSide.IsKindOf(p, cls);
}
