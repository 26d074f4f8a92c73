using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace Autodesk.Revit.Proxy.DB.Plumbing {
/// <summary>
/// A wrapper that either owns the native item (m_pOwnedObject) or only refers to it weakly through
/// m_wpRefObject. The owned pointer takes precedence when both are set.
/// </summary>
internal unsafe class PipeFittingAndAccessoryPressureDropItemProxy : IDisposable
{
	/// <summary>
	/// The weak handle is used only when no owned pointer is set. It is disposed with the wrapper,
	/// but it never frees the item.
	/// </summary>
	protected readonly Autodesk.Revit.PipeFittingItemHandle m_wpRefObject;

	/// <summary>
	/// Non-null only when this wrapper owns the item. It is cleared after release.
	/// </summary>
	protected global::PipeFittingAndAccessoryPressureDropItem* m_pOwnedObject;

	/// <summary>
	/// Owns the native object when owned is true; otherwise refers to it through the weak handle.
	/// </summary>
	internal PipeFittingAndAccessoryPressureDropItemProxy(global::PipeFittingAndAccessoryPressureDropItem* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		if (@object == null)
		{
			throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(
			    new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIPipeFittingAndAccessoryPressureDropDataProxy.cpp", 111, "Autodesk::Revit::Proxy::DB::Plumbing::PipeFittingAndAccessoryPressureDropItemProxy::PipeFittingAndAccessoryPressureDropItemProxy"),
			    "object");
		}
		m_wpRefObject = new Autodesk.Revit.PipeFittingItemHandle();
		if (owned)
		{
			m_pOwnedObject = @object;
		}
		else
		{
			m_wpRefObject.assign(@object);
		}
	}

	~PipeFittingAndAccessoryPressureDropItemProxy()
	{
		Dispose(false);
	}

	/// <summary>
	/// Releases all resources owned by this object. 
	/// This method is called by Dispose to destroy the object.
	/// </summary>
	/// <param name="disposing">
	/// If true the method was called by Dispose(bool) explicitly by a client of this object.
	/// If false the method was called by the finalizer.
	/// In this latter case it is not safe to access any objects owned by this object through public pointers.
	/// </param>
	/// <remarks>
	/// When disposing is true, the owned native object is destroyed immediately.
	/// When disposing is false, the owned native object is handed to the discarded objects hospice
	/// for later deletion, or destroyed directly if the hospice is unavailable.
	/// All methods of this object should refuse to run 
	/// after the pointer to the unmanaged object becomes null.
	/// </remarks>
	internal virtual void ReleaseUnmanagedResources(
		[MarshalAs(UnmanagedType.U1)] bool disposing
	)
	{
		// Local copy of the field. If the field is null (released, or only weakly referenced),
		// nothing is freed.
		global::PipeFittingAndAccessoryPressureDropItem* pOwnedObject = this.m_pOwnedObject;
		if ( pOwnedObject != null )
		{
			if ( disposing )
			{ 
				// The call on the object comes first, then the sized delete of 40 bytes.
				Module1.DestructPipeFittingAndAccessoryPressureDropItem(pOwnedObject);
				Module1.delete(pOwnedObject, 40U);
			}
			else
			{
				// Finalizer thread: the item is handed over for deferred deletion.
				global::HospiceAutomaton* hospiceAutomaton = ApiUtil.GetApiService();
				// Hospice automaton is checked for null in order:
				// - to reduce the probability of a crash in case two finalizers
				//   of wrapper objects of the same resource try to finalize at the same time
				//   on two different threads while the automaton object deletion (which happens
				//   at the end of the process) is in progress.
				//
				// Check for non-null isn't thread-safe here 
				// but guarantees no crash happens in this module
				// in case the automaton object gets deleted
				// at the end of the process on another thread while this module is being finalized. 
				// Finalizing is such a rare event that the leak caused by this race condition
				// will be almost undetectable.
				if ( hospiceAutomaton != null )
				{
					global::DiscardedObjectsHospice* discardedObjectsHospice = ApiUtil.GetDiscardedObjectsHospice(hospiceAutomaton);
					// The field is read again before the handover.
					pOwnedObject = this.m_pOwnedObject;
					
					// Add the resource to the discarded objects hospice for deletion later.
					DiscardedObjectsHospice.DiscardPipeFittingAndAccessoryPressureDropItem(discardedObjectsHospice, pOwnedObject);
				}
				else
				{						
				    // With no automaton, the item is freed directly only when this check passes.
				    if ( ApiUtil.IsInDestructionMode() )
				    {
						pOwnedObject = this.m_pOwnedObject;
						if ( pOwnedObject != null )
						{
							global::Module1.DestructPipeFittingAndAccessoryPressureDropItem(pOwnedObject);
							global::Module1.delete(pOwnedObject, 40U);
						}
					} 
				}
			}
			
			// Cleared on every branch, so a second release is a no-op.
			this.m_pOwnedObject = null;
		}
	}

	
	/// <summary>
	/// Determines if this object is valid (i.e. not disposed).
	/// </summary>
	public bool IsValidObject
	{
    	[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			bool retVal;
			
			// A wrapper that owns the item is valid as long as it has not been released. Otherwise
			// validity is decided by the weak handle.
			if (m_pOwnedObject != null)
			{
				retVal = true;
			}
			else
			{
				retVal = this.m_wpRefObject.isValid();
			}
			
			// Keeps the wrapper, and so its handle, alive until the answer has been computed.
			GC.KeepAlive(this);
			return retVal;
		}
	}

	#region Object wrapping helper Methods
		
	/// <summary>
	/// Represents the value of the internal pointer to the unmanaged object as a valid pointer
	/// (i.e. the pointer is non-null and the referenced object is valid and available for use).
	/// </summary>
	protected global::PipeFittingAndAccessoryPressureDropItem* getValidObject()
	{
		// This method is optimized for the case when the object is owned directly 
		
		global::PipeFittingAndAccessoryPressureDropItem* retVal;
		
		// Checks the owned pointer first. The weak lookup only runs when this wrapper does not own
		// the item.
		global::PipeFittingAndAccessoryPressureDropItem* pOwnedObject = this.m_pOwnedObject;
		if (pOwnedObject != null)
		{
			retVal = pOwnedObject;
		}
		else
		{
			// if this object is not owned directly the pointer is obtained through the weak reference.
			retVal = this.m_wpRefObject.getValidPtr();
		}
		
		// Null means either this wrapper was released or the weakly referenced item no longer
		// exists.
		if (retVal == null)
		{
			throw new Autodesk.Revit.Proxy.Exceptions.InvalidObjectExceptionProxy(
			    new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIPipeFittingAndAccessoryPressureDropDataProxy.cpp", 167, "Autodesk::Revit::Proxy::DB::Plumbing::PipeFittingAndAccessoryPressureDropItemProxy::getValidObject"), 
			    "Cannot access disposed object of type PipeFittingAndAccessoryPressureDropItem.");
		}
		
		// Keeps this wrapper, and the handle it holds, reachable until the pointer has been
		// obtained.
		GC.KeepAlive(this);
		return retVal;
	}

    /// <summary>
    /// Returns the internal PipeFittingAndAccessoryPressureDropItem pointer of the current object.
    /// </summary>
    internal global::PipeFittingAndAccessoryPressureDropItem* getNativeObjectAsPipeFittingAndAccessoryPressureDropItem()
    {
    	// Throws instead of returning a null pointer.
    	return getValidObject();
    }

	#endregion

	/// <summary>
	/// Releases all the resources owned by this module.
	/// </summary>
	/// <remarks>
	/// See code example of Dispose pattern here:
	/// https://msdn.microsoft.com/en-us/library/b1yfkh5e(v=vs.90).aspx
	/// This method is called by public Dispose methods and 
	/// the Finalize method of derived classes. 
	/// Derived classes may override this method to release unmanaged resources owned by them.
	/// Do not reference fields or properties of objects referenced by this object, 
	/// as they may have been destroyed already.
	/// </remarks>
	protected virtual void Dispose(
		[MarshalAs(UnmanagedType.U1)] bool disposing
	)
	{
		// After the owned item is released, the weak handle is always disposed in the finally
		// block, even if the release throws.
		if ( disposing )
		{
			try
			{
				ReleaseUnmanagedResources(true);
			}
			finally
			{
				m_wpRefObject.Dispose();
			}
		}
		else
		{
			// The finalizer releases only the owned item. It does not touch the handle, which may
			// already have been finalized.
			ReleaseUnmanagedResources(false);
		}
	}

	/// <summary>
	/// Implements the Dispose method of IDisposable. 
	/// Releases all resources of this object and of other objects owned by this one.
	/// </summary>
	/// <remarks>
	/// This method is the only way to release all resources of this object.
	/// Dispose should be called by the client when it is finished using this object.
	/// </remarks>
	public void Dispose()
	{
		// Frees the owned item and the weak handle now, and stops the finalizer from doing it
		// again.
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

}
}
