using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace Autodesk.Revit.Proxy.DB.Plumbing {
/// <summary>
/// A wrapper that either owns the native fixture flow data or refers to it weakly through the
/// handle. The owned pointer takes precedence.
/// </summary>
internal unsafe class PipePlumbingFixtureFlowDataProxy : IDisposable
{
	/// <summary>
	/// Used only when the wrapper does not own the data. It is disposed with the wrapper.
	/// </summary>
	protected readonly Autodesk.Revit.PipePlumbingFlowHandle m_wpRefObject;

	/// <summary>
	/// Non-null only while the data is owned. It is cleared after release.
	/// </summary>
	protected global::PipePlumbingFixtureFlowData* m_pOwnedObject;

	/// <summary>
	/// Owns the native object when owned is true; otherwise refers to it through the weak handle.
	/// </summary>
	internal PipePlumbingFixtureFlowDataProxy(global::PipePlumbingFixtureFlowData* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		if (@object == null)
		{
			throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(
			    new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIPipePlumbingFixtureFlowDataProxy.cpp", 127, "Autodesk::Revit::Proxy::DB::Plumbing::PipePlumbingFixtureFlowDataProxy::PipePlumbingFixtureFlowDataProxy"),
			    "object");
		}
		m_wpRefObject = new Autodesk.Revit.PipePlumbingFlowHandle();
		if (owned)
		{
			m_pOwnedObject = @object;
		}
		else
		{
			m_wpRefObject.assign(@object);
		}
	}

	~PipePlumbingFixtureFlowDataProxy()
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
		// Local copy. A null field means nothing is owned, so nothing is freed.
		global::PipePlumbingFixtureFlowData* pOwnedObject = this.m_pOwnedObject;
		if ( pOwnedObject != null )
		{
			if ( disposing )
			{ 
				// The call on the object comes first, then the sized delete of 64 bytes.
				Module1.DestructPipePlumbingFixtureFlowData(pOwnedObject);
				Module1.delete(pOwnedObject, 64U);
			}
			else
			{
				// Finalizer thread: the data is handed over for deferred deletion.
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
					DiscardedObjectsHospice.DiscardPipePlumbingFixtureFlowData(discardedObjectsHospice, pOwnedObject);
				}
				else
				{						
				    // With no automaton, the data is freed directly only when this check passes.
				    if ( ApiUtil.IsInDestructionMode() )
				    {
						pOwnedObject = this.m_pOwnedObject;
						if ( pOwnedObject != null )
						{
							global::Module1.DestructPipePlumbingFixtureFlowData(pOwnedObject);
							global::Module1.delete(pOwnedObject, 64U);
						}
					} 
				}
			}
			
			// Cleared on every branch, so release never repeats.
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
			
			// Owned data counts as valid. Otherwise the weak handle decides.
			if (m_pOwnedObject != null)
			{
				retVal = true;
			}
			else
			{
				retVal = this.m_wpRefObject.isValid();
			}
			
			// Keeps the wrapper alive through the check.
			GC.KeepAlive(this);
			return retVal;
		}
	}

	#region Object wrapping helper Methods
		
	/// <summary>
	/// Represents the value of the internal pointer to the unmanaged object as a valid pointer
	/// (i.e. the pointer is non-null and the referenced object is valid and available for use).
	/// </summary>
	protected global::PipePlumbingFixtureFlowData* getValidObject()
	{
		// This method is optimized for the case when the object is owned directly 
		
		global::PipePlumbingFixtureFlowData* retVal;
		
		// The owned pointer is used first, with the weak lookup as the fallback.
		global::PipePlumbingFixtureFlowData* pOwnedObject = this.m_pOwnedObject;
		if (pOwnedObject != null)
		{
			retVal = pOwnedObject;
		}
		else
		{
			// if this object is not owned directly the pointer is obtained through the weak reference.
			retVal = this.m_wpRefObject.getValidPtr();
		}
		
		// Null means the wrapper was released or the referenced data is gone.
		if (retVal == null)
		{
			throw new Autodesk.Revit.Proxy.Exceptions.InvalidObjectExceptionProxy(
			    new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIPipePlumbingFixtureFlowDataProxy.cpp", 183, "Autodesk::Revit::Proxy::DB::Plumbing::PipePlumbingFixtureFlowDataProxy::getValidObject"), 
			    "Cannot access disposed object of type PipePlumbingFixtureFlowData.");
		}
		
		// Keeps the wrapper rooted until the pointer is returned.
		GC.KeepAlive(this);
		return retVal;
	}

    /// <summary>
    /// Returns the internal PipePlumbingFixtureFlowData pointer of the current object.
    /// </summary>
    internal global::PipePlumbingFixtureFlowData* getNativeObjectAsPipePlumbingFixtureFlowData()
    {
    	// Throws instead of returning null.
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
		// The handle is disposed in the finally block, even if releasing the owned data throws.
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
			// The finalizer leaves the handle alone, because it may already have been finalized.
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
		// Frees the owned data and the handle now, and stops the finalizer from doing it again.
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

}
}
