using Autodesk.Revit;
using Autodesk.Revit.Proxy.Exceptions;

/// <summary>
/// The proxy layer's own guards, and the borrowing wrap that WrapFabricationPartSizeMap hands its
/// work to.
/// </summary>
internal partial class Module1
{
    /// <summary>
    /// A proxy's link to its native object must exist before it is followed.
    /// </summary>
    internal static unsafe void validateManagedInstance(void* pLink)
    {
        if (pLink == null)
            throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\Foundation\\UtilityAPI\\inc\\ProxyUtility.h", 41, "ProxyUtility::validateManagedInstance"), "The managed object is not linked to a native object.");
    }

    /// <summary>
    /// The object a link leads to must still be alive; a torn down target reads as null.
    /// </summary>
    internal static unsafe void validateNativeInstance(void* pObject)
    {
        if (pObject == null)
            throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\Foundation\\UtilityAPI\\inc\\ProxyUtility.h", 52, "ProxyUtility::validateNativeInstance"), "The native object referenced by the managed object is no longer valid.");
    }

    /// <summary>
    /// The weak references' assign: a new 8-byte link to pObject (a null pObject gives a link with
    /// no target). If linking throws, the block is freed and never handed out.
    /// </summary>
    internal static unsafe void* newWeakLink(void* pObject)
    {
        ProxyLink* pLink = (ProxyLink*)@new(8);
        bool linked = false;
        try
        {
            if (pLink != null)
                ProxyUtility.setObject(pLink, pObject != null ? ReferenceableClass.AsAcDb((ReferenceableClass*)pObject) : null);
            linked = true;
        }
        finally
        {
            if (!linked)
                delete(pLink, 8);
        }
        return pLink;
    }

    /// <summary>
    /// The weak references' getValidPtr: the link must exist and its target must still live.
    /// </summary>
    internal static unsafe void* followWeakLink(void* pLink)
    {
        validateManagedInstance(pLink);
        void* pObject = ProxyUtility.getObject((ProxyLink*)pLink);
        validateNativeInstance(pObject);
        return pObject;
    }

    internal static unsafe void WrapFabricationPartSizeMapProxy(FabricationPartSizeMap* nativeObj, ref Autodesk.Revit.Proxy.DB.Fabrication.FabricationPartSizeMapProxy managedObj)
    {
        FabricationPartSizeMap* p = nativeObj;
        if (p == null)
            managedObj = null;
        else
        {
            // Like the other Wrap routines, the proxy only borrows the size map.
            managedObj = new global::Autodesk.Revit.Proxy.DB.Fabrication.FabricationPartSizeMapProxy(p, false);
        }
    }
}
