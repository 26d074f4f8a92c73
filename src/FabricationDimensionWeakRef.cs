using System;
using System.Runtime.InteropServices;
using Autodesk.Revit;
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy.Internals;
using Autodesk.Revit.Proxy.DB;

namespace Autodesk.Revit
{
#pragma warning disable 1591
	/// <summary>
	/// Holds a native weak pointer to a FabricationDim; deleting it never deletes the target
	/// object.
	/// </summary>
	internal class FabricationDimensionWeakRef : IDisposable
	{
		#region Class Members
        unsafe private DimensionWeakPointer * m_weakPtr;
		#endregion

		#region Member Functions
		private void DestroyInstance()
		{
			// Destructor
			deleteWeakPointer();
		}
		
		private void FinalizeInstance()
		{
			// Finalizer
			deleteWeakPointer();
		}

        
		/// <summary>
		/// The field is cleared in the finally block so a failing delete still leaves no dangling
		/// pointer and a second call is a no-op.
		/// </summary>
		private unsafe void deleteWeakPointer()
		{
			try
			{
				DimensionWeakPointer * pWeakPtr = m_weakPtr;
				if (pWeakPtr != null)
				{
					void* retVal = Module1.oni(pWeakPtr, 1);
				}
			}
			finally
			{
				m_weakPtr = null;
			}
		}
		#endregion

		#region IDisposable Members
		/// <summary>
		/// Both paths do the same thing, since the weak pointer may be freed from the finalizer as
		/// well.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				deleteWeakPointer();
			}
			else
			{
				deleteWeakPointer();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
        }
        #endregion IDisposable Members
    }
#pragma warning restore 1591
}
