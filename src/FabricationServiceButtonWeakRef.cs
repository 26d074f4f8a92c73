/*
 * Holds a non-owning link to a native FabricationServiceButton. assign makes the link with
 * Module1.newWeakLink, as the dimension and rod wrappers do, but getValidPtr resolves it the way
 * the network-change wrapper does: Module1 validation runs on the link, ProxyUtility.getObject
 * reads the target, and validation runs again on the result. isValid gives a check that needs no
 * validation, and deleteWeakPointer is the single place the link is freed.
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
	internal class FabricationServiceButtonWeakRef : IDisposable
	{
		#region Class Members
        unsafe private ServiceButtonWeakPointer * m_weakPtr;
		internal unsafe FabricationServiceButtonWeakRef()
		{
			m_weakPtr = null;
		}

		~FabricationServiceButtonWeakRef()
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

		internal unsafe void assign(FabricationServiceButton * pObject)
		{
			// Any earlier link is freed first, so reassigning does not accumulate native link
			// blocks.
			deleteWeakPointer();
			m_weakPtr = (ServiceButtonWeakPointer*)Module1.newWeakLink(pObject);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// True while a link exists and its target lives; a torn-down target reads null, so this
		/// never throws.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe bool isValid()
		{
			// The && keeps ProxyUtility.getObject from being called on a null link.
			bool retVal = m_weakPtr != null && ProxyUtility.getObject(((ProxyLink *)(m_weakPtr))) != null;
			GC.KeepAlive(this);
			return retVal;
		}

		internal unsafe FabricationServiceButton * getValidPtr()
		{
			// The link is checked before it is dereferenced; the resolved object is checked after
			// the lookup.
			Module1.validateManagedInstance(m_weakPtr);
			FabricationServiceButton * pRetVal = ((FabricationServiceButton *)(ProxyUtility.getObject(((ProxyLink *)(m_weakPtr)))));
			Module1.validateNativeInstance(pRetVal);
			GC.KeepAlive(this);
			return pRetVal;
		}
        
		private unsafe void deleteWeakPointer()
		{
			try
			{
				ServiceButtonWeakPointer * pWeakPtr = m_weakPtr;
				if (pWeakPtr != null)
				{
					Module1.DeleteServiceButtonWeakPointer(pWeakPtr, 1);
				}
			}
			finally
			{
				// Cleared in finally so the wrapper reads as empty even if the native delete
				// fails, which rules out a second delete of the same block.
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
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
        }
        #endregion IDisposable Members
    }
#pragma warning restore 1591
}
