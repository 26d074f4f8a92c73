using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace Autodesk.Revit.Proxy.DB.Plumbing {
/// <summary>
/// Wrapper that owns one native FluidTemperatureSetIterator. The pointer is non-null from
/// construction until the first release, and is null ever after.
/// </summary>
internal unsafe class FluidTemperatureSetIteratorProxy : IDisposable
{
	/// <summary>
	/// The only owner of the native object. ReleaseUnmanagedResources sets it to null, and
	/// getValidObject treats null as "disposed".
	/// </summary>
	protected global::FluidTemperatureSetIterator* m_pOwnedObject;

	#region Constructors & Destructors

		// ===========================================================================

        #region Constructors

        /// <summary>
        /// This constructor is used internally to create a new wrapper object that owns the unmanaged object.
        /// </summary>
        /// <param name="object">
        /// The pointer to the unmanaged object that will be owned by this wrapper object.
        /// </param>
        internal FluidTemperatureSetIteratorProxy(
            global::FluidTemperatureSetIterator* @object
        )
        {
        	// The field is stored before the null check, so a wrapper built from null keeps a null
        	// pointer. Its later release then does nothing, because release skips a null pointer.
        	m_pOwnedObject = @object;
            if (@object == null)
            {
                throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(
                    new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIRbsFluidTypeProxy.cpp", 30, "Autodesk::Revit::Proxy::DB::Plumbing::FluidTemperatureSetIteratorProxy::FluidTemperatureSetIteratorProxy")
                    , 
                    "object");
            }
        }
        
        #endregion

        ~FluidTemperatureSetIteratorProxy()
        {
            Dispose(false);
        }

	#endregion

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
		// Explicit disposal destroys the native object at once, on the caller's thread.
		Dispose(true);
		// The native object has already been released, so the finalizer must not run and release
		// it a second time.
		GC.SuppressFinalize(this);
		// Keeps this wrapper reachable until disposal has finished, so the GC cannot finalize it
		// while Dispose(true) is still running.
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Implements a IDisposable.Dispose(Boolean) method 
	/// which releases all the resources owned by this module.
	/// </summary>
	/// <parameter name="disposing">
	/// true to release both managed and unmanaged resources; false to release only unmanaged resources.
	/// </parameter>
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
		// Only the explicit path destroys at once. The finalizer path goes through the hospice
		// branch in ReleaseUnmanagedResources.
		if ( disposing )
			ReleaseUnmanagedResources(true);
		else
		{
			ReleaseUnmanagedResources(false);
		}
	}

	#region Methods

        #region ReleaseUnmanagedResources Methods
                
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
        	// Local copy of the field. A second call after the field is nulled finds null and
        	// returns, so releasing twice is harmless.
        	global::FluidTemperatureSetIterator* pOwnedObject = this.m_pOwnedObject;
            if ( pOwnedObject != null )
            {
                if ( disposing )
                {
					// The call on the object comes before the sized delete of 32 bytes. Keep this
					// order when changing the native type.
					Module1.DestructFluidTemperatureSetIterator(pOwnedObject);
					Module1.delete(pOwnedObject, 32U);
                }
                else
                {
                	// Finalizer thread: the native object is not destroyed here. It is handed over
                	// for later deletion when the automaton exists.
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
						// The field is read again instead of reusing the local copy.
						pOwnedObject = this.m_pOwnedObject;
						
						// Add the resource to the discarded objects hospice for deletion later.
						DiscardedObjectsHospice.DiscardFluidTemperatureSetIterator(discardedObjectsHospice, pOwnedObject);
                    }
                    else
                    {						
                		// With no automaton, the object is deleted here only when this check
                		// passes. Otherwise it is left undeleted, and the field is still cleared
                		// below.
                		if ( ApiUtil.IsInDestructionMode() )
                		{
							pOwnedObject = this.m_pOwnedObject;
							if ( pOwnedObject != null )
							{
								global::Module1.DestructFluidTemperatureSetIterator(pOwnedObject);
								global::Module1.delete(pOwnedObject, 32U);
							}
						} 
                    }
                }
                
                // Reached on every branch, so getValidObject throws after any release, whether the
                // object was deleted, handed over or skipped.
                this.m_pOwnedObject = null;
            }
        }
		
        #endregion

        #region Object wrapping helper Methods

        /// <summary>
        /// Represents the value of the internal pointer to the unmanaged object as a valid pointer
        /// (i.e. the pointer is non-null and the referenced object is valid and available for use).
        /// </summary>
        protected global::FluidTemperatureSetIterator* getValidObject()
        {
        	// Gives one null check for every native call. A caller gets an exception instead of a
        	// dangling pointer.
        	global::FluidTemperatureSetIterator* pOwnedObject = m_pOwnedObject;
    		if (pOwnedObject == null)
			{
				throw new Autodesk.Revit.Proxy.Exceptions.InvalidObjectExceptionProxy(
				    new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIRbsFluidTypeProxy.cpp", 138, "Autodesk::Revit::Proxy::DB::Plumbing::FluidTemperatureSetIteratorProxy::getValidObject"), 
				    "Cannot access disposed object of type FluidTemperatureSetIterator.");
			}

            return pOwnedObject;
        }

        /// <summary>
        /// Returns the internal FluidTemperatureSetIterator pointer of the current object.
        /// </summary>
        internal global::FluidTemperatureSetIterator* getNativeObjectAsFluidTemperatureSetIterator()
        {
        	// Typed accessor for other wrappers. It throws once this wrapper is disposed.
        	return getValidObject();
        }
        
        #endregion

	#endregion

}
}
