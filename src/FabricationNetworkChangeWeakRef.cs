/*
 * Keeps a non-owning link to a native FabricationNetworkChangeService. Unlike the other
 * weak-reference wrappers here, assign builds the link block itself: it allocates the block,
 * stores the target in it through ProxyUtility.setObject and only then publishes it in m_weakPtr.
 * getValidPtr runs Module1 validation on the stored link before the lookup and on the resolved
 * object after it, while isValid answers without those checks. Every release goes through
 * deleteWeakPointer.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit;
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy.Internals;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Fabrication;

namespace Autodesk.Revit
{
#pragma warning disable 1591
	internal class FabricationNetworkChangeWeakRef : IDisposable
	{
		#region Class Members
        unsafe private NetworkChangeWeakPointer * m_weakPtr;
		internal unsafe FabricationNetworkChangeWeakRef()
		{
			m_weakPtr = null;
		}

		~FabricationNetworkChangeWeakRef()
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

		internal unsafe void assign(FabricationNetworkChangeService * pObject)
		{
			// The previous link is deleted before a new block is allocated, so one wrapper never
			// holds two.
			deleteWeakPointer();

			// If the allocation yields null, the wrapper ends up holding no link, and isValid then
			// reports false.
			NetworkChangeWeakPointer * pNewWP = ((NetworkChangeWeakPointer *)(Module1.@new(8)));
			bool returnedNormally = false;
			try
			{
				if (pNewWP != null) {
					ReferenceableClass * referenceable;
					if (pObject != null) {
						// A null target is passed on as a null referenceable rather than rejected.
						referenceable = ReferenceableClass.AsAcDb(((ReferenceableClass *)(pObject)));
					} else {
						referenceable = null;
					}
					ProxyUtility.setObject(((ProxyLink *)(pNewWP)), referenceable);
					m_weakPtr = pNewWP;
				} else {
					m_weakPtr = null;
				}
				// This flag is set only after the block is published. If AsAcDb or setObject
				// throws, the finally deletes the fresh block so it does not outlive the failed
				// call.
				returnedNormally = true;
			}
			finally
			{
				if (! returnedNormally) {
					Module1.delete(pNewWP, 8);
				} 
			} 

			GC.KeepAlive(this);
		}

		internal unsafe FabricationNetworkChangeService * getValidPtr()
		{
			// Validation surrounds the lookup: first the stored link is checked, then the object
			// it resolves to.
			Module1.validateManagedInstance(m_weakPtr);
			FabricationNetworkChangeService * pRetVal = ((FabricationNetworkChangeService *)(ProxyUtility.getObject(((ProxyLink *)(m_weakPtr)))));
			Module1.validateNativeInstance(pRetVal);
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
			bool retVal = m_weakPtr != null && ProxyUtility.getObject(((ProxyLink *)(m_weakPtr))) != null;
			GC.KeepAlive(this);
			return retVal;
		}
        
		private unsafe void deleteWeakPointer()
		{
			try
			{
				NetworkChangeWeakPointer * pWeakPtr = m_weakPtr;
				if (pWeakPtr != null)
				{
					Module1.DeleteNetworkChangeWeakPointer(pWeakPtr, 1);
				}
			}
			finally
			{
				// The finally guarantees the field is null afterwards, even if the native delete
				// throws, which prevents a double delete on a later Dispose.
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
