/*
 * Thin managed wrappers for electrical wire data: correction factors, ground conductor sizes,
 * temperature ratings, materials, insulation and wire types, and conduit type names. The
 * element-backed types derive from ElementTypeProxy and expose their native object through typed
 * accessors; the temperature rating accessor checks the runtime class before it casts. The
 * non-element types keep raw native pointers and, where one is given, the parent proxy they were
 * reached from.
 */
using Autodesk.Revit.Proxy.Exceptions;
using std;
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Electrical
{
    internal class CorrectionFactorProxy : Autodesk.Revit.Proxy.DB.APIObjectProxy
    {
        internal TemperatureRatingTypeProxy m_pTempRatingType;
        internal unsafe RbsWireCorrectionFactorInfo* m_pCorrectionFactor;
        /// <summary>
        /// Only owned=false is accepted. With owned=true the base is built first and the exception
        /// is thrown. The finally block then disposes the half-built base before the error leaves,
        /// so the caller never receives the object.
        /// </summary>
        internal unsafe CorrectionFactorProxy(RbsWireCorrectionFactorInfo* @object, [MarshalAs(UnmanagedType.U1)] bool owned) :
            base(0L, owned)
        {
            m_pCorrectionFactor = @object;
            var constructed = false;
            try
            {
                if (owned)
                {
                    throw new InvalidOperationExceptionProxy(new FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\Source\\APIWireTypeProxy.cpp", 181, "Autodesk::Revit::Proxy::DB::Electrical::CorrectionFactorProxy::CorrectionFactorProxy"), "Illegal use of owned=true for the construction of the API object.");
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }
        /// <summary>
        /// Non-owning form: the base gets 0L, and the native pointer lives only in
        /// m_pCorrectionFactor.
        /// </summary>
        internal unsafe CorrectionFactorProxy(RbsWireCorrectionFactorInfo* @object) :
            base(0L)
        {
            m_pCorrectionFactor = @object;
        }
        /// <summary>
        /// Used when the factor is reached through a temperature rating type; belongTo is stored
        /// next to the native pointer, so the parent proxy stays referenced.
        /// </summary>
        internal unsafe CorrectionFactorProxy(TemperatureRatingTypeProxy belongTo, RbsWireCorrectionFactorInfo* pCorrectionFactor) :
            base(0L)
        {
            m_pTempRatingType = belongTo;
            m_pCorrectionFactor = pCorrectionFactor;
        }
        internal unsafe RbsWireCorrectionFactorInfo* getNativeObjectAsRbsWireCorrectionFactorInfo() => m_pCorrectionFactor;
    }
    internal class GroundConductorSizeProxy : Autodesk.Revit.Proxy.DB.APIObjectProxy
    {
        private WireMaterialTypeProxy m_pMaterial;
        private unsafe GroundWireSize* m_pGroundSize;
        /// <summary>
        /// Pairs a native ground wire size with the material proxy it belongs to; this class
        /// releases neither of them.
        /// </summary>
        internal unsafe GroundConductorSizeProxy(WireMaterialTypeProxy materialBelongTo, GroundWireSize* pGroundSize) :
            base(0L)
        {
            m_pMaterial = materialBelongTo;
            m_pGroundSize = pGroundSize;
        }
    }
    internal partial class InsulationTypeProxy : Autodesk.Revit.Proxy.DB.ElementTypeProxy
    {
        internal unsafe RbsWireInsulationType* getNativeObjectAsRbsWireInsulationType() => this.getWireInsulationType();
    }
    internal class TemperatureRatingTypeProxy : Autodesk.Revit.Proxy.DB.ElementTypeProxy
    {
        internal WireMaterialTypeProxy m_pMaterialBelongTo;
        internal unsafe RbsWireTemperatureRatingInfo* m_pTemperatureRatingMap;
        internal unsafe TemperatureRatingTypeProxy(RbsWireTemperatureRatingType* @object, [MarshalAs(UnmanagedType.U1)] bool owned) :
            base((Element*)@object, owned)
        {
        }
        /// <summary>
        /// Returns null both when there is no underlying element and when the element is not of the
        /// temperature rating type class. The IsKindOf check makes the cast type-correct on success
        /// rather than blind.
        /// </summary>
        internal unsafe RbsWireTemperatureRatingType* getNativeObjectAsRbsWireTemperatureRatingType()
        {
            var pRuntimeClassInformationObject = (AObject*)base.getNativeObjectAsElement();
            RbsWireTemperatureRatingType* result = null;
            if (pRuntimeClassInformationObject != null)
            {
                var pRuntimeClassInformation = Module1.RbsWireTemperatureRatingTypeClass();
                if (Module1.IsKindOf(pRuntimeClassInformationObject, pRuntimeClassInformation))
                {
                    result = (RbsWireTemperatureRatingType*)pRuntimeClassInformationObject;
                }
            }
            // Keeps this proxy reachable until the result has been read.
            GC.KeepAlive(this);
            return result;
        }
    }
    internal partial class WireMaterialTypeProxy : Autodesk.Revit.Proxy.DB.ElementTypeProxy
    {
        internal unsafe RbsWireMaterialInfo* m_pWireMaterialInfo;
        internal unsafe RbsWireMaterialType* getNativeObjectAsRbsWireMaterialType() => this.getWireMaterialType();
    }
    internal class WireConduitTypeProxy : Autodesk.Revit.Proxy.DB.APIObjectProxy
    {
        private string m_name;
        internal WireConduitTypeProxy(string name) =>
            this.m_name = name;
    }
    internal partial class WireTypeProxy : Autodesk.Revit.Proxy.DB.ElementTypeProxy
    {
        internal unsafe RbsWireType* getNativeObjectAsRbsWireType() => this.getWireType();
    }
}
