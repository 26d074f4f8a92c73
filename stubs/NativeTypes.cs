// A plain stand-in of the host program's native side (not the real host): the native structs.
// Host objects are opaque except for the values their creators store; records, handles and weak
// links only have the 8-byte first slot that the proxy layer reads or writes.
using System;
using System.Runtime.InteropServices;

#pragma warning disable 0649

// Opaque host objects (used only as T*; upcasts are pointer casts).
internal struct AbsCurveType { } internal struct AbsDuctType { } internal struct AirLoopData { }
internal struct AnalyticalCurrentCalculationData { } internal struct AnalyticalDemandLoadCalculationDetailsData { }
internal struct AnalyticalDistributionNodePropertyData { } internal struct AnalyticalLoadClassificationData { }
internal struct AnalyticalLoadCombinationData { } internal struct AnalyticalPowerDistributableNodeData { }
internal struct AObject { } internal struct CableTray { } internal struct CableTrayConduitBase { }
internal struct CableTrayConduitRunBase { } internal struct CableTrayRun { } internal struct CableTraySizeIterator { }
internal struct CableTrayType { } internal struct Conduit { } internal struct ConduitRun { }
internal struct ConduitType { } internal struct ConfigurationReloadInfo { }
internal struct ConnectionValidationInfo { } internal struct ConnectionValidationWarning { }
internal struct Connector { } internal struct CriticalPathCollector { } internal struct DBView { }
internal struct DesignToFabricationConverter { } internal struct DuctFittingAndAccessoryConnectorData { }
internal struct DuctFittingAndAccessoryData { } internal struct DuctFittingAndAccessoryPressureDropData { }
internal struct DuctFittingAndAccessoryPressureDropItem { } internal struct DuctPressureDropData { }
internal struct DuctSizeIterator { } internal struct DuctSizeSettingIterator { }
internal struct ElectricalAnalyticalLoadSet { } internal struct ElectricalDemandFactorDefinition { }
internal struct ElectricalEquipment { } internal struct ElectricalLoadClassification { }
internal struct ElectricalLoadZoneType { } internal struct ElectricalPerPhaseData { }
internal struct ElectricalSetting { } internal struct Element { } internal struct ESEntity { }
internal struct ESSchema { } internal struct FabricationConfiguration { } internal struct FabricationDim { }
internal struct FabricationHostedInfo { } internal struct FabricationItemFile { }
internal struct FabricationItemFolder { } internal struct FabricationNetworkChangeService { }
internal struct FabricationPart { } internal struct FabricationPartRouteEnd { }
internal struct FabricationPartSizeMap { } internal struct FabricationPartType { }
internal struct FabricationRodInfo { } internal struct FabricationSaveJobOptions { }
internal struct FabricationService { } internal struct FabricationServiceButton { }
internal struct FabricationServiceSettings { } internal struct FabricationVersionInfo { }
internal struct FamilyInstance { } internal struct FluidTemperatureSetIterator { } internal struct GroundWireSize { }
internal struct HospiceAutomaton { } internal struct MechanicalEquipmentSet { }
internal struct MechanicalEquipmentSetType { } internal struct MEPAnalyticalConnectionElement { }
internal struct MEPAnalyticalConnectionElementType { } internal struct MEPAnalyticalDistributionNode { }
internal struct MEPAnalyticalLoop { } internal struct MEPAnalyticalModelCell { } internal struct MEPAnalyticalNode { }
internal struct MEPAnalyticalSegment { } internal struct MEPHiddenLineSettingsElem { } internal struct MEPModel { }
internal struct MEPNetworkIterator { } internal struct MEPSystemZoneData { } internal struct NetworkSegmentData { }
internal struct PanelScheduleData { } internal struct PanelScheduleSheetInstance { }
internal struct PanelScheduleTemplate { } internal struct PanelScheduleView { }
internal struct PipeFittingAndAccessoryConnectorData { } internal struct PipeFittingAndAccessoryData { }
internal struct PipeFittingAndAccessoryPressureDropData { }
internal struct PipeFittingAndAccessoryPressureDropItem { } internal struct PipePlumbingFixtureFlowData { }
internal struct PipePressureDropData { } internal struct PipeSegment { } internal struct PointLoadData { }
internal struct PrimarySizeCriterion { } internal struct RbsCurve { } internal struct RbsDistributionSysType { }
internal struct RbsDuctCurve { } internal struct RbsDuctInsulation { } internal struct RbsDuctInsulationType { }
internal struct RbsDuctLining { } internal struct RbsDuctLiningType { } internal struct RbsDuctSettingsElem { }
internal struct RbsDuctSizes { } internal struct RbsDuctSizesElem { } internal struct RbsElectricalSystem { }
internal struct RbsFlexDuctCurve { } internal struct RbsFlexPipeCurve { } internal struct RbsFlexPipeType { }
internal struct RbsFluidType { } internal struct RbsHvacSystem { } internal struct RbsHvacSystemType { }
internal struct RbsInsulationLiningBase { } internal struct RbsPipeCurve { } internal struct RbsPipeInsulation { }
internal struct RbsPipeInsulationType { } internal struct RbsPipeScheduleType { }
internal struct RbsPipeSettingsElem { } internal struct RbsPipeType { } internal struct RbsPipingSystem { }
internal struct RbsPipingSystemType { } internal struct RbsSegment { } internal struct RbsVoltageType { }
internal struct RbsWireCorrectionFactorInfo { } internal struct RbsWireCurve { }
internal struct RbsWireInsulationType { } internal struct RbsWireMaterialInfo { }
internal struct RbsWireMaterialType { } internal struct RbsWireTemperatureRatingInfo { }
internal struct RbsWireTemperatureRatingType { } internal struct RbsWireType { } internal struct ReloadSwapOutInfo { }
internal struct RoutingCondition { } internal struct RoutingConditions { } internal struct RoutingCriterionBase { }
internal struct RoutingPreferenceManager { } internal struct RoutingPreferenceRule { } internal struct Trf { }
internal struct WaterLoopData { } internal struct ZoneEquipment { } internal struct ZoneEquipmentData { }

