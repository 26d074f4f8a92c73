using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Constructor and release of FabricationServiceButtonProxy. No teardown or free native is named for
	/// FabricationServiceButton, so release uses the host's calls that take any type: the sized
	/// delete, and AddDiscardedObject on the finalizer path.
	/// </summary>
	internal partial class FabricationServiceButtonProxy
	{
		/// <summary>
		/// Owns the object when owned is true; otherwise reaches it through the weak reference.
		/// </summary>
		unsafe internal FabricationServiceButtonProxy(global::FabricationServiceButton * @object, [MarshalAs(UnmanagedType.U1)] bool owned)
		{
			if (@object == null)
			{
				throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIFabricationServiceButtonProxy.cpp", 465, "Autodesk::Revit::Proxy::DB::FabricationServiceButtonProxy::FabricationServiceButtonProxy"), "object");
			}
			m_wpRefObject = new Autodesk.Revit.FabricationServiceButtonWeakRef();
			if (owned)
			{
				m_pOwnedObject = @object;
			}
			else
			{
				m_wpRefObject.assign(@object);
			}
		}
		~FabricationServiceButtonProxy()
		{
			Dispose(false);
		}
		/// <summary>
		/// Releases the owned object at most once; the field is cleared afterwards, so repeated
		/// calls do nothing.
		/// </summary>
		unsafe internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			global::FabricationServiceButton * pOwnedObject = m_pOwnedObject;
			if (pOwnedObject != null)
			{
				if (disposing)
				{
					Module1.delete(pOwnedObject, (ulong)sizeof(global::FabricationServiceButton));
				} else if (ApiUtil.GetApiService() != null) {
					ApiUtil.GetDiscardedObjectsHospice(ApiUtil.GetApiService())->AddDiscardedObject(m_pOwnedObject);
				} else if (ApiUtil.IsInDestructionMode()) {
					Module1.delete(m_pOwnedObject, (ulong)sizeof(global::FabricationServiceButton));
				}

				m_pOwnedObject = null;
			}
		}
	}
}
