internal partial class Module1
{

    /// <summary>
    /// Moves a native connector-data object out of the record and into a new managed proxy. The
    /// record's first pointer-sized field is read as the object pointer. If that field is zero, the
    /// output proxy becomes null and the record is not changed.
    /// </summary>
    internal static unsafe void TransferPipeFittingConnectorDataProxy(NativeRecord082* nativeObj, ref Autodesk.Revit.Proxy.DB.Plumbing.PipeFittingAndAccessoryConnectorDataProxy managedObj)
    {
        System.IntPtr nativePtr = *(System.IntPtr*)nativeObj;
        if (nativePtr == 0)
        {
            managedObj = null;
        }
        else
        {
            // The field is zeroed before the proxy is built. After this call the record no longer
            // refers to the object, and the proxy, created with owned set to true, is the only
            // holder of the pointer.
            PipeFittingAndAccessoryConnectorData* p = (PipeFittingAndAccessoryConnectorData*)nativePtr;
            *(System.IntPtr*)nativeObj = 0;
            managedObj = new Autodesk.Revit.Proxy.DB.Plumbing.PipeFittingAndAccessoryConnectorDataProxy(p, true);
        }

    }

    /// <summary>
    /// Runs the native destructor on h, then frees its memory with a sized delete only when bit 1
    /// of flags is set. For example, flags 0 destroys the contents but keeps the memory, and flags
    /// 1 destroys and frees. h is returned either way, so after a free the returned pointer must
    /// not be dereferenced.
    /// </summary>
    internal static unsafe void* DestroyPipeFittingConnectorData(PipeFittingAndAccessoryConnectorData* h, uint flags)
    {
        DestructPipeFittingAndAccessoryConnectorData(h);
        if ((flags & 1u) != 0u)
        {
            delete(h, 208);
        }

        return h;
    }

    /// <summary>
    /// Uses the same destroy pattern as the connector-data helper: the destructor always runs, and
    /// memory is deleted only for odd flags values such as 1 or 3, with its own size argument.
    /// </summary>
    internal static unsafe void* DestroyPipeFittingAccessoryData(PipeFittingAndAccessoryData* h, uint flags)
    {
        DestructPipeFittingAndAccessoryData(h);
        if ((flags & 1u) != 0u)
        {
            delete(h, 104);
        }

        return h;
    }

    /// <summary>
    /// Counterpart of TransferPipeFittingConnectorDataProxy for accessory data. A non-zero pointer
    /// in the record's first field goes to an owning proxy and the field is cleared; a zero pointer
    /// yields a null proxy.
    /// </summary>
    internal static unsafe void TransferPipeFittingAccessoryDataProxy(NativeRecord083* nativeObj, ref Autodesk.Revit.Proxy.DB.Plumbing.PipeFittingAndAccessoryDataProxy managedObj)
    {
        System.IntPtr nativePtr = *(System.IntPtr*)nativeObj;
        if (nativePtr == 0)
        {
            managedObj = null;
        }
        else
        {
            PipeFittingAndAccessoryData* p = (PipeFittingAndAccessoryData*)nativePtr;
            *(System.IntPtr*)nativeObj = 0;
            managedObj = new Autodesk.Revit.Proxy.DB.Plumbing.PipeFittingAndAccessoryDataProxy(p, true);
        }

    }

    /// <summary>
    /// Unlike the Transfer helpers, this one wraps without taking ownership. The proxy is created
    /// with owned set to false and nothing in the caller's data is cleared, so whoever holds the
    /// native item stays responsible for it.
    /// </summary>
    internal static unsafe void WrapPipeFittingPressureDropItemProxy(PipeFittingAndAccessoryPressureDropItem* nativeObj, ref Autodesk.Revit.Proxy.DB.Plumbing.PipeFittingAndAccessoryPressureDropItemProxy managedObj)
    {
        if (nativeObj == null)
        {
            managedObj = null;
        }
        else
        {
            managedObj = new Autodesk.Revit.Proxy.DB.Plumbing.PipeFittingAndAccessoryPressureDropItemProxy(nativeObj, false);
        }

    }

