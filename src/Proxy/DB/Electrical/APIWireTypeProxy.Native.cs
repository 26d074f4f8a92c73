/*
 * Wraps three native wire types as element proxies: each constructor passes its pointer, cast to
 * Element, and the owned flag to the base, and each getter casts the base's Element pointer back
 * to its own type, so that cast holds only for the type the proxy was built from.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Electrical
{
    // The other halves of the partial wire type classes in APIWireTypeProxy.cs: the constructor
    // and the native getter each level reads through ElementProxy.
    internal partial class InsulationTypeProxy
    {
        internal unsafe InsulationTypeProxy(RbsWireInsulationType* @object, [MarshalAs(UnmanagedType.U1)] bool owned) :
            base((Element*)@object, owned)
        {
        }
        /// <summary>
        /// The pointer comes from getNativeObjectAsElement, so a disposed proxy fails there before
        /// the cast.
        /// </summary>
        internal unsafe RbsWireInsulationType* getWireInsulationType() => (RbsWireInsulationType*)getNativeObjectAsElement();
    }
    internal partial class WireMaterialTypeProxy
    {
        internal unsafe WireMaterialTypeProxy(RbsWireMaterialType* @object, [MarshalAs(UnmanagedType.U1)] bool owned) :
            base((Element*)@object, owned)
        {
        }
        internal unsafe RbsWireMaterialType* getWireMaterialType() => (RbsWireMaterialType*)getNativeObjectAsElement();
    }
    internal partial class WireTypeProxy
    {
        internal unsafe WireTypeProxy(RbsWireType* @object, [MarshalAs(UnmanagedType.U1)] bool owned) :
            base((Element*)@object, owned)
        {
        }
        internal unsafe RbsWireType* getWireType() => (RbsWireType*)getNativeObjectAsElement();
    }
}
