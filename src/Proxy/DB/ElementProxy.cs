using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Root of the element proxies: holds the native Element and the owned flag. Each derived
	/// level casts its own native type to its base's, down to Element.
	/// </summary>
	internal class ElementProxy : IDisposable
	{
		protected unsafe Element* m_pElement;
		protected bool m_owned;

		internal ElementProxy()
		{
		}

		internal unsafe ElementProxy(Element* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
		{
			if (@object == null)
			{
				throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\Foundation\\UtilityAPI\\gensrc\\APIElementProxy.cpp", 148, "Autodesk::Revit::Proxy::DB::ElementProxy::ElementProxy"), "object");
			}
			m_pElement = @object;
			m_owned = owned;
		}

		internal unsafe ElementProxy(Element* @object)
			: this(@object, true)
		{
		}

		internal unsafe Element* getNativeObjectAsElement()
		{
			Element* pRetVal = m_pElement;
			if (pRetVal == null)
			{
				throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\Foundation\\UtilityAPI\\gensrc\\APIElementProxy.cpp", 312, "Autodesk::Revit::Proxy::DB::ElementProxy::getValidObject"), "Cannot access disposed object of type Element.");
			}
			GC.KeepAlive(this);
			return pRetVal;
		}

		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			m_pElement = null;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
