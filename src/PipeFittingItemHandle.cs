using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace Autodesk.Revit {
/// <summary>
/// Holds one native weak pointer to a PipeFittingAndAccessoryPressureDropItem. Disposing it frees
/// the weak pointer only, never the item.
/// </summary>
internal unsafe class PipeFittingItemHandle : IDisposable
{
	private void deleteWeakPointer()
	{
		try
		{
			// Local copy. A null pointer means there is nothing to free, so a second call is safe.
			PipeFittingItemWeakPointer* thisWeakPtr = m_weakPtr;
		
			if (thisWeakPtr != null)
			{
				Module1.DeletePipeFittingItemWeakPointer(thisWeakPtr, 1U);
			}
		}
		finally
		{
			// The field is cleared in the finally block, so it is null even if freeing the weak
			// pointer throws.
			m_weakPtr = null;
		}
	}


	private unsafe PipeFittingItemWeakPointer* m_weakPtr;

	internal PipeFittingItemHandle()
	{
		// Starts unassigned until assign is called.
		m_weakPtr = null;
	}

	~PipeFittingItemHandle()
	{
		Dispose(false);
	}

	/// <summary>
	/// Makes this handle weakly reference the given unmanaged object,
	/// releasing any previously held weak pointer.
	/// </summary>
	internal void assign(PipeFittingAndAccessoryPressureDropItem* pObject)
	{
		deleteWeakPointer();
		m_weakPtr = (PipeFittingItemWeakPointer*)Module1.newWeakLink(pObject);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Represents the value of the internal pointer to the unmanaged object as a valid pointer
	/// i.e. the pointer is non-null and the referenced object is valid and available for use.
	/// </summary>
    internal PipeFittingAndAccessoryPressureDropItem* getValidPtr()
    {
        // Checks the handle's own weak pointer first, then checks the resolved item.
        Module1.validateManagedInstance(m_weakPtr);
    	// Resolves the weak link. The result does not give ownership of the item.
    	global::PipeFittingAndAccessoryPressureDropItem* retVal = (global::PipeFittingAndAccessoryPressureDropItem*) ProxyUtility.getObject((ProxyLink*)m_weakPtr);
        Module1.validateNativeInstance(retVal);
        
        // Keeps the handle alive while the weak pointer is in use.
        GC.KeepAlive(this);
        return retVal;
    }

	/// <summary>
	/// True while a weak pointer is held and its object lives; a torn-down object reads null,
	/// so this never throws.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal bool isValid()
	{
		bool retVal = m_weakPtr != null && ProxyUtility.getObject((ProxyLink*)m_weakPtr) != null;
		GC.KeepAlive(this);
		return retVal;
	}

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
		// Both paths only free the weak pointer. No other objects are touched, which also holds on
		// the finalizer thread.
		if (disposing)
		{
			deleteWeakPointer();
		}
		else
		{
			deleteWeakPointer();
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
		// Frees the weak pointer now and stops the finalizer from doing it again.
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

}
}
