using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Base of the API object proxies that are not elements. It keeps the native pointer as a
	/// long with the owned flag; a subclass that owns its object releases it in its own
	/// ReleaseUnmanagedResources before this level forgets the pointer.
	/// </summary>
	internal class APIObjectProxy : IDisposable
	{
		protected long m_pObject;
		protected bool m_owned;

		internal APIObjectProxy()
		{
		}

		internal APIObjectProxy(long @object, [MarshalAs(UnmanagedType.U1)] bool owned)
		{
			m_pObject = @object;
			m_owned = owned;
		}

		internal APIObjectProxy(long @object)
			: this(@object, true)
		{
		}

		/// <summary>
		/// Throws instead of returning null, so callers get a usable pointer or an exception.
		/// </summary>
		protected unsafe void* getValidObject()
		{
			if (m_pObject == 0)
			{
				throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\Foundation\\UtilityAPI\\gensrc\\APIObjectProxy.cpp", 96, "Autodesk::Revit::Proxy::DB::APIObjectProxy::getValidObject"), "Cannot access disposed object.");
			}
			GC.KeepAlive(this);
			return (void*)m_pObject;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			m_pObject = 0;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
