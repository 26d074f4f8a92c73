/*
 * Exposes a native FabricationPartType as an element-type proxy. The constructor passes the native
 * pointer and the ownership flag to ElementTypeProxy as an Element pointer, and
 * getNativeObjectAsFabricationPartType casts the base's element pointer back. Disposal runs this
 * class's empty release hook before the base disposal.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit;
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy.Internals;
using Autodesk.Revit.Proxy.DB;

namespace Autodesk.Revit.Proxy.DB
{
	internal class FabricationPartTypeProxy : ElementTypeProxy
	{
		internal unsafe FabricationPartTypeProxy(FabricationPartType* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((Element*)@object, owned)
		{
		}

		/// <summary>
		/// The cast back is sound only because the constructor stored a FabricationPartType in the
		/// base.
		/// </summary>
		internal unsafe FabricationPartType* getNativeObjectAsFabricationPartType() => (FabricationPartType*)getNativeObjectAsElement();

		void DestroyInstance()
		{
			// Destructor
			ReleaseUnmanagedResources(true);
		}
		
		void FinalizeInstance()
		{
			// Finalizer
			ReleaseUnmanagedResources(false);
		}

		/// <summary>
		/// Holds nothing of its own, so there is nothing to free; subclasses may override it.
		/// </summary>
		internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		#region IDisposable Members
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseUnmanagedResources(true);
				}
				finally
				{
					// Runs in a finally so the base proxy still releases its element even if an
					// override of the hook throws.
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					ReleaseUnmanagedResources(false);
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		#endregion IDisposable Members
    }
}
