/*
 * Converts between native records and managed proxy objects, and tears native records down.
 * Destroy helpers run a destructor on a record. When bit 1 of flags is set they also release its
 * storage, either by a sized delete or, in a few of them, by a separate free routine chosen by bit
 * 4; each returns the pointer it was given. Take helpers move a pointer out of a record slot into
 * a new proxy, clearing the slot, while Wrap helpers build a proxy with false and leave the native
 * side untouched. ManagedToNative helpers write a proxy's native pointer through an out pointer,
 * and when the proxy is null they let convParam choose between writing null and throwing. Creator
 * helpers build a proxy with whatever ownership flag the caller passes, and a few small helpers
 * zero, read or link raw handles.
 */
#pragma warning disable 0419, 1573, 1591

internal partial class Module1
{
    /// <summary>
    /// Tears down a CriticalPathCollector. The destructor always runs, and a sized delete of 48
    /// bytes follows only when bit 1 of flags is set. With flags 0 the record is destructed in
    /// place and its memory stays with the caller; with flags 1 both steps happen.
    /// </summary>
    internal static unsafe void*
    DestroyCriticalPathCollector
    (
        CriticalPathCollector* @this,
        uint flags
    )
    {
        DestructCriticalPathCollector(
            @this
        );
        // Only bit 1 is tested, so flags 4 alone behaves like flags 0 and flags 5 behaves like
        // flags 1.
        if ((flags & 1u) != 0u)
            delete(@this, 48ul);
        // The same pointer comes back whichever branch ran, so after a call with bit 1 set it
        // points at released storage and must not be read.
        return @this;
    }

    /// <summary>
    /// The same two-step teardown for DesignToFabricationConverter, with 88 bytes passed to the
    /// sized delete; the destructor runs before any release, so the record is never freed
    /// undestructed.
    /// </summary>
    internal static unsafe void*
    DestroyDesignToFabricationConverter
    (
        DesignToFabricationConverter* @this,
        uint flags
    )
    {
        DestructDesignToFabricationConverter(
            @this
        );
        if ((flags & 1u) != 0u)
            delete(@this, 88ul);
        return @this;
    }

    /// <summary>
    /// Moves a DuctFittingAndAccessoryConnectorData out of a native record into a new proxy. The
    /// record's first pointer-sized field is read as the data pointer, which is why the record is
    /// reinterpreted through a cast instead of being read by field.
    /// </summary>
    internal static unsafe void
    TakeDuctFittingConnectorDataProxy
    (
        NativeRecord074* nativeObj,
        ref Autodesk.Revit.Proxy.DB.Mechanical.DuctFittingAndAccessoryConnectorDataProxy managedObj
    )
    {
        DuctFittingAndAccessoryConnectorData* p = *(DuctFittingAndAccessoryConnectorData**)nativeObj;
        // An empty slot gives a null proxy and leaves the record as it is; managedObj is
        // overwritten with null even if it held a proxy before.
        if (p == null)
            managedObj = null;
        else
        {
            *(DuctFittingAndAccessoryConnectorData**)nativeObj = null;
            // The slot was cleared before this proxy is built with true, so the record no longer
            // refers to the data. Calling this twice on one record gives a proxy the first time
            // and null the second.
            managedObj = new global::Autodesk.Revit.Proxy.DB.Mechanical.DuctFittingAndAccessoryConnectorDataProxy(p, true);
        }
    }

