/*
 * Holds a weak, non-owning link to a native FabricationHostedInfo so that a proxy can reach an
 * object it does not own. assign creates the link through Module1.newWeakLink, getValidPtr follows
 * it through Module1.followWeakLink, and isValid tests it without following. m_weakPtr is the only
 * shared state, and it returns to null whenever deleteWeakPointer runs.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit;
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy.Internals;
using Autodesk.Revit.Proxy.DB;

namespace Autodesk.Revit
{
#pragma warning disable 1591
	internal class FabricationHostedInfoWeakRef : IDisposable
	{
		#region Class Members
        unsafe private HostedInfoWeakPointer * m_weakPtr;
		internal unsafe FabricationHostedInfoWeakRef()
		{
			m_weakPtr = null;
		}

		~FabricationHostedInfoWeakRef()
		{
			Dispose(false);
		}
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

		internal unsafe void assign(FabricationHostedInfo * pObject)
		{
			// Releasing first keeps at most one native link per wrapper, whatever the number of
			// assign calls.
			deleteWeakPointer();
			m_weakPtr = (HostedInfoWeakPointer*)Module1.newWeakLink(pObject);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Returns the linked object; throws when no link is held or the target is gone.
		/// </summary>
		internal unsafe FabricationHostedInfo * getValidPtr()
		{
			FabricationHostedInfo* pRetVal = (FabricationHostedInfo*)Module1.followWeakLink(m_weakPtr);
			// The GC.KeepAlive stops the finalizer from deleting m_weakPtr while the native lookup
			// still uses it.
			GC.KeepAlive(this);
			return pRetVal;
		}

		/// <summary>
		/// True while a link exists and its target lives; a torn-down target reads null, so this
		/// never throws.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe bool isValid()
		{
			// When no link is held, the && short-circuits, so ProxyUtility.getObject is only ever
			// given a non-null link.
			bool retVal = m_weakPtr != null && ProxyUtility.getObject(((ProxyLink *)(m_weakPtr))) != null;
			GC.KeepAlive(this);
			return retVal;
		}

        
		private unsafe void deleteWeakPointer()
		{
			try
			{
				HostedInfoWeakPointer * pWeakPtr = m_weakPtr;
				if (pWeakPtr != null)
				{
					Module1.DeleteHostedInfoWeakPointer(pWeakPtr, 1);
				}
			}
			finally
			{
				// Cleared in finally so that a failed native delete still leaves the wrapper empty
				// rather than pointing at a half-freed block.
				m_weakPtr = null;
			}
		}
		#endregion

		#region IDisposable Members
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
			// By now the link is already null, so suppressing finalization only skips a pass that
			// would find nothing to free.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
        }
        #endregion IDisposable Members
    }
#pragma warning restore 1591
}