// Host objects whose creators store values, or that have static natives of their own.
internal unsafe struct ConduitSize
{
	public double NominalDiameter, InnerDiameter, OuterDiameter, BendRadius;
	public bool UsedInSizeLists, UsedInSizing;

	internal static ConduitSize* New(double nominalDiameter, double innerDiameter, double outerDiameter, double bendRadius, [MarshalAs(UnmanagedType.U1)] bool usedInSizeLists, [MarshalAs(UnmanagedType.U1)] bool usedInSizing)
	{
		ConduitSize* p = NativeSide.New<ConduitSize>();
		p->NominalDiameter = nominalDiameter;
		p->InnerDiameter = innerDiameter;
		p->OuterDiameter = outerDiameter;
		p->BendRadius = bendRadius;
		p->UsedInSizeLists = usedInSizeLists;
		p->UsedInSizing = usedInSizing;
		return p;
	}
	internal static void Delete(ConduitSize* p) => NativeSide.Destruct(p);
	internal static void Free(IntPtr p) => NativeSide.FreeOwn((void*)p);
}

internal unsafe struct RbsSize
{
	public double NominalDiameter, InnerDiameter, OuterDiameter;
	public bool UsedInSizeLists, UsedInSizing;

	internal static RbsSize* CreateNominal(double nominalDiameter, double innerDiameter, double outerDiameter, [MarshalAs(UnmanagedType.U1)] bool usedInSizeLists, [MarshalAs(UnmanagedType.U1)] bool usedInSizing)
	{
		RbsSize* p = NativeSide.New<RbsSize>();
		p->NominalDiameter = nominalDiameter;
		p->InnerDiameter = innerDiameter;
		p->OuterDiameter = outerDiameter;
		p->UsedInSizeLists = usedInSizeLists;
		p->UsedInSizing = usedInSizing;
		return p;
	}
}

internal unsafe struct ElectricalDemandFactorValue
{
	public double MinRange, MaxRange, Factor;

	internal static ElectricalDemandFactorValue* Create(double minRange, double maxRange, double factor)
	{
		ElectricalDemandFactorValue* p = NativeSide.New<ElectricalDemandFactorValue>();
		p->MinRange = minRange;
		p->MaxRange = maxRange;
		p->Factor = factor;
		return p;
	}
	internal static ElectricalDemandFactorValue* Create() => Create(0.0, 0.0, 0.0);
}

// Filled by Module1.NewRbsFluidTemperature.
internal struct RbsFluidTemperature { public double Temperature, Viscosity, Density; }

// Server is a GCHandle (as IntPtr) to the managed server, IntPtr.Zero for none; teardown frees it.
internal struct MEPCalculationServerInfo { public IntPtr Server; }

internal unsafe struct ConduitSizeIterator { internal static void Delete(ConduitSizeIterator* p) => NativeSide.Destruct(p); }
internal unsafe struct ConduitSizeSettingIterator { internal static void Delete(ConduitSizeSettingIterator* p) => NativeSide.Destruct(p); }
internal unsafe struct FabricationAncillaryUsage { internal static void Delete(FabricationAncillaryUsage* p) => NativeSide.Destruct(p); }