    /// <summary>
    /// Destructs a pressure-drop item, then runs a sized delete only when bit 1 of flags is set.
    /// With flags 0 the destructor runs and the storage stays allocated.
    /// </summary>
    internal static unsafe void* DestroyPipeFittingPressureDropItem(PipeFittingAndAccessoryPressureDropItem* h, uint flags)
    {
        DestructPipeFittingAndAccessoryPressureDropItem(h);
        if ((flags & 1u) != 0u)
        {
            delete(h, 40);
        }

        return h;
    }

    /// <summary>
    /// Destructs the pressure-drop data and, for any flags value with bit 1 set, also deletes its
    /// storage; the pointer is returned unchanged.
    /// </summary>
    internal static unsafe void* DestroyPipeFittingPressureDropData(PipeFittingAndAccessoryPressureDropData* h, uint flags)
    {
        DestructPipeFittingAndAccessoryPressureDropData(h);
        if ((flags & 1u) != 0u)
        {
            delete(h, 56);
        }

        return h;
    }

    /// <summary>
    /// Same destruct-then-optional-delete rule as the other fixed-size destroy helpers, keyed only
    /// on bit 1 of flags.
    /// </summary>
    internal static unsafe void* DestroyPipePlumbingFixtureFlowData(PipePlumbingFixtureFlowData* h, uint flags)
    {
        DestructPipePlumbingFixtureFlowData(h);
        if ((flags & 1u) != 0u)
        {
            delete(h, 64);
        }

        return h;
    }

    /// <summary>
    /// Destructs pipe pressure-drop data; a sized delete follows only when bit 1 of flags is set.
    /// </summary>
    internal static unsafe void* DestroyPipePressureDropData(PipePressureDropData* h, uint flags)
    {
        DestructPipePressureDropData(h);
        if ((flags & 1u) != 0u)
        {
            delete(h, 176);
        }

        return h;
    }

