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
	internal static unsafe RbsFluidTemperature* nsj(double temperature, double viscosity, double density)
	{
		RbsFluidTemperature* p = NativeSide.New<RbsFluidTemperature>();
		p->Temperature = temperature;
		p->Viscosity = viscosity;
		p->Density = density;
		return p;
	}

	internal static unsafe MEPCalculationServerInfo* nnw(IExternalServerBase server)
	{
		MEPCalculationServerInfo* p = NativeSide.New<MEPCalculationServerInfo>();
		p->Server = server == null ? IntPtr.Zero : GCHandle.ToIntPtr(GCHandle.Alloc(server));
		return p;
	}
	internal static unsafe MEPCalculationServerInfo* nnw() => nnw((IExternalServerBase)null);
	internal static unsafe MEPCalculationServerInfo* nnw(MEPCalculationServerInfoProxy other)
	{
		IntPtr server = other.getNativeObjectAsMEPCalculationServerInfo()->Server;
		return nnw(server == IntPtr.Zero ? null : (IExternalServerBase)GCHandle.FromIntPtr(server).Target);
	}

	// Destructor bodies (teardown, no free).
	internal static unsafe void sqv(AnalyticalCurrentCalculationData* p) => NativeSide.Destruct(p);
	internal static unsafe void srh(AnalyticalDemandLoadCalculationDetailsData* p) => NativeSide.Destruct(p);
	internal static unsafe void srk(ElectricalPerPhaseData* p) => NativeSide.Destruct(p);
	internal static unsafe void sua(CriticalPathCollector* p) => NativeSide.Destruct(p);
	internal static unsafe void sur(DuctFittingAndAccessoryConnectorData* p) => NativeSide.Destruct(p);
	internal static unsafe void sus(DuctFittingAndAccessoryData* p) => NativeSide.Destruct(p);
	internal static unsafe void svb(DuctFittingAndAccessoryPressureDropItem* p) => NativeSide.Destruct(p);
	internal static unsafe void svc(DuctFittingAndAccessoryPressureDropData* p) => NativeSide.Destruct(p);
	internal static unsafe void swa(DuctPressureDropData* p) => NativeSide.Destruct(p);
	internal static unsafe void swp(ConnectionValidationWarning* p) => NativeSide.Destruct(p);
	internal static unsafe void swq(ConnectionValidationInfo* p) => NativeSide.Destruct(p);
	internal static unsafe void swr(FabricationVersionInfo* p) => NativeSide.Destruct(p);
	internal static unsafe void sws(ReloadSwapOutInfo* p) => NativeSide.Destruct(p);
	internal static unsafe void swv(FabricationHostedInfo* p) => NativeSide.Destruct(p);
	internal static unsafe void swy(FabricationRodInfo* p) => NativeSide.Destruct(p);
	internal static unsafe void tbu(PipeFittingAndAccessoryConnectorData* p) => NativeSide.Destruct(p);
	internal static unsafe void tbv(PipeFittingAndAccessoryData* p) => NativeSide.Destruct(p);
	internal static unsafe void tbw(PipeFittingAndAccessoryPressureDropItem* p) => NativeSide.Destruct(p);
	internal static unsafe void tbx(PipeFittingAndAccessoryPressureDropData* p) => NativeSide.Destruct(p);
	internal static unsafe void tby(PipePlumbingFixtureFlowData* p) => NativeSide.Destruct(p);
	internal static unsafe void tbz(PipePressureDropData* p) => NativeSide.Destruct(p);
	internal static unsafe void tco(DuctSizeIterator* p) => NativeSide.Destruct(p);
	internal static unsafe void tcp(DuctSizeSettingIterator* p) => NativeSide.Destruct(p);
	internal static unsafe void tcq(FluidTemperatureSetIterator* p) => NativeSide.Destruct(p);
	internal static unsafe void tfh(ZoneEquipmentData* p) => NativeSide.Destruct(p);
	internal static unsafe void tfp(WaterLoopData* p) => NativeSide.Destruct(p);
	internal static unsafe void tfz(RoutingPreferenceRule* p) => NativeSide.Destruct(p);
	internal static unsafe void tgj(RoutingPreferenceManager* p) => NativeSide.Destruct(p);
	internal static unsafe void tgu(RoutingConditions* p) => NativeSide.Destruct(p);
	internal static unsafe void tgy(RoutingCondition* p) => NativeSide.Destruct(p);
	internal static unsafe void tmu(RbsFluidTemperature* p) => NativeSide.Destruct(p);
	internal static unsafe void tqt(RbsDuctSizes* p) => NativeSide.Destruct(p);
	internal static unsafe void ubq(MEPCalculationServerInfo* p) => NativeSide.Destruct(p);
	internal static unsafe void unl(FabricationNetworkChangeService* p) => NativeSide.Destruct(p);
	internal static unsafe void uog(FabricationDim* p) => NativeSide.Destruct(p);
	internal static unsafe void urz(ConfigurationReloadInfo* p) => NativeSide.Destruct(p);
	internal static unsafe void usy(FabricationConfigurationInfo* p) => NativeSide.Destruct(p);
	internal static unsafe void utd(FabricationAncillaryUsage* p) => NativeSide.Destruct(p);
	internal static unsafe void uvs(ElectricalDemandFactorValue* p) => NativeSide.Destruct(p);
	internal static unsafe void uxp(DesignToFabricationConverter* p) => NativeSide.Destruct(p);
	internal static unsafe void vgs(AirLoopData* p) => NativeSide.Destruct(p);
	internal static unsafe void vgy(RbsSize* p) => NativeSide.Destruct(p);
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
	internal static unsafe void spp(RbsSize* p) => NativeSide.FreeOwn(p);
	internal static unsafe void sqc(RoutingPreferenceRule* p) => NativeSide.FreeOwn(p);
	internal static unsafe void sqd(RoutingPreferenceManager* p) => NativeSide.FreeOwn(p);
	internal static unsafe void sqf(AirLoopData* p) => NativeSide.FreeOwn(p);
	internal static unsafe void sqj(ElectricalPerPhaseData* p) => NativeSide.FreeOwn(p);
	internal static unsafe void sqx(ElectricalDemandFactorValue* p) => NativeSide.FreeOwn(p);
	internal static unsafe void ssq(FabricationConfigurationInfo* p) => NativeSide.FreeOwn(p);
	internal static unsafe void swb(RbsDuctSizes* p) => NativeSide.FreeOwn(p);
	internal static unsafe void swj(void* p) => NativeSide.FreeOwn(p);
	internal static unsafe void swu(void* p) => NativeSide.FreeOwn(p);
	internal static unsafe void sww(void* p) => NativeSide.FreeOwn(p);
	internal static unsafe void sxa(void* p) => NativeSide.FreeOwn(p);
	internal static unsafe void sxc(void* p) => NativeSide.FreeOwn(p);
	internal static unsafe void tae(WaterLoopData* p) => NativeSide.FreeOwn(p);
	internal static unsafe void tcu(ZoneEquipmentData* p) => NativeSide.FreeOwn(p);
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
	internal static unsafe void* smw(ProxyLink* link) => NativeSide.GetLink(link);
	internal static unsafe void smy(ProxyLink* link, ReferenceableClass* target) => NativeSide.SetLink(link, target);
	internal static unsafe ReferenceableClass* smx(ReferenceableClass* p) => ReferenceableClass.AsAcDb(p);
	internal static unsafe void snc(ProxyLink* link) => NativeSide.DropLink(link);
	internal static unsafe void nyy(ProxyLinkHandleA* a, ProxyLinkHandleA* b) => NativeSide.SetLink((ProxyLink*)a, NativeSide.GetLink((ProxyLink*)b));
	internal static unsafe void* ona(PipePlumbingFlowWeakPointer* link, uint flags) => NativeSide.ReleaseLink(link, flags);
	internal static unsafe void* onb(PipeFittingDataWeakPointer* link, uint flags) => NativeSide.ReleaseLink(link, flags);
	internal static unsafe void* onc(PipeFittingItemWeakPointer* link, uint flags) => NativeSide.ReleaseLink(link, flags);
	internal static unsafe void* ond(ServiceButtonWeakPointer* link, uint flags) => NativeSide.ReleaseLink(link, flags);
	internal static unsafe void* one(RodInfoWeakPointer* link, uint flags) => NativeSide.ReleaseLink(link, flags);
	internal static unsafe void* ong(NetworkChangeWeakPointer* link, uint flags) => NativeSide.ReleaseLink(link, flags);
	internal static unsafe void* onh(HostedInfoWeakPointer* link, uint flags) => NativeSide.ReleaseLink(link, flags);
	internal static unsafe void* oni(DimensionWeakPointer* link, uint flags) => NativeSide.ReleaseLink(link, flags);
	internal static unsafe void* oob(ProxyWeakLink* link, uint flags) => NativeSide.ReleaseLink(link, flags);
	internal static unsafe void* ooc(AnalyticalDemandLoadLink* link, uint flags) => NativeSide.ReleaseLink(link, flags);
	internal static unsafe void* ood(AnalyticalCurrentLink* link, uint flags) => NativeSide.ReleaseLink(link, flags);
	internal static unsafe void* ooe(AnalyticalDistributionNodeLink* link, uint flags) => NativeSide.ReleaseLink(link, flags);
	internal static unsafe void* oof(AirLoopDataLink* link, uint flags) => NativeSide.ReleaseLink(link, flags);
	internal static unsafe void* DeleteWeakPointerBlock(WeakPointerBlock* link, uint flags) => NativeSide.ReleaseLink(link, flags);

	// Runtime class.
	internal static unsafe void* snp() => NativeSide.ClassOf(typeof(RbsWireTemperatureRatingType));
	internal static unsafe bool snq(AObject* p, void* cls) => NativeSide.IsKindOf(p, cls);

	// Host session.
	internal static unsafe HospiceAutomaton* vgu() => NativeSide.ApiService();
	internal static unsafe DiscardedObjectsHospice* sqg(HospiceAutomaton* automaton) => NativeSide.HospiceOf(automaton);
	internal static bool vgt() => NativeSide.DestructionMode();

	// Hand-overs to the hospice.
	internal static unsafe void owp(DiscardedObjectsHospice* h, AirLoopData* p) => NativeSide.Discard(h, p);
	internal static unsafe void oxd(DiscardedObjectsHospice* h, AnalyticalCurrentCalculationData* p) => NativeSide.Discard(h, p);
	internal static unsafe void oxr(DiscardedObjectsHospice* h, AnalyticalDemandLoadCalculationDetailsData* p) => NativeSide.Discard(h, p);
	internal static unsafe void oya(DiscardedObjectsHospice* h, ElectricalPerPhaseData* p) => NativeSide.Discard(h, p);
	internal static unsafe void peg(DiscardedObjectsHospice* h, FabricationDim* p) => NativeSide.Discard(h, p);
	internal static unsafe void pem(DiscardedObjectsHospice* h, FabricationHostedInfo* p) => NativeSide.Discard(h, p);
	internal static unsafe void peu(DiscardedObjectsHospice* h, FabricationNetworkChangeService* p) => NativeSide.Discard(h, p);
	internal static unsafe void pgg(DiscardedObjectsHospice* h, FabricationRodInfo* p) => NativeSide.Discard(h, p);
	internal static unsafe void pin(DiscardedObjectsHospice* h, MEPCalculationServerInfo* p) => NativeSide.Discard(h, p);
	internal static unsafe void pko(DiscardedObjectsHospice* h, void* p) => NativeSide.Discard(h, p);
	internal static unsafe void pkp(DiscardedObjectsHospice* h, void* p) => NativeSide.Discard(h, p);
	internal static unsafe void pks(DiscardedObjectsHospice* h, void* p) => NativeSide.Discard(h, p);
	internal static unsafe void pms(DiscardedObjectsHospice* h, void* p) => NativeSide.Discard(h, p);
	internal static unsafe void pmu(DiscardedObjectsHospice* h, void* p) => NativeSide.Discard(h, p);
}
