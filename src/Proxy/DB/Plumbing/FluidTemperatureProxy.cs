using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace Autodesk.Revit.Proxy.DB.Plumbing {
/// <summary>
/// Wrapper that owns one native RbsFluidTemperature. It can adopt an existing pointer or create a
/// new object from property values.
/// </summary>
internal unsafe class FluidTemperatureProxy : IDisposable
{
	/// <summary>
	/// The only owner of the native object. It becomes null after release, and every access goes
	/// through getValidObject.
	/// </summary>
	protected global::RbsFluidTemperature* m_pOwnedObject;

	#region Constructors & Destructors

		// ===========================================================================

        #region Constructors

        /// <summary>
        /// This constructor is used internally to create a new wrapper object that owns the unmanaged object.
        /// </summary>
        /// <param name="object">
        /// The pointer to the unmanaged object that will be owned by this wrapper object.
        /// </param>
        internal FluidTemperatureProxy(
            global::RbsFluidTemperature* @object
        )
        {
        	// Stored before the check, so a wrapper built from null stays inert and its release is
        	// a no-op.
        	m_pOwnedObject = @object;
            if (@object == null)
            {
                throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(
                    new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIRbsFluidTypeProxy.cpp", 154, "Autodesk::Revit::Proxy::DB::Plumbing::FluidTemperatureProxy::FluidTemperatureProxy")
                    , 
                    "object");
            }
        }
        
        
        /// <summary>
        /// Creates and owns a new native temperature record from the three values. No range check
        /// is done in this code.
        /// </summary>
        internal FluidTemperatureProxy(
            double temperature,
            double viscosity,
            double density
        )
        {
			// A null result is not checked here. It would leave a wrapper that throws on first
			// use.
			m_pOwnedObject = Module1.NewRbsFluidTemperature(temperature, viscosity, density);

            // Keeps the wrapper alive until the native pointer has been stored in the field.
            GC.KeepAlive(this);
        }
         
        #endregion

        ~FluidTemperatureProxy()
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
		// Destroys the native object now, instead of leaving it to the finalizer.
		Dispose(true);
		// Stops the finalizer from releasing the same pointer a second time.
		GC.SuppressFinalize(this);
		// Keeps the wrapper rooted until disposal is complete.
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
		// The explicit path deletes at once. The finalizer path defers deletion to the hospice.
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
        	// Works on a local copy. A null field means the object was already released, and the
        	// call does nothing.
        	global::RbsFluidTemperature* pOwnedObject = this.m_pOwnedObject;
            if ( pOwnedObject != null )
            {
                if ( disposing )
                {
					// This type is freed through a different pair of calls from the iterator: the
					// call on the object first, then the free through the void pointer.
					Module1.DestructRbsFluidTemperature(pOwnedObject);
					Module1.FreeRbsFluidTemperature(pOwnedObject);
                }
                else
                {
                	// Finalizer thread: the object is handed over for deferred deletion instead of
                	// being destroyed in place.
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
						// The field is read again just before the handover.
						pOwnedObject = this.m_pOwnedObject;
						
						// Add the resource to the discarded objects hospice for deletion later.
						DiscardedObjectsHospice.DiscardRbsFluidTemperature(discardedObjectsHospice, pOwnedObject);
                    }
                    else
                    {						
                		// With no automaton, the object is freed directly only when this check
                		// passes. Otherwise it is left alone.
                		if ( ApiUtil.IsInDestructionMode() )
                		{
							pOwnedObject = this.m_pOwnedObject;
							if ( pOwnedObject != null )
							{
								global::Module1.DestructRbsFluidTemperature(pOwnedObject);
								global::Module1.FreeRbsFluidTemperature(pOwnedObject);
							}
						} 
                    }
                }
                
                // The field is cleared on every branch, so the object can never be freed twice and
                // later access throws.
                this.m_pOwnedObject = null;
            }
        }
		
        #endregion

        #region Object wrapping helper Methods

        /// <summary>
        /// Represents the value of the internal pointer to the unmanaged object as a valid pointer
        /// (i.e. the pointer is non-null and the referenced object is valid and available for use).
        /// </summary>
        protected global::RbsFluidTemperature* getValidObject()
        {
        	// Any access after disposal throws InvalidObjectExceptionProxy instead of touching
        	// freed memory.
        	global::RbsFluidTemperature* pOwnedObject = m_pOwnedObject;
    		if (pOwnedObject == null)
			{
				throw new Autodesk.Revit.Proxy.Exceptions.InvalidObjectExceptionProxy(
				    new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship\\2025_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\gensrc\\APIRbsFluidTypeProxy.cpp", 320, "Autodesk::Revit::Proxy::DB::Plumbing::FluidTemperatureProxy::getValidObject"), 
				    "Cannot access disposed object of type RbsFluidTemperature.");
			}

            return pOwnedObject;
        }

        /// <summary>
        /// Returns the internal RbsFluidTemperature pointer of the current object.
        /// </summary>
        internal global::RbsFluidTemperature* getNativeObjectAsRbsFluidTemperature()
        {
        	// Typed accessor. It throws when the wrapper is disposed.
        	return getValidObject();
        }
        
        #endregion

	#endregion

}
}