internal unsafe struct ConduitSizeSet
{
	internal static void Delete(ConduitSizeSet* p) => NativeSide.Destruct(p);
	internal static void Free(IntPtr p) => NativeSide.FreeOwn((void*)p);
}

internal unsafe struct FabricationConfigurationInfo
{
	internal static void Delete(FabricationConfigurationInfo* p) => NativeSide.Destruct(p);
	internal static void Free(IntPtr p) => NativeSide.FreeOwn((void*)p);
}

// The hospice: hand-overs queue the object until the host empties it (NativeHost.EmptyHospice).
internal unsafe struct DiscardedObjectsHospice
{
	internal static DiscardedObjectsHospice* GetObjectHospice(HospiceAutomaton* automaton) => NativeSide.HospiceOf(automaton);
	internal static void DiscardConduitSize(DiscardedObjectsHospice* h, ConduitSize* p) => NativeSide.Discard(h, p);
	internal static void DiscardConduitSizeIterator(DiscardedObjectsHospice* h, ConduitSizeIterator* p) => NativeSide.Discard(h, p);
	internal static void DiscardConduitSizeSet(DiscardedObjectsHospice* h, ConduitSizeSet* p) => NativeSide.Discard(h, p);
	internal static void DiscardConduitSizeSettingIterator(DiscardedObjectsHospice* h, ConduitSizeSettingIterator* p) => NativeSide.Discard(h, p);
	internal static void DiscardFabricationAncillaryUsage(DiscardedObjectsHospice* h, FabricationAncillaryUsage* p) => NativeSide.Discard(h, p);
	internal static void DiscardFabricationConfigurationInfo(DiscardedObjectsHospice* h, FabricationConfigurationInfo* p) => NativeSide.Discard(h, p);
	internal static void DiscardAirLoopData(DiscardedObjectsHospice* h, AirLoopData* p) => NativeSide.Discard(h, p);
	internal static void DiscardAnalyticalCurrentCalculationData(DiscardedObjectsHospice* h, AnalyticalCurrentCalculationData* p) => NativeSide.Discard(h, p);
	internal static void DiscardAnalyticalDemandLoadCalculationDetailsData(DiscardedObjectsHospice* h, AnalyticalDemandLoadCalculationDetailsData* p) => NativeSide.Discard(h, p);
	internal static void DiscardElectricalPerPhaseData(DiscardedObjectsHospice* h, ElectricalPerPhaseData* p) => NativeSide.Discard(h, p);
	internal static void DiscardFabricationDim(DiscardedObjectsHospice* h, FabricationDim* p) => NativeSide.Discard(h, p);
	internal static void DiscardFabricationHostedInfo(DiscardedObjectsHospice* h, FabricationHostedInfo* p) => NativeSide.Discard(h, p);
	internal static void DiscardFabricationNetworkChangeService(DiscardedObjectsHospice* h, FabricationNetworkChangeService* p) => NativeSide.Discard(h, p);
	internal static void DiscardFabricationRodInfo(DiscardedObjectsHospice* h, FabricationRodInfo* p) => NativeSide.Discard(h, p);
	internal static void DiscardMEPCalculationServerInfo(DiscardedObjectsHospice* h, MEPCalculationServerInfo* p) => NativeSide.Discard(h, p);
	internal static void DiscardPipeFittingAndAccessoryPressureDropItem(DiscardedObjectsHospice* h, PipeFittingAndAccessoryPressureDropItem* p) => NativeSide.Discard(h, p);
	internal static void DiscardPipeFittingAndAccessoryPressureDropData(DiscardedObjectsHospice* h, PipeFittingAndAccessoryPressureDropData* p) => NativeSide.Discard(h, p);
	internal static void DiscardPipePlumbingFixtureFlowData(DiscardedObjectsHospice* h, PipePlumbingFixtureFlowData* p) => NativeSide.Discard(h, p);
	internal static void DiscardFluidTemperatureSetIterator(DiscardedObjectsHospice* h, FluidTemperatureSetIterator* p) => NativeSide.Discard(h, p);
	internal static void DiscardRbsFluidTemperature(DiscardedObjectsHospice* h, RbsFluidTemperature* p) => NativeSide.Discard(h, p);
	internal void AddDiscardedObject(void* p)
	{
		fixed (DiscardedObjectsHospice* h = &this)
			NativeSide.Discard(h, p);
	}
}

// The base that weak links point at; an object is its own ReferenceableClass (same address).
internal unsafe struct ReferenceableClass
{
	internal static ReferenceableClass* AsAcDb(ReferenceableClass* p) => p;
}