    /// <summary>
    /// Creator functions like this one build the managed proxy for a native pointer and return it
    /// as object, so all of them share one shape: native pointer plus owned flag in, object out.
    /// owned is passed on unchanged and is marshalled as a one-byte value from native callers.
    /// </summary>
    internal static unsafe object PipeSegmentProxy_PipeSegment_Creator(PipeSegment* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Plumbing.PipeSegmentProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Here the proxy type does not follow the native type name: a PointLoadData pointer becomes an
    /// AnalyticalEquipmentLoadDataProxy.
    /// </summary>
    internal static unsafe object AnalyticalEquipmentLoadDataProxy_PointLoadData_Creator(PointLoadData* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Electrical.AnalyticalEquipmentLoadDataProxy(pNativeObj, owned);
    }

    internal static unsafe object PrimarySizeCriterionProxy_PrimarySizeCriterion_Creator(PrimarySizeCriterion* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.PrimarySizeCriterionProxy(pNativeObj, owned);
    }

    /// <summary>
    /// An RbsCurve pointer is wrapped as the general MEPCurveProxy. Ducts, flex ducts, pipes, flex
    /// pipes and wires have their own creators for their own native types.
    /// </summary>
    internal static unsafe object MEPCurveProxy_RbsCurve_Creator(RbsCurve* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.MEPCurveProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Wraps a distribution system type pointer in its electrical proxy, passing owned through
    /// unchanged.
    /// </summary>
    internal static unsafe object DistributionSysTypeProxy_RbsDistributionSysType_Creator(RbsDistributionSysType* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Electrical.DistributionSysTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Wraps a duct curve pointer in DuctProxy; whether the proxy owns the pointer is decided
    /// entirely by owned.
    /// </summary>
    internal static unsafe object DuctProxy_RbsDuctCurve_Creator(RbsDuctCurve* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Mechanical.DuctProxy(pNativeObj, owned);
    }

    internal static unsafe object DuctInsulationProxy_RbsDuctInsulation_Creator(RbsDuctInsulation* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Mechanical.DuctInsulationProxy(pNativeObj, owned);
    }

    internal static unsafe object DuctInsulationTypeProxy_RbsDuctInsulationType_Creator(RbsDuctInsulationType* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Mechanical.DuctInsulationTypeProxy(pNativeObj, owned);
    }

    internal static unsafe object DuctLiningProxy_RbsDuctLining_Creator(RbsDuctLining* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Mechanical.DuctLiningProxy(pNativeObj, owned);
    }

    internal static unsafe object DuctLiningTypeProxy_RbsDuctLiningType_Creator(RbsDuctLiningType* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Mechanical.DuctLiningTypeProxy(pNativeObj, owned);
    }

    internal static unsafe object DuctSettingsProxy_RbsDuctSettingsElem_Creator(RbsDuctSettingsElem* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Mechanical.DuctSettingsProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Iterator destroy: the destructor runs first, then a sized delete runs only when bit 1 of
    /// flags is set.
    /// </summary>
    internal static unsafe void* DestroyDuctSizeIterator(DuctSizeIterator* h, uint flags)
    {
        DestructDuctSizeIterator(h);
        if ((flags & 1u) != 0u)
        {
            delete(h, 32);
        }

        return h;
    }

    /// <summary>
    /// Two flag bits drive the release. Bit 1 decides whether memory is released at all. If it is,
    /// bit 4 picks the routine: when clear, FreeRbsDuctSizes is called; when set, the sized delete
    /// is used. For example, flags 1 gives destruct then FreeRbsDuctSizes, flags 5 gives destruct
    /// then delete, and flags 4 or 0 give destruct only because bit 1 is clear.
    /// </summary>
    internal static unsafe void* DestroyDuctSizes(RbsDuctSizes* h, uint flags)
    {
        DestructRbsDuctSizes(h);
        if ((flags & 1u) != 0u)
        {
            if ((flags & 4u) == 0u)
            {
                FreeRbsDuctSizes(h);
            }
            else
            {
                delete(h, 32);
            }

        }

        return h;
    }

    /// <summary>
    /// Destructs the size-setting iterator and deletes it only when bit 1 of flags is set.
    /// </summary>
    internal static unsafe void* DestroyDuctSizeSettingIterator(DuctSizeSettingIterator* h, uint flags)
    {
        DestructDuctSizeSettingIterator(h);
        if ((flags & 1u) != 0u)
        {
            delete(h, 32);
        }

        return h;
    }

    internal static unsafe object DuctSizeSettingsProxy_RbsDuctSizesElem_Creator(RbsDuctSizesElem* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Mechanical.DuctSizeSettingsProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Converts a wire type proxy to its native pointer for an outgoing call. A non-null proxy
    /// supplies the pointer through its own accessor. A null proxy with no conversion parameter
    /// writes nothing, so *nativeObj keeps whatever value the caller put there.
    /// </summary>
    internal static unsafe void MarshalWireTypeToNative(Autodesk.Revit.Proxy.DB.Electrical.WireTypeProxy managedObj, RbsWireType** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
            {
            }
            else
            {
                // The InsertNullPtr option accepts a null argument and passes a null pointer on. Any
                // other option treats null as an error.
                if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
                {
                    (*nativeObj) = null;
                }
                else
                {
                    // The thrown exception records the converter's source location and function
                    // name, together with the argument name and the parameter's text, so the error
                    // identifies which argument was null.
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\inc\\APIRbsWireTypeProxyTypeConverter.h", 76, "APIRbsWireTypeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }

            }

        }
        else
        {
            (*nativeObj) = managedObj.getNativeObjectAsRbsWireType();
        }

    }

    /// <summary>
    /// Clears the handle's pointer without destroying or freeing what it pointed to, and returns h
    /// itself so the call can be chained. Whatever the handle held must already have been released
    /// or handed on elsewhere.
    /// </summary>
    internal static unsafe NativeValueHandle* NullifyAcxHandle(NativeValueHandle* h)
    {
        h->m_handle = null;
        return h;
    }

    /// <summary>
    /// Wraps an electrical system pointer; ownership follows the owned argument.
    /// </summary>
    internal static unsafe object ElectricalSystemProxy_RbsElectricalSystem_Creator(RbsElectricalSystem* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Electrical.ElectricalSystemProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Flex duct curves get their own proxy rather than the general MEPCurveProxy.
    /// </summary>
    internal static unsafe object FlexDuctProxy_RbsFlexDuctCurve_Creator(RbsFlexDuctCurve* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Mechanical.FlexDuctProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Flex pipe curves likewise get a dedicated proxy type.
    /// </summary>
    internal static unsafe object FlexPipeProxy_RbsFlexPipeCurve_Creator(RbsFlexPipeCurve* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Plumbing.FlexPipeProxy(pNativeObj, owned);
    }

    internal static unsafe object FlexPipeTypeProxy_RbsFlexPipeType_Creator(RbsFlexPipeType* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Plumbing.FlexPipeTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Same transfer as the pipe fitting helpers, except that this proxy constructor takes no owned
    /// flag. The pointer is still zeroed in the record before the proxy is created, so the record
    /// does not keep it.
    /// </summary>
    internal static unsafe void TransferFluidTemperatureProxy(NativeRecord1092* nativeObj, ref Autodesk.Revit.Proxy.DB.Plumbing.FluidTemperatureProxy managedObj)
    {
        System.IntPtr nativePtr = *(System.IntPtr*)nativeObj;
        if (nativePtr == 0)
        {
            managedObj = null;
        }
        else
        {
            RbsFluidTemperature* p = (RbsFluidTemperature*)nativePtr;
            *(System.IntPtr*)nativeObj = 0;
            managedObj = new Autodesk.Revit.Proxy.DB.Plumbing.FluidTemperatureProxy(p);
        }

    }

    /// <summary>
    /// Null handling follows the other Marshal helpers: no parameter leaves *nativeObj untouched,
    /// InsertNullPtr writes null, and any other option throws.
    /// </summary>
    internal static unsafe void MarshalFluidTemperatureToNative(Autodesk.Revit.Proxy.DB.Plumbing.FluidTemperatureProxy managedObj, RbsFluidTemperature** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
            {
            }
            else
            {
                if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
                {
                    (*nativeObj) = null;
                }
                else
                {
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\inc\\APIRbsFluidTemperatureProxyTypeConverter.h", 80, "APIRbsFluidTemperatureProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }

            }

        }
        else
        {
            (*nativeObj) = managedObj.getNativeObjectAsRbsFluidTemperature();
        }

    }

    /// <summary>
    /// Converts a fluid type proxy with the same null rules as the wire type converter. Only a
    /// non-null proxy reaches the accessor that produces the native pointer.
    /// </summary>
    internal static unsafe void MarshalFluidTypeToNative(Autodesk.Revit.Proxy.DB.Plumbing.FluidTypeProxy managedObj, RbsFluidType** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
            {
            }
            else
            {
                if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
                {
                    (*nativeObj) = null;
                }
                else
                {
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\inc\\APIRbsFluidTypeProxyTypeConverter.h", 76, "APIRbsFluidTypeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }

            }

        }
        else
        {
            (*nativeObj) = managedObj.getNativeObjectAsRbsFluidType();
        }

    }

    /// <summary>
    /// Destructs the fluid temperature set iterator; memory is deleted only when bit 1 of flags is
    /// set.
    /// </summary>
    internal static unsafe void* DestroyFluidTemperatureSetIterator(FluidTemperatureSetIterator* h, uint flags)
    {
        DestructFluidTemperatureSetIterator(h);
        if ((flags & 1u) != 0u)
        {
            delete(h, 32);
        }

        return h;
    }

    /// <summary>
    /// Once bit 1 says the memory should go, bit 4 chooses the routine. For example, flags 1 calls
    /// FreeRbsFluidTemperature and flags 5 uses the sized delete. ResetFluidTemperature always
    /// takes the FreeRbsFluidTemperature path after destructing.
    /// </summary>
    internal static unsafe void* DestroyFluidTemperature(RbsFluidTemperature* h, uint flags)
    {
        DestructRbsFluidTemperature(h);
        if ((flags & 1u) != 0u)
        {
            if ((flags & 4u) == 0u)
            {
                FreeRbsFluidTemperature(h);
            }
            else
            {
                delete(h, 24);
            }

        }

        return h;
    }

    internal static unsafe object FluidTypeProxy_RbsFluidType_Creator(RbsFluidType* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Plumbing.FluidTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// RbsHvacSystem pointers map to MechanicalSystemProxy; the matching system type has its own
    /// creator just after this one.
    /// </summary>
    internal static unsafe object MechanicalSystemProxy_RbsHvacSystem_Creator(RbsHvacSystem* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Mechanical.MechanicalSystemProxy(pNativeObj, owned);
    }

    internal static unsafe object MechanicalSystemTypeProxy_RbsHvacSystemType_Creator(RbsHvacSystemType* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Mechanical.MechanicalSystemTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Wraps a pointer of the shared insulation and lining base type. The specific duct and pipe
    /// insulation and lining types each have their own creators.
    /// </summary>
    internal static unsafe object InsulationLiningBaseProxy_RbsInsulationLiningBase_Creator(RbsInsulationLiningBase* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.InsulationLiningBaseProxy(pNativeObj, owned);
    }

    /// <summary>
    /// An RbsPipeCurve pointer becomes a PipeProxy, separate from the flex pipe creator.
    /// </summary>
    internal static unsafe object PipeProxy_RbsPipeCurve_Creator(RbsPipeCurve* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Plumbing.PipeProxy(pNativeObj, owned);
    }

    internal static unsafe object PipeInsulationProxy_RbsPipeInsulation_Creator(RbsPipeInsulation* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Plumbing.PipeInsulationProxy(pNativeObj, owned);
    }

    internal static unsafe object PipeInsulationTypeProxy_RbsPipeInsulationType_Creator(RbsPipeInsulationType* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Plumbing.PipeInsulationTypeProxy(pNativeObj, owned);
    }

    internal static unsafe object PipeScheduleTypeProxy_RbsPipeScheduleType_Creator(RbsPipeScheduleType* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Plumbing.PipeScheduleTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Sets the reference handle's pointer to null without destructing or freeing the target, and
    /// returns h for chaining.
    /// </summary>
    internal static unsafe NativeRefHandle* NullifyRefHandle(NativeRefHandle* h)
    {
        h->m_handle = null;
        return h;
    }

    internal static unsafe object PipeSettingsProxy_RbsPipeSettingsElem_Creator(RbsPipeSettingsElem* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Plumbing.PipeSettingsProxy(pNativeObj, owned);
    }

    internal static unsafe object PipeTypeProxy_RbsPipeType_Creator(RbsPipeType* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Plumbing.PipeTypeProxy(pNativeObj, owned);
    }

    internal static unsafe object PipingSystemProxy_RbsPipingSystem_Creator(RbsPipingSystem* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Plumbing.PipingSystemProxy(pNativeObj, owned);
    }

    internal static unsafe object PipingSystemTypeProxy_RbsPipingSystemType_Creator(RbsPipingSystemType* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Plumbing.PipingSystemTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Wraps a segment pointer in the general SegmentProxy; PipeSegment pointers have their own
    /// creator, PipeSegmentProxy.
    /// </summary>
    internal static unsafe object SegmentProxy_RbsSegment_Creator(RbsSegment* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.SegmentProxy(pNativeObj, owned);
    }

    internal static unsafe void* DestroyRbsSize(RbsSize* h, uint flags)
    {
        DestroyRbsSize(h);
        if ((flags & 1u) != 0u)
        {
            if ((flags & 4u) == 0u)
            {
                DeleteRbsSize(h);
            }
            else
            {
                delete(h, 32);
            }

        }

        return h;
    }

    /// <summary>
    /// Wraps a voltage type pointer in its electrical proxy, passing owned through.
    /// </summary>
    internal static unsafe object VoltageTypeProxy_RbsVoltageType_Creator(RbsVoltageType* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Electrical.VoltageTypeProxy(pNativeObj, owned);
    }

    internal static unsafe object WireProxy_RbsWireCurve_Creator(RbsWireCurve* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Electrical.WireProxy(pNativeObj, owned);
    }

    internal static unsafe object InsulationTypeProxy_RbsWireInsulationType_Creator(RbsWireInsulationType* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Electrical.InsulationTypeProxy(pNativeObj, owned);
    }

    internal static unsafe object WireMaterialTypeProxy_RbsWireMaterialType_Creator(RbsWireMaterialType* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Electrical.WireMaterialTypeProxy(pNativeObj, owned);
    }

    internal static unsafe object TemperatureRatingTypeProxy_RbsWireTemperatureRatingType_Creator(RbsWireTemperatureRatingType* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Electrical.TemperatureRatingTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// This is the creator for the same wire type that MarshalWireTypeToNative converts back to a
    /// native pointer.
    /// </summary>
    internal static unsafe object WireTypeProxy_RbsWireType_Creator(RbsWireType* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Electrical.WireTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Routing conditions have no bit-4 branch. When bit 1 of flags is set, the memory always goes
    /// through the sized delete, the same call that ResetRoutingCondition uses.
    /// </summary>
    internal static unsafe void* DestroyRoutingCondition(RoutingCondition* h, uint flags)
    {
        DestructRoutingCondition(h);
        if ((flags & 1u) != 0u)
        {
            delete(h, 88);
        }

        return h;
    }

    /// <summary>
    /// Converts a single routing condition proxy. The null rules match the other converters, and on
    /// the non-null path the pointer returned by the proxy is written out without touching the
    /// native object.
    /// </summary>
    internal static unsafe void MarshalRoutingConditionToNative(Autodesk.Revit.Proxy.DB.RoutingConditionProxy managedObj, RoutingCondition** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
            {
            }
            else
            {
                if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
                {
                    (*nativeObj) = null;
                }
                else
                {
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\inc\\APIRoutingConditionProxyTypeConverter.h", 80, "APIRoutingConditionProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }

            }

        }
        else
        {
            (*nativeObj) = managedObj.getNativeObjectAsRoutingCondition();
        }

    }

    /// <summary>
    /// Destroys a routing conditions collection. Memory is freed with a sized delete only when bit
    /// 1 of flags is set, never through a separate free routine.
    /// </summary>
    internal static unsafe void* DestroyRoutingConditions(RoutingConditions* h, uint flags)
    {
        DestructRoutingConditions(h);
        if ((flags & 1u) != 0u)
        {
            delete(h, 48);
        }

        return h;
    }

    /// <summary>
    /// A null collection proxy is passed on as null only under InsertNullPtr. With no conversion
    /// parameter, the output pointer is left unchanged.
    /// </summary>
    internal static unsafe void MarshalRoutingConditionsToNative(Autodesk.Revit.Proxy.DB.RoutingConditionsProxy managedObj, RoutingConditions** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
            {
            }
            else
            {
                if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
                {
                    (*nativeObj) = null;
                }
                else
                {
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\inc\\APIRoutingConditionsProxyTypeConverter.h", 80, "APIRoutingConditionsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }

            }

        }
        else
        {
            (*nativeObj) = managedObj.getNativeObjectAsRoutingConditions();
        }

    }

    /// <summary>
    /// Converts a routing criterion proxy to its base native pointer. A null proxy is written
    /// through as null only under InsertNullPtr, and is left unwritten when no parameter is given.
    /// </summary>
    internal static unsafe void MarshalRoutingCriterionBaseToNative(Autodesk.Revit.Proxy.DB.RoutingCriterionBaseProxy managedObj, RoutingCriterionBase** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
            {
            }
            else
            {
                if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
                {
                    (*nativeObj) = null;
                }
                else
                {
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\inc\\APIRoutingCriterionBaseProxyTypeConverter.h", 76, "APIRoutingCriterionBaseProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }

            }

        }
        else
        {
            (*nativeObj) = managedObj.getNativeObjectAsRoutingCriterionBase();
        }

    }

    /// <summary>
    /// Wraps any routing criterion pointer as the base proxy type, passing owned through unchanged.
    /// </summary>
    internal static unsafe object RoutingCriterionBaseProxy_RoutingCriterionBase_Creator(RoutingCriterionBase* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.RoutingCriterionBaseProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Converts a routing preference rule proxy. The result is a plain pointer taken from the
    /// proxy, and the handle helpers below are what store, release or reset such pointers.
    /// </summary>
    internal static unsafe void MarshalRoutingPreferenceRuleToNative(Autodesk.Revit.Proxy.DB.RoutingPreferenceRuleProxy managedObj, RoutingPreferenceRule** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
            {
            }
            else
            {
                if (convParam.Option == ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr)
                {
                    (*nativeObj) = null;
                }
                else
                {
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\inc\\APIRoutingPreferenceRuleProxyTypeConverter.h", 76, "APIRoutingPreferenceRuleProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }

            }

        }
        else
        {
            (*nativeObj) = managedObj.getNativeObjectAsRoutingPreferenceRule();
        }

    }

    /// <summary>
    /// Uses the same two-bit scheme as the duct sizes destroy. For example, flags 1 ends in
    /// FreeRoutingPreferenceManager, flags 5 in the sized delete, and flags 0 or 4 in destruction
    /// only.
    /// </summary>
    internal static unsafe void* DestroyRoutingPreferenceManager(RoutingPreferenceManager* h, uint flags)
    {
        DestructRoutingPreferenceManager(h);
        if ((flags & 1u) != 0u)
        {
            if ((flags & 4u) == 0u)
            {
                FreeRoutingPreferenceManager(h);
            }
            else
            {
                delete(h, 56);
            }

        }

        return h;
    }

    /// <summary>
    /// Clears the manager handle's pointer without destroying the manager, and returns h.
    /// </summary>
    internal static unsafe RoutingManagerHandle* NullifyManagerHandle(RoutingManagerHandle* h)
    {
        h->m_handle = null;
        return h;
    }

    /// <summary>
    /// Clears the rule handle's pointer without destroying the rule. ResetRoutingPreferenceRule is
    /// the variant that also destroys it.
    /// </summary>
    internal static unsafe RoutingRuleHandle* NullifyRuleHandle(RoutingRuleHandle* h)
    {
        h->m_handle = null;
        return h;
    }

    internal static unsafe object RoutingPreferenceManagerProxy_RoutingPreferenceManager_Creator(RoutingPreferenceManager* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.RoutingPreferenceManagerProxy(pNativeObj, owned);
    }

    /// <summary>
    /// With bit 1 set, bit 4 clear selects FreeRoutingPreferenceRule and bit 4 set selects the
    /// sized delete. ResetRoutingPreferenceRule matches the flags 1 case.
    /// </summary>
    internal static unsafe void* DestroyRoutingPreferenceRule(RoutingPreferenceRule* h, uint flags)
    {
        DestructRoutingPreferenceRule(h);
        if ((flags & 1u) != 0u)
        {
            if ((flags & 4u) == 0u)
            {
                FreeRoutingPreferenceRule(h);
            }
            else
            {
                delete(h, 56);
            }

        }

        return h;
    }

    /// <summary>
    /// Clears the cell handle's pointer and returns h; the pointee is not touched.
    /// </summary>
    internal static unsafe NativeHandleCell* NullifyCellHandle(NativeHandleCell* h)
    {
        h->m_handle = null;
        return h;
    }

    /// <summary>
    /// Clears the pointer in this record and returns it. ReleaseRoutingCriterionBase clears the
    /// same field but hands the old pointer back.
    /// </summary>
    internal static unsafe NativeRecord138* NullifyCriterionHandle(NativeRecord138* h)
    {
        h->m_handle = null;
        return h;
    }

    internal static unsafe object RoutingPreferenceRuleProxy_RoutingPreferenceRule_Creator(RoutingPreferenceRule* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.RoutingPreferenceRuleProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Same scheme as the other two-bit destroys. For example, flags 1 calls FreeWaterLoopData,
    /// flags 5 deletes with the given size, and any value with bit 1 clear only destructs.
    /// </summary>
    internal static unsafe void* DestroyWaterLoopData(WaterLoopData* h, uint flags)
    {
        DestructWaterLoopData(h);
        if ((flags & 1u) != 0u)
        {
            if ((flags & 4u) == 0u)
            {
                FreeWaterLoopData(h);
            }
            else
            {
                delete(h, 48);
            }

        }

        return h;
    }

    internal static unsafe object WaterLoopDataProxy_WaterLoopData_Creator(WaterLoopData* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Mechanical.WaterLoopDataProxy(pNativeObj, owned);
    }

    /// <summary>
    /// For zone equipment data, flags 1 ends in FreeZoneEquipmentData, flags 5 in the sized delete,
    /// and flags 0 leaves the storage allocated after destruction.
    /// </summary>
    internal static unsafe void* DestroyZoneEquipmentData(ZoneEquipmentData* h, uint flags)
    {
        DestructZoneEquipmentData(h);
        if ((flags & 1u) != 0u)
        {
            if ((flags & 4u) == 0u)
            {
                FreeZoneEquipmentData(h);
            }
            else
            {
                delete(h, 96);
            }

        }

        return h;
    }

    internal static unsafe object ZoneEquipmentDataProxy_ZoneEquipmentData_Creator(ZoneEquipmentData* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Mechanical.ZoneEquipmentDataProxy(pNativeObj, owned);
    }

    internal static unsafe object ZoneEquipmentProxy_ZoneEquipment_Creator(ZoneEquipment* pNativeObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Mechanical.ZoneEquipmentProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Hands the rule out of the handle: the pointer is returned and the handle is cleared. The
    /// caller now holds the rule, and a later ResetRoutingPreferenceRule on this handle does
    /// nothing to it.
    /// </summary>
    internal static unsafe RoutingPreferenceRule* ReleaseRoutingPreferenceRule(RoutingRuleHandle* h)
    {
        RoutingPreferenceRule* rule = h->m_handle;
        h->m_handle = null;
        return rule;
    }

    /// <summary>
    /// Reads the rule without changing the handle. The handle still holds the pointer, and the
    /// result may be null.
    /// </summary>
    internal static unsafe RoutingPreferenceRule* PeekRoutingPreferenceRule(RoutingRuleHandle* h)
    {
        return h->m_handle;
    }

    /// <summary>
    /// Destroys the held rule, if there is one, by running the destructor and then
    /// FreeRoutingPreferenceRule, the same steps as DestroyRoutingPreferenceRule with flags 1. The
    /// handle is cleared in every case, so a second call finds null and only clears it again.
    /// </summary>
    internal static unsafe void ResetRoutingPreferenceRule(RoutingRuleHandle* h)
    {
        RoutingPreferenceRule* rule = h->m_handle;
        if (rule != null)
        {
            DestructRoutingPreferenceRule(rule);
            FreeRoutingPreferenceRule(rule);
        }

        h->m_handle = null;
    }

    /// <summary>
    /// Returns the stored criterion and clears the field, so the caller takes over the pointer and
    /// the record holds nothing.
    /// </summary>
    internal static unsafe RoutingCriterionBase* ReleaseRoutingCriterionBase(NativeRecord138* h)
    {
        RoutingCriterionBase* criterion = h->m_handle;
        h->m_handle = null;
        return criterion;
    }

    /// <summary>
    /// Returns the stored criterion without clearing it; the record still holds the pointer
    /// afterward.
    /// </summary>
    internal static unsafe RoutingCriterionBase* PeekRoutingCriterionBase(NativeRecord138* h)
    {
        return h->m_handle;
    }

    /// <summary>
    /// Gives the held condition to the caller and empties the handle; a null handle simply returns
    /// null.
    /// </summary>
    internal static unsafe RoutingCondition* ReleaseRoutingCondition(NativeRecord1362* h)
    {
        RoutingCondition* condition = h->m_handle;
        h->m_handle = null;
        return condition;
    }

    /// <summary>
    /// Uses the same destruct-then-sized-delete pair as DestroyRoutingCondition with flags 1, then
    /// clears the handle, including when it was already null.
    /// </summary>
    internal static unsafe void ResetRoutingCondition(NativeRecord1362* h)
    {
        RoutingCondition* condition = h->m_handle;
        if (condition != null)
        {
            DestructRoutingCondition(condition);
            delete((void*)condition, 88);
        }

        h->m_handle = null;
    }

    /// <summary>
    /// Overwrites the handle's pointer with p and returns h. Any pointer it held before is neither
    /// destroyed nor freed here, so call ResetRoutingCondition or ReleaseRoutingCondition first if
    /// the handle may be occupied. p may be null.
    /// </summary>
    internal static unsafe NativeRecord1362* StoreRoutingCondition(NativeRecord1362* h, RoutingCondition* p)
    {
        h->m_handle = p;
        return h;
    }

    /// <summary>
    /// Takes the temperature pointer out of the record and clears the field, so the record no
    /// longer refers to it.
    /// </summary>
    internal static unsafe RbsFluidTemperature* ReleaseFluidTemperature(NativeRecord1092* h)
    {
        RbsFluidTemperature* temperature = h->m_handle;
        h->m_handle = null;
        return temperature;
    }

    /// <summary>
    /// Destructs and then frees a held temperature through FreeRbsFluidTemperature, the same steps
    /// as DestroyFluidTemperature with flags 1, and leaves the handle null in all cases.
    /// </summary>
    internal static unsafe void ResetFluidTemperature(NativeRecord1092* h)
    {
        RbsFluidTemperature* temperature = h->m_handle;
        if (temperature != null)
        {
            DestructRbsFluidTemperature(temperature);
            FreeRbsFluidTemperature(temperature);
        }

        h->m_handle = null;
    }

    /// <summary>
    /// Stores p without releasing any earlier pointer, so reset or release the record first if it
    /// may already hold one.
    /// </summary>
    internal static unsafe NativeRecord1092* StoreFluidTemperature(NativeRecord1092* h, RbsFluidTemperature* p)
    {
        h->m_handle = p;
        return h;
    }
}