    /// <summary>
    /// Hands the native ESEntity behind a proxy to native code through nativeObj. A non-null proxy
    /// always wins: the result of getNativeObjectAsESEntity is written whatever convParam says.
    /// </summary>
    internal static unsafe void
    ManagedToNativeEntity
    (
        Autodesk.Revit.Proxy.DB.ExtensibleStorage.EntityProxy managedObj,
        ESEntity** nativeObj,
        ManagedProxyToNativeParameter convParam
    )
    {
        // A null proxy is the only case where convParam matters. If convParam is itself null,
        // nothing is written, so *nativeObj keeps whatever value the caller put there beforehand.
        if (managedObj == null)
        {
            if (convParam != null)
            {
                // With InsertNullPtr the target becomes null. Every other option raises
                // ArgumentNullExceptionProxy carrying convParam.ArgName and convParam's string
                // form, so a caller that accepts a missing argument has to ask for InsertNullPtr
                // explicitly.
                if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
                    *nativeObj = null;
                else throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\Foundation\\UtilityAPI\\inc\\APIESEntityProxyTypeConverter.h", 67, "APIESEntityProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
        else *nativeObj = managedObj.getNativeObjectAsESEntity();
    }

    /// <summary>
    /// Follows the same rules as the entity converter, for transforms. A non-null proxy yields
    /// getNativeObjectAsTrf. A null proxy with no convParam leaves *nativeObj unchanged, and a null
    /// proxy with a convParam either writes null or throws.
    /// </summary>
    internal static unsafe void
    ManagedToNativeTransform
    (
        global::Autodesk.Revit.Proxy.DB.TransformProxy managedObj,
        Trf** nativeObj,
        ManagedProxyToNativeParameter convParam
    )
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
                    *nativeObj = null;
                else throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\Foundation\\UtilityAPI\\inc\\APITrfProxyTypeConverter.h", 67, "APITrfProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
        else *nativeObj = managedObj.getNativeObjectAsTrf();
    }

    /// <summary>
    /// Teardown for the record type that TakeDuctFittingConnectorDataProxy reads out of its slot.
    /// The destructor runs first and, with bit 1 set, 208 bytes are released by the sized delete.
    /// </summary>
    internal static unsafe void*
    DestroyDuctFittingAndAccessoryConnectorData
    (
        DuctFittingAndAccessoryConnectorData* @this,
        uint flags
    )
    {
        DestructDuctFittingAndAccessoryConnectorData(
            @this
        );
        if ((flags & 1u) != 0u)
            delete(@this, 208ul);
        return @this;
    }

    /// <summary>
    /// DuctFittingAndAccessoryData is destructed and, when bit 1 is set, freed with a sized delete
    /// of 88 bytes; the pointer is returned in both cases.
    /// </summary>
    internal static unsafe void*
    DestroyDuctFittingAndAccessoryData
    (
        DuctFittingAndAccessoryData* @this,
        uint flags
    )
    {
        DestructDuctFittingAndAccessoryData(
            @this
        );
        if ((flags & 1u) != 0u)
            delete(@this, 88ul);
        return @this;
    }

    /// <summary>
    /// Takes DuctFittingAndAccessoryData out of a NativeRecord075 the same way the connector
    /// variant does. If the slot holds p, afterwards the slot is null and managedObj wraps p with
    /// true; if the slot is null, managedObj becomes null.
    /// </summary>
    internal static unsafe void
    TakeDuctFittingAndAccessoryDataProxy
    (
        NativeRecord075* nativeObj,
        ref Autodesk.Revit.Proxy.DB.Mechanical.DuctFittingAndAccessoryDataProxy managedObj
    )
    {
        DuctFittingAndAccessoryData* p = *(DuctFittingAndAccessoryData**)nativeObj;
        if (p == null)
            managedObj = null;
        else
        {
            *(DuctFittingAndAccessoryData**)nativeObj = null;
            managedObj = new global::Autodesk.Revit.Proxy.DB.Mechanical.DuctFittingAndAccessoryDataProxy(p, true);
        }
    }

    /// <summary>
    /// Builds a proxy around a pressure drop item with false. nativeObj here is a direct pointer,
    /// not a record slot, so nothing is cleared and the caller keeps the item. A null pointer gives
    /// a null proxy.
    /// </summary>
    internal static unsafe void
    WrapDuctFittingAndAccessoryPressureDropItem
    (
        DuctFittingAndAccessoryPressureDropItem* nativeObj,
        ref Autodesk.Revit.Proxy.DB.Mechanical.DuctFittingAndAccessoryPressureDropItemProxy managedObj
    )
    {
        DuctFittingAndAccessoryPressureDropItem* p = nativeObj;
        if (p == null)
            managedObj = null;
        else
        {
            managedObj = new global::Autodesk.Revit.Proxy.DB.Mechanical.DuctFittingAndAccessoryPressureDropItemProxy(p, false);
        }
    }

    /// <summary>
    /// The family instance converter keeps the same null rules: a proxy gives
    /// getNativeObjectAsFamilyInstance, and a null proxy writes null, throws, or, without
    /// convParam, writes nothing.
    /// </summary>
    internal static unsafe void
    ManagedToNativeFamilyInstance
    (
        Autodesk.Revit.Proxy.DB.FamilyInstanceProxy managedObj,
        FamilyInstance** nativeObj,
        ManagedProxyToNativeParameter convParam
    )
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
                    *nativeObj = null;
                else throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\Family\\FamilyDBAPI\\inc\\APIFamilyInstanceProxyTypeConverter.h", 76, "APIFamilyInstanceProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
        else *nativeObj = managedObj.getNativeObjectAsFamilyInstance();
    }

    /// <summary>
    /// The pressure drop item, which the Wrap helper above exposes without transfer, is destructed
    /// here and, with bit 1 set, freed as 40 bytes.
    /// </summary>
    internal static unsafe void*
    DestroyDuctFittingAndAccessoryPressureDropItem
    (
        DuctFittingAndAccessoryPressureDropItem* @this,
        uint flags
    )
    {
        DestructDuctFittingAndAccessoryPressureDropItem(
            @this
        );
        if ((flags & 1u) != 0u)
            delete(@this, 40ul);
        return @this;
    }

    /// <summary>
    /// Destructs DuctFittingAndAccessoryPressureDropData and, when bit 1 is set, releases 56 bytes;
    /// the other bits of flags have no effect.
    /// </summary>
    internal static unsafe void*
    DestroyDuctFittingAndAccessoryPressureDropData
    (
        DuctFittingAndAccessoryPressureDropData* @this,
        uint flags
    )
    {
        DestructDuctFittingAndAccessoryPressureDropData(
            @this
        );
        if ((flags & 1u) != 0u)
            delete(@this, 56ul);
        return @this;
    }