// Weak links: the first 8 bytes hold the target (null once the target is torn down).
internal unsafe struct ProxyLink { public void* m_object; }
internal unsafe struct AirLoopDataLink { public void* m_object; }
internal unsafe struct AnalyticalCurrentLink { public void* m_object; }
internal unsafe struct AnalyticalDemandLoadLink { public void* m_object; }
internal unsafe struct AnalyticalDistributionNodeLink { public void* m_object; }
internal unsafe struct ConduitSizeSetWeakHandle { public void* m_object; }
internal unsafe struct ConnectionValidationWeakHandle { public void* m_object; }
internal unsafe struct DimensionWeakPointer { public void* m_object; }
internal unsafe struct FabricationConfigurationWeakHandle { public void* m_object; }
internal unsafe struct HostedInfoWeakPointer { public void* m_object; }
internal unsafe struct NetworkChangeWeakPointer { public void* m_object; }
internal unsafe struct PipeFittingDataWeakPointer { public void* m_object; }
internal unsafe struct PipeFittingItemWeakPointer { public void* m_object; }
internal unsafe struct PipePlumbingFlowWeakPointer { public void* m_object; }
internal unsafe struct ProxyWeakLink { public void* m_object; }
internal unsafe struct RodInfoWeakPointer { public void* m_object; }
internal unsafe struct ServiceButtonWeakPointer { public void* m_object; }
internal unsafe struct WeakPointerBlock { public void* m_object; }

// Handles that embed a weak link at their start.
internal struct ProxyLinkHandleA { public ProxyLink m_link; }
internal struct ProxyLinkHandleB { public ProxyLink m_link; }
internal struct ProxyLinkHandleC { public ProxyLink m_link; }

// Ownership-transfer records: the first slot holds the owned pointer.
internal unsafe struct NativeRecord047 { public MEPCalculationServerInfo* m_handle; }
internal unsafe struct NativeRecord074 { public DuctFittingAndAccessoryConnectorData* m_handle; }
internal unsafe struct NativeRecord075 { public DuctFittingAndAccessoryData* m_handle; }
internal unsafe struct NativeRecord082 { public PipeFittingAndAccessoryConnectorData* m_handle; }
internal unsafe struct NativeRecord083 { public PipeFittingAndAccessoryData* m_handle; }
internal unsafe struct NativeRecord097 { public FabricationAncillaryUsage* m_handle; }
internal unsafe struct NativeRecord102 { public FabricationItemFile* m_handle; }
internal unsafe struct NativeRecord103 { public FabricationItemFolder* m_handle; }
internal unsafe struct NativeRecord106 { public FabricationPartRouteEnd* m_handle; }
internal unsafe struct NativeRecord1092 { public RbsFluidTemperature* m_handle; }
internal unsafe struct NativeRecord112 { public FabricationService* m_handle; }
internal unsafe struct NativeRecord113 { public FabricationServiceButton* m_handle; }
internal unsafe struct NativeRecord115 { public FabricationVersionInfo* m_handle; }
internal unsafe struct NativeRecord1362 { public RoutingCondition* m_handle; }
internal unsafe struct NativeRecord138 { public RoutingCriterionBase* m_handle; }

// Small handles: the first 8 bytes are zeroed or read in place.
internal unsafe struct NativeHandle { public void* m_handle; }
internal unsafe struct NativeHandle2 { public void* m_handle; }
internal unsafe struct NativeHandleA { public void* m_handle; }
internal unsafe struct NativeHandleB { public void* m_handle; }
internal unsafe struct NativeHandleCell { public void* m_handle; }
internal unsafe struct NativeRefHandle { public void* m_handle; }
internal unsafe struct NativeReleaseHandle { public void* m_handle; }
internal unsafe struct NativeValueHandle { public void* m_handle; }
internal unsafe struct RoutingManagerHandle { public void* m_handle; }
internal unsafe struct RoutingRuleHandle { public RoutingPreferenceRule* m_handle; }
internal struct UInt64Wrapper { public ulong m_value; }

namespace std
{
	// The base's first slot holds the owned object; Module1.DestroySmartPointerBase releases it.
	internal unsafe struct NativeSmartPointerBase { public void* m_ptr; }
	internal struct NativeSmartPointer { public NativeSmartPointerBase m_base; }
}

namespace c
{
	internal struct IAnalyticalCurrentCalculationServerBridgeCreatorConstructor { }
	internal struct IDuctFittingAndAccessoryPressureDropServerBridgeCreatorConstructor { }
	internal struct IDuctPressureDropServerBridgeCreatorConstructor { }
	internal struct IPipeFittingAndAccessoryPressureDropServerBridgeCreatorConstructor { }
	internal struct IPipePlumbingFixtureFlowServerBridgeCreatorConstructor { }
	internal struct IPipePressureDropServerBridgeCreatorConstructor { }
}