    /// <summary>
    /// Wraps pressure drop data with false and does not touch nativeObj, so the proxy and the
    /// native side both keep the same pointer afterwards.
    /// </summary>
    internal static unsafe void
    WrapDuctFittingAndAccessoryPressureDropData
    (
        DuctFittingAndAccessoryPressureDropData* nativeObj,
        ref Autodesk.Revit.Proxy.DB.Mechanical.DuctFittingAndAccessoryPressureDropDataProxy managedObj
    )
    {
        DuctFittingAndAccessoryPressureDropData* p = nativeObj;
        if (p == null)
            managedObj = null;
        else
        {
            managedObj = new global::Autodesk.Revit.Proxy.DB.Mechanical.DuctFittingAndAccessoryPressureDropDataProxy(p, false);
        }
    }

    /// <summary>
    /// Converts a pressure drop data proxy back to its native pointer. It is the reverse of the
    /// Wrap helper above, with the shared rule that a null proxy needs convParam set to
    /// InsertNullPtr to avoid an exception.
    /// </summary>
    internal static unsafe void
    ManagedToNativeDuctFittingAndAccessoryPressureDropData
    (
        global::Autodesk.Revit.Proxy.DB.Mechanical.DuctFittingAndAccessoryPressureDropDataProxy managedObj,
        DuctFittingAndAccessoryPressureDropData** nativeObj,
        ManagedProxyToNativeParameter convParam
    )
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
                    *nativeObj = null;
                else throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\inc\\APIDuctFittingAndAccessoryPressureDropDataProxyTypeConverter.h", 72, "APIDuctFittingAndAccessoryPressureDropDataProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
        else *nativeObj = managedObj.getNativeObjectAsDuctFittingAndAccessoryPressureDropData();
    }

    /// <summary>
    /// DuctPressureDropData is the largest record in this group that takes the plain one-bit rule:
    /// 152 bytes go to the sized delete when bit 1 is set.
    /// </summary>
    internal static unsafe void*
    DestroyDuctPressureDropData
    (
        DuctPressureDropData* @this,
        uint flags
    )
    {
        DestructDuctPressureDropData(
            @this
        );
        if ((flags & 1u) != 0u)
            delete(@this, 152ul);
        return @this;
    }

    /// <summary>
    /// Wraps DuctPressureDropData with false; a null input maps to a null proxy instead of a proxy
    /// around null.
    /// </summary>
    internal static unsafe void
    WrapDuctPressureDropData
    (
        DuctPressureDropData* nativeObj,
        ref Autodesk.Revit.Proxy.DB.Mechanical.DuctPressureDropDataProxy managedObj
    )
    {
        DuctPressureDropData* p = nativeObj;
        if (p == null)
            managedObj = null;
        else
        {
            managedObj = new global::Autodesk.Revit.Proxy.DB.Mechanical.DuctPressureDropDataProxy(p, false);
        }
    }

    /// <summary>
    /// Converts a DuctPressureDropData proxy to its native pointer through
    /// getNativeObjectAsDuctPressureDropData, with the usual handling of a null proxy.
    /// </summary>
    internal static unsafe void
    ManagedToNativeDuctPressureDropData
    (
        global::Autodesk.Revit.Proxy.DB.Mechanical.DuctPressureDropDataProxy managedObj,
        DuctPressureDropData** nativeObj,
        ManagedProxyToNativeParameter convParam
    )
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
                    *nativeObj = null;
                else throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\inc\\APIDuctPressureDropDataProxyTypeConverter.h", 72, "APIDuctPressureDropDataProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
        else *nativeObj = managedObj.getNativeObjectAsDuctPressureDropData();
    }

    /// <summary>
    /// Builds an ElectricalAnalyticalLoadSetProxy and passes owned through unchanged. pNativeObj
    /// goes on without a null check, and the result is typed as object, so callers cast it back to
    /// the proxy type.
    /// </summary>
    internal static unsafe object
    ElectricalAnalyticalLoadSetProxy_ElectricalAnalyticalLoadSet_Creator
    (
        ElectricalAnalyticalLoadSet* pNativeObj,
        bool owned
    )
    {
        return new Autodesk.Revit.Proxy.DB.Electrical.ElectricalAnalyticalLoadSetProxy(pNativeObj, owned);
    }

    /// <summary>
    /// The creator for demand factor definitions works the same way: the caller's owned flag
    /// decides the ownership argument, and there is no null handling here.
    /// </summary>
    internal static unsafe object
    ElectricalDemandFactorDefinitionProxy_ElectricalDemandFactorDefinition_Creator
    (
        ElectricalDemandFactorDefinition* pNativeObj,
        bool owned
    )
    {
        return new Autodesk.Revit.Proxy.DB.Electrical.ElectricalDemandFactorDefinitionProxy(pNativeObj, owned);
    }

    /// <summary>
    /// The one-argument overload of the same name runs first as the destructor step; this
    /// two-argument form only adds the storage decision. With flags 0 or flags 4 nothing is
    /// released.
    /// </summary>
    internal static unsafe void*
    DestroyElectricalDemandFactorValue
    (
        ElectricalDemandFactorValue* @this,
        uint flags
    )
    {
        DestroyElectricalDemandFactorValue(
            @this
        );
        // Bit 1 asks for the storage to be freed. Bit 4 then chooses how: when bit 4 is clear, the
        // record goes to DeleteElectricalDemandFactorValue instead of the sized delete. With flags 1
        // it goes to DeleteElectricalDemandFactorValue; with flags 5 it is deleted with 24 bytes.
        if ((flags & 1u) != 0u)
        {
            if ((flags & 4u) == 0u)
                DeleteElectricalDemandFactorValue(@this);
            else
                delete(@this, 24ul);
        }
        return @this;
    }

    /// <summary>
    /// Maps a DistributionSysTypeProxy to an RbsDistributionSysType pointer; the proxy and native
    /// type names differ, but the conversion rules are the same as for the other converters.
    /// </summary>
    internal static unsafe void
    ManagedToNativeDistributionSysType
    (
        Autodesk.Revit.Proxy.DB.Electrical.DistributionSysTypeProxy managedObj,
        RbsDistributionSysType** nativeObj,
        ManagedProxyToNativeParameter convParam
    )
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
                    *nativeObj = null;
                else throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\inc\\APIRbsDistributionSysTypeProxyTypeConverter.h", 76, "APIRbsDistributionSysTypeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
        else *nativeObj = managedObj.getNativeObjectAsRbsDistributionSysType();
    }

    /// <summary>
    /// Builds an ElectricalEquipmentProxy around the given pointer with the caller's owned flag.
    /// </summary>
    internal static unsafe object
    ElectricalEquipmentProxy_ElectricalEquipment_Creator
    (
        ElectricalEquipment* pNativeObj,
        bool owned
    )
    {
        return new Autodesk.Revit.Proxy.DB.Electrical.ElectricalEquipmentProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Builds an ElectricalLoadClassificationProxy with the caller's owned flag; like the other
    /// creators, it has no branch on null.
    /// </summary>
    internal static unsafe object
    ElectricalLoadClassificationProxy_ElectricalLoadClassification_Creator
    (
        ElectricalLoadClassification* pNativeObj,
        bool owned
    )
    {
        return new Autodesk.Revit.Proxy.DB.Electrical.ElectricalLoadClassificationProxy(pNativeObj, owned);
    }

    /// <summary>
    /// The proxy type built here is AreaBasedLoadTypeProxy, while the native type is
    /// ElectricalLoadZoneType, so lookups by native type land on this differently named proxy.
    /// </summary>
    internal static unsafe object
    AreaBasedLoadTypeProxy_ElectricalLoadZoneType_Creator
    (
        ElectricalLoadZoneType* pNativeObj,
        bool owned
    )
    {
        return new Autodesk.Revit.Proxy.DB.Electrical.AreaBasedLoadTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Builds an ElectricalSettingProxy, passing both arguments straight to its constructor.
    /// </summary>
    internal static unsafe object
    ElectricalSettingProxy_ElectricalSetting_Creator
    (
        ElectricalSetting* pNativeObj,
        bool owned
    )
    {
        return new Autodesk.Revit.Proxy.DB.Electrical.ElectricalSettingProxy(pNativeObj, owned);
    }

    /// <summary>
    /// FabricationAncillaryUsage.Delete is called first, in the place where the other helpers call
    /// their destructor. The sized delete of 56 bytes still runs only when bit 1 is set, and the
    /// same pointer is returned either way.
    /// </summary>
    internal static unsafe void*
    DestroyFabricationAncillaryUsage
    (
        FabricationAncillaryUsage* @this,
        uint flags
    )
    {
        FabricationAncillaryUsage.Delete(
            @this
        );
        if ((flags & 1u) != 0u)
            delete(@this, 56ul);
        return @this;
    }

    /// <summary>
    /// Takes a FabricationAncillaryUsage out of its record and clears the slot. The proxy
    /// constructor used here takes no ownership flag, so how the proxy treats the pointer rests on
    /// that constructor alone.
    /// </summary>
    internal static unsafe void
    TakeFabricationAncillaryUsageProxy
    (
        NativeRecord097* nativeObj,
        ref Autodesk.Revit.Proxy.DB.FabricationAncillaryUsageProxy managedObj
    )
    {
        FabricationAncillaryUsage* p = *(FabricationAncillaryUsage**)nativeObj;
        if (p == null)
            managedObj = null;
        else
        {
            *(FabricationAncillaryUsage**)nativeObj = null;
            managedObj = new global::Autodesk.Revit.Proxy.DB.FabricationAncillaryUsageProxy(p);
        }
    }

    /// <summary>
    /// Converts a configuration info proxy to its native pointer, with the usual handling of a null
    /// proxy.
    /// </summary>
    internal static unsafe void
    ManagedToNativeFabricationConfigurationInfo
    (
        Autodesk.Revit.Proxy.DB.FabricationConfigurationInfoProxy managedObj,
        FabricationConfigurationInfo** nativeObj,
        ManagedProxyToNativeParameter convParam
    )
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
                    *nativeObj = null;
                else throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\inc\\APIFabricationConfigurationInfoProxyTypeConverter.h", 76, "APIFabricationConfigurationInfoProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
        else *nativeObj = managedObj.getNativeObjectAsFabricationConfigurationInfo();
    }

    /// <summary>
    /// Builds a FabricationConfigurationInfoProxy with the given owned flag; the converter above
    /// reads the pointer back through getNativeObjectAsFabricationConfigurationInfo.
    /// </summary>
    internal static unsafe object
    FabricationConfigurationInfoProxy_FabricationConfigurationInfo_Creator
    (
        FabricationConfigurationInfo* pNativeObj,
        bool owned
    )
    {
        return new Autodesk.Revit.Proxy.DB.FabricationConfigurationInfoProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Takes a FabricationItemFile out of a NativeRecord102, clears the slot and builds the proxy
    /// with true.
    /// </summary>
    internal static unsafe void
    TakeFabricationItemFileProxy
    (
        NativeRecord102* nativeObj,
        ref Autodesk.Revit.Proxy.DB.FabricationItemFileProxy managedObj
    )
    {
        FabricationItemFile* p = *(FabricationItemFile**)nativeObj;
        if (p == null)
            managedObj = null;
        else
        {
            *(FabricationItemFile**)nativeObj = null;
            managedObj = new global::Autodesk.Revit.Proxy.DB.FabricationItemFileProxy(p, true);
        }
    }

    /// <summary>
    /// Builds the same FabricationItemFileProxy type as the Take helper, but with false and without
    /// clearing anything; the two differ only in whether the pointer leaves its source.
    /// </summary>
    internal static unsafe void
    WrapFabricationItemFile
    (
        FabricationItemFile* nativeObj,
        ref Autodesk.Revit.Proxy.DB.FabricationItemFileProxy managedObj
    )
    {
        FabricationItemFile* p = nativeObj;
        if (p == null)
            managedObj = null;
        else
        {
            managedObj = new global::Autodesk.Revit.Proxy.DB.FabricationItemFileProxy(p, false);
        }
    }

    /// <summary>
    /// Writes the item file proxy's native pointer, or follows convParam when the proxy is null.
    /// </summary>
    internal static unsafe void
    ManagedToNativeFabricationItemFile
    (
        Autodesk.Revit.Proxy.DB.FabricationItemFileProxy managedObj,
        FabricationItemFile** nativeObj,
        ManagedProxyToNativeParameter convParam
    )
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
                    *nativeObj = null;
                else throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\inc\\APIFabricationItemFileProxyTypeConverter.h", 72, "APIFabricationItemFileProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
        else *nativeObj = managedObj.getNativeObjectAsFabricationItemFile();
    }

    /// <summary>
    /// Takes a folder out of a NativeRecord103. Because the slot is emptied first, a second Take on
    /// the same record yields null.
    /// </summary>
    internal static unsafe void
    TakeFabricationItemFolderProxy
    (
        NativeRecord103* nativeObj,
        ref Autodesk.Revit.Proxy.DB.FabricationItemFolderProxy managedObj
    )
    {
        FabricationItemFolder* p = *(FabricationItemFolder**)nativeObj;
        if (p == null)
            managedObj = null;
        else
        {
            *(FabricationItemFolder**)nativeObj = null;
            managedObj = new global::Autodesk.Revit.Proxy.DB.FabricationItemFolderProxy(p, true);
        }
    }

    /// <summary>
    /// Wraps a folder pointer with false and leaves the pointer where it is.
    /// </summary>
    internal static unsafe void
    WrapFabricationItemFolder
    (
        FabricationItemFolder* nativeObj,
        ref Autodesk.Revit.Proxy.DB.FabricationItemFolderProxy managedObj
    )
    {
        FabricationItemFolder* p = nativeObj;
        if (p == null)
            managedObj = null;
        else
        {
            managedObj = new global::Autodesk.Revit.Proxy.DB.FabricationItemFolderProxy(p, false);
        }
    }

    /// <summary>
    /// Runs DestructProxyLink on the handle and nothing else: there are no flags and no storage
    /// release, so the handle's memory stays with the caller.
    /// </summary>
    internal static unsafe void
    ReleaseProxyLinkA
    (
        ProxyLinkHandleA* @this
    )
    {
        // The handle is passed to DestructProxyLink as a ProxyLink by a cast, so its storage must
        // begin with that link.
        DestructProxyLink((ProxyLink*)(@this));
    }

    /// <summary>
    /// Does the same as ReleaseProxyLinkA for the B handle type. The body differs only in the type
    /// cast.
    /// </summary>
    internal static unsafe void
    ReleaseProxyLinkB
    (
        ProxyLinkHandleB* @this
    )
    {
        // The handle is passed to DestructProxyLink as a ProxyLink by a cast, so its storage must
        // begin with that link.
        DestructProxyLink(
            (ProxyLink*)@this
        );
    }

    internal static unsafe ProxyLinkHandleB*
    MergeProxyLinks
    (
        ProxyLinkHandleB* @this,
        ProxyLinkHandleB* other
    )
    {
        AssignProxyLink(
            (ProxyLinkHandleA*)@this,
            (ProxyLinkHandleA*)other
        );
        return @this;
    }

    /// <summary>
    /// Releases the C handle type in the same way, without freeing its storage.
    /// </summary>
    internal static unsafe void
    ReleaseProxyLinkC
    (
        ProxyLinkHandleC* @this
    )
    {
        // The handle is passed to DestructProxyLink as a ProxyLink by a cast, so its storage must
        // begin with that link.
        DestructProxyLink(
            (ProxyLink*)@this
        );
    }

    /// <summary>
    /// Converts a FabricationPartProxy to its FabricationPart pointer, with the shared handling of
    /// a null proxy.
    /// </summary>
    internal static unsafe void
    ManagedToNativeFabricationPart
    (
        Autodesk.Revit.Proxy.DB.FabricationPartProxy managedObj,
        FabricationPart** nativeObj,
        ManagedProxyToNativeParameter convParam
    )
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
                    *nativeObj = null;
                else throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\inc\\APIFabricationPartProxyTypeConverter.h", 76, "APIFabricationPartProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
        else *nativeObj = managedObj.getNativeObjectAsFabricationPart();
    }

    /// <summary>
    /// Takes a FabricationService out of a NativeRecord112, clears the slot and builds the proxy
    /// with true.
    /// </summary>
    internal static unsafe void
    TakeFabricationServiceProxy
    (
        NativeRecord112* nativeObj,
        ref Autodesk.Revit.Proxy.DB.FabricationServiceProxy managedObj
    )
    {
        FabricationService* p = *(FabricationService**)nativeObj;
        if (p == null)
            managedObj = null;
        else
        {
            *(FabricationService**)nativeObj = null;
            managedObj = new global::Autodesk.Revit.Proxy.DB.FabricationServiceProxy(p, true);
        }
    }

    /// <summary>
    /// Converts a FabricationServiceProxy back to its native pointer, with the shared handling of a
    /// null proxy.
    /// </summary>
    internal static unsafe void
    ManagedToNativeFabricationService
    (
        Autodesk.Revit.Proxy.DB.FabricationServiceProxy managedObj,
        FabricationService** nativeObj,
        ManagedProxyToNativeParameter convParam
    )
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
                    *nativeObj = null;
                else throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\inc\\APIFabricationServiceProxyTypeConverter.h", 72, "APIFabricationServiceProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
        else *nativeObj = managedObj.getNativeObjectAsFabricationService();
    }

    /// <summary>
    /// Wraps a ReloadSwapOutInfo with false. The record keeps its own teardown through
    /// DestroyReloadSwapOutInfo, which is not called here.
    /// </summary>
    internal static unsafe void
    WrapReloadSwapOutInfo
    (
        ReloadSwapOutInfo* nativeObj,
        ref Autodesk.Revit.Proxy.DB.ReloadSwapOutInfoProxy managedObj
    )
    {
        ReloadSwapOutInfo* p = nativeObj;
        if (p == null)
            managedObj = null;
        else
        {
            managedObj = new global::Autodesk.Revit.Proxy.DB.ReloadSwapOutInfoProxy(p, false);
        }
    }

    /// <summary>
    /// FabricationConfigurationInfo.Delete takes the destructor's place before the storage
    /// decision. Bit 1 gates both release branches, so flags 4 alone frees nothing.
    /// </summary>
    internal static unsafe void*
    DestroyFabricationConfigurationInfo
    (
        FabricationConfigurationInfo* @this,
        uint flags
    )
    {
        FabricationConfigurationInfo.Delete(
            @this
        );
        if ((flags & 1u) != 0u)
        {
            // This follows the same two-bit rule as the demand factor value. When bit 1 is set and
            // bit 4 is clear, the record goes to FreeFabricationConfigurationInfo; when both are set,
            // it is deleted with 152 bytes.
            if ((flags & 4u) == 0u)
                FreeFabricationConfigurationInfo(@this);
            else
                delete(@this, 152ul);
        }
        return @this;
    }

    /// <summary>
    /// Destructs the warning and, with bit 1 set, releases it as 32 bytes.
    /// </summary>
    internal static unsafe void*
    DestroyConnectionValidationWarning
    (
        ConnectionValidationWarning* @this,
        uint flags
    )
    {
        DestructConnectionValidationWarning(
            @this
        );
        if ((flags & 1u) != 0u)
            delete(@this, 32ul);
        return @this;
    }

    /// <summary>
    /// Validation info is destructed and, when bit 1 is set, freed as 24 bytes, the smallest sized
    /// delete in this group.
    /// </summary>
    internal static unsafe void*
    DestroyConnectionValidationInfo
    (
        ConnectionValidationInfo* @this,
        uint flags
    )
    {
        DestructConnectionValidationInfo(
            @this
        );
        if ((flags & 1u) != 0u)
            delete(@this, 24ul);
        return @this;
    }

    /// <summary>
    /// Destructs FabricationVersionInfo and, with bit 1 set, releases 32 bytes.
    /// </summary>
    internal static unsafe void*
    DestroyFabricationVersionInfo
    (
        FabricationVersionInfo* @this,
        uint flags
    )
    {
        DestructFabricationVersionInfo(
            @this
        );
        if ((flags & 1u) != 0u)
            delete(@this, 32ul);
        return @this;
    }

    /// <summary>
    /// Destructs ReloadSwapOutInfo and, when bit 1 is set, frees 40 bytes.
    /// </summary>
    internal static unsafe void*
    DestroyReloadSwapOutInfo
    (
        ReloadSwapOutInfo* @this,
        uint flags
    )
    {
        DestructReloadSwapOutInfo(
            @this
        );
        if ((flags & 1u) != 0u)
            delete(@this, 40ul);
        return @this;
    }

    /// <summary>
    /// Destructs ConfigurationReloadInfo and, when bit 1 is set, releases 80 bytes.
    /// </summary>
    internal static unsafe void*
    DestroyConfigurationReloadInfo
    (
        ConfigurationReloadInfo* @this,
        uint flags
    )
    {
        DestructConfigurationReloadInfo(
            @this
        );
        if ((flags & 1u) != 0u)
            delete(@this, 80ul);
        return @this;
    }

    /// <summary>
    /// Writes zero into only the first 8 bytes of the handle; anything past those bytes is
    /// unchanged. h is returned so the reset can be used inside an expression, and a null h is not
    /// checked.
    /// </summary>
    internal static unsafe NativeHandleA*
    ZeroNativeHandleA(NativeHandleA* h)
    {
        *(long*)h = default;
        return h;
    }

    /// <summary>
    /// Does the same 8-byte zeroing for NativeHandleB.
    /// </summary>
    internal static unsafe NativeHandleB*
    ZeroNativeHandleB(NativeHandleB* h)
    {
        *(long*)h = default;
        return h;
    }

    /// <summary>
    /// Does the same 8-byte zeroing for NativeHandle2.
    /// </summary>
    internal static unsafe NativeHandle2*
    ZeroNativeHandle(NativeHandle2* h)
    {
        *(long*)h = default;
        return h;
    }

    /// <summary>
    /// Builds a FabricationConfigurationProxy with the caller's owned flag.
    /// </summary>
    internal static unsafe object
    FabricationConfigurationProxy_FabricationConfiguration_Creator
    (
        FabricationConfiguration* pNativeObj,
        bool owned
    )
    {
        return new Autodesk.Revit.Proxy.DB.FabricationConfigurationProxy(pNativeObj, owned);
    }

    /// <summary>
    /// FabricationDim follows the two-bit rule: flags 0 or 4 only destructs, flags 1 hands the
    /// record to FreeFabricationDim, and flags 5 deletes 104 bytes.
    /// </summary>
    internal static unsafe void*
    DestroyFabricationDim
    (
        FabricationDim* @this,
        uint flags
    )
    {
        DestructFabricationDim(
            @this
        );
        if ((flags & 1u) != 0u)
        {
            // With bit 1 set, FreeFabricationDim receives the record unless bit 4 is also set, in
            // which case it is deleted with 104 bytes.
            if ((flags & 4u) == 0u)
                FreeFabricationDim(@this);
            else
                delete(@this, 104ul);
        }
        return @this;
    }

    /// <summary>
    /// The proxy type is FabricationDimensionDefinitionProxy while the native type is
    /// FabricationDim; the conversion itself follows the shared null rules.
    /// </summary>
    internal static unsafe void
    ManagedToNativeFabricationDim
    (
        Autodesk.Revit.Proxy.DB.FabricationDimensionDefinitionProxy managedObj,
        FabricationDim** nativeObj,
        ManagedProxyToNativeParameter convParam
    )
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
                    *nativeObj = null;
                else throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\inc\\APIFabricationDimProxyTypeConverter.h", 76, "APIFabricationDimProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
        else *nativeObj = managedObj.getNativeObjectAsFabricationDim();
    }

    /// <summary>
    /// Builds the dimension definition proxy with owned passed through unchanged.
    /// </summary>
    internal static unsafe object
    FabricationDimensionDefinitionProxy_FabricationDim_Creator
    (
        FabricationDim* pNativeObj,
        bool owned
    )
    {
        return new Autodesk.Revit.Proxy.DB.FabricationDimensionDefinitionProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Converts a ConnectorProxy to its Connector pointer, with the usual handling of a null proxy.
    /// </summary>
    internal static unsafe void
    ManagedToNativeConnector
    (
        Autodesk.Revit.Proxy.DB.ConnectorProxy managedObj,
        Connector** nativeObj,
        ManagedProxyToNativeParameter convParam
    )
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
                    *nativeObj = null;
                else throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIConnectorProxyTypeConverter.h", 76, "APIConnectorProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
        else *nativeObj = managedObj.getNativeObjectAsConnector();
    }

    /// <summary>
    /// Hosted info follows the two-bit rule: flags 1 goes to FreeFabricationHostedInfo, flags 5 to
    /// a sized delete of 96 bytes, and flags 0 or 4 only destruct.
    /// </summary>
    internal static unsafe void*
    DestroyFabricationHostedInfo
    (
        FabricationHostedInfo* @this,
        uint flags
    )
    {
        DestructFabricationHostedInfo(
            @this
        );
        if ((flags & 1u) != 0u)
        {
            // With bit 1 set, FreeFabricationHostedInfo receives the record unless bit 4 is also set,
            // in which case it is deleted with 96 bytes.
            if ((flags & 4u) == 0u)
                FreeFabricationHostedInfo(@this);
            else
                delete(@this, 96ul);
        }
        return @this;
    }

    /// <summary>
    /// Builds a FabricationHostedInfoProxy with the caller's owned flag.
    /// </summary>
    internal static unsafe object
    FabricationHostedInfoProxy_FabricationHostedInfo_Creator
    (
        FabricationHostedInfo* pNativeObj,
        bool owned
    )
    {
        return new Autodesk.Revit.Proxy.DB.FabricationHostedInfoProxy(pNativeObj, owned);
    }

    internal static unsafe void
    WrapFabricationPartSizeMap
    (
        FabricationPartSizeMap* nativeObj,
        ref Autodesk.Revit.Proxy.DB.Fabrication.FabricationPartSizeMapProxy managedObj
    )
    {
        // All of the work, including any null handling, is left to WrapFabricationPartSizeMapProxy.
        WrapFabricationPartSizeMapProxy(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Converts a FabricationPartSizeMapProxy to its native pointer; the wrap direction for this
    /// type goes through WrapFabricationPartSizeMapProxy instead of building the proxy here.
    /// </summary>
    internal static unsafe void
    ManagedToNativeFabricationPartSizeMap
    (
        Autodesk.Revit.Proxy.DB.Fabrication.FabricationPartSizeMapProxy managedObj,
        FabricationPartSizeMap** nativeObj,
        ManagedProxyToNativeParameter convParam
    )
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
                    *nativeObj = null;
                else throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIFabricationPartSizeMapProxyTypeConverter.h", 80, "APIFabricationPartSizeMapProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
        else *nativeObj = managedObj.getNativeObjectAsFabricationPartSizeMap();
    }

    /// <summary>
    /// Destructs the network change service and, when bit 1 is set, frees 320 bytes, the largest
    /// size in this group.
    /// </summary>
    internal static unsafe void*
    DestroyFabricationNetworkChangeService
    (
        FabricationNetworkChangeService* @this,
        uint flags
    )
    {
        DestructFabricationNetworkChangeService(
            @this
        );
        if ((flags & 1u) != 0u)
            delete(@this, 320ul);
        return @this;
    }

    internal static unsafe ulong
    ReadUInt64Wrapper
    (
        UInt64Wrapper* @this
    )
    {
        return (*(ulong*)@this);
    }

    /// <summary>
    /// Takes a route end out of a NativeRecord106 and clears the slot; like the ancillary usage
    /// helper, it uses a proxy constructor without an ownership flag.
    /// </summary>
    internal static unsafe void
    TakeFabricationPartRouteEndProxy
    (
        NativeRecord106* nativeObj,
        ref Autodesk.Revit.Proxy.DB.Fabrication.FabricationPartRouteEndProxy managedObj
    )
    {
        FabricationPartRouteEnd* p = *(FabricationPartRouteEnd**)nativeObj;
        if (p == null)
            managedObj = null;
        else
        {
            *(FabricationPartRouteEnd**)nativeObj = null;
            managedObj = new global::Autodesk.Revit.Proxy.DB.Fabrication.FabricationPartRouteEndProxy(p);
        }
    }

    /// <summary>
    /// Converts a route end proxy to its native pointer, with the shared handling of a null proxy.
    /// </summary>
    internal static unsafe void
    ManagedToNativeFabricationPartRouteEnd
    (
        Autodesk.Revit.Proxy.DB.Fabrication.FabricationPartRouteEndProxy managedObj,
        FabricationPartRouteEnd** nativeObj,
        ManagedProxyToNativeParameter convParam
    )
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
                    *nativeObj = null;
                else throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\inc\\APIFabricationPartRouteEndProxyTypeConverter.h", 80, "APIFabricationPartRouteEndProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
        else *nativeObj = managedObj.getNativeObjectAsFabricationPartRouteEnd();
    }

    /// <summary>
    /// Converts the save-job options proxy; a non-null proxy always writes
    /// getNativeObjectAsFabricationSaveJobOptions regardless of convParam.
    /// </summary>
    internal static unsafe void
    ManagedToNativeFabricationSaveJobOptions
    (
        Autodesk.Revit.Proxy.DB.Fabrication.FabricationSaveJobOptionsProxy managedObj,
        FabricationSaveJobOptions** nativeObj,
        ManagedProxyToNativeParameter convParam
    )
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
                    *nativeObj = null;
                else throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\inc\\APIFabricationSaveJobOptionsProxyTypeConverter.h", 80, "APIFabricationSaveJobOptionsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
        else *nativeObj = managedObj.getNativeObjectAsFabricationSaveJobOptions();
    }

    /// <summary>
    /// Takes a FabricationServiceButton out of a NativeRecord113, clears the slot, and builds the
    /// proxy with true.
    /// </summary>
    internal static unsafe void
    TakeFabricationServiceButtonProxy
    (
        NativeRecord113* nativeObj,
        ref Autodesk.Revit.Proxy.DB.FabricationServiceButtonProxy managedObj
    )
    {
        FabricationServiceButton* p = *(FabricationServiceButton**)nativeObj;
        if (p == null)
            managedObj = null;
        else
        {
            *(FabricationServiceButton**)nativeObj = null;
            managedObj = new global::Autodesk.Revit.Proxy.DB.FabricationServiceButtonProxy(p, true);
        }
    }
}
