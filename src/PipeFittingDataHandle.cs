using System;
using System.Runtime.InteropServices;


namespace Autodesk.Revit {
/// <summary>
/// Holds a native weak pointer to PipeFittingAndAccessoryPressureDropData. It starts empty, and
/// assign can point it at an object again.
/// </summary>
internal unsafe class PipeFittingDataHandle : IDisposable
{
	private unsafe PipeFittingDataWeakPointer* m_weakPtr;

	internal PipeFittingDataHandle()
	{
		// Starts unassigned until assign is called.
		m_weakPtr = null;
	}

	~PipeFittingDataHandle()
	{
		Dispose(false);
	}

	/// <summary>
	/// Makes this handle weakly reference the given unmanaged object,
	/// releasing any previously held weak pointer.
	/// </summary>
	internal void assign(PipeFittingAndAccessoryPressureDropData* pObject)
	{
		// Any previous weak pointer is freed first, so reassigning never leaks the old one.
		deleteWeakPointer();

		// 8-byte native allocation for the weak pointer. The failure cleanup frees it with the
		// same size.
		PipeFittingDataWeakPointer* allocatedWeakPtr = (PipeFittingDataWeakPointer*)Module1.@new(8UL);
		bool constructed = false;
		PipeFittingDataWeakPointer* newWeakPtr;
		try
		{
			if (allocatedWeakPtr != null)
			{
				ReferenceableClass* referenceable;
				// A null object still produces a weak pointer, linked to null.
				if (pObject != null)
				{
					referenceable = ReferenceableClass.AsAcDb((ReferenceableClass*)pObject);
				}
				else
				{
					referenceable = null;
				}
				ProxyUtility.setObject((ProxyLink*)allocatedWeakPtr, referenceable);
				newWeakPtr = allocatedWeakPtr;
			}
			else
			{
				newWeakPtr = null;
			}
			// Set only after the weak pointer has been fully built. If a step above throws, the
			// finally block frees the raw allocation.
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				Module1.delete(allocatedWeakPtr, 8UL);
			}
		}

		// The field is stored only after construction succeeds. If construction throws, the field
		// stays null, as left by deleteWeakPointer.
		m_weakPtr = newWeakPtr;
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Represents the value of the internal pointer to the unmanaged object as a valid pointer
	/// i.e. the pointer is non-null and the referenced object is valid and available for use.
	/// </summary>
    internal PipeFittingAndAccessoryPressureDropData* getValidPtr()
    {
        // Checks the weak pointer, resolves it, and then checks the resolved data object.
        Module1.validateManagedInstance(m_weakPtr);
    	PipeFittingAndAccessoryPressureDropData* retVal = (PipeFittingAndAccessoryPressureDropData*) ProxyUtility.getObject((ProxyLink*)m_weakPtr);
        Module1.validateNativeInstance(retVal);
        
        // Keeps the handle alive while its weak pointer is being used.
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

	private void deleteWeakPointer()
	{
		try
		{
			// Local copy. A null pointer means nothing is left to free.
			PipeFittingDataWeakPointer* thisWeakPtr = m_weakPtr;
		
			if (thisWeakPtr != null)
			{
				Module1.DeletePipeFittingDataWeakPointer(thisWeakPtr, 1U);
			}
		}
		finally
		{
			// Cleared in the finally block, so the field ends up null even if freeing throws.
			m_weakPtr = null;
		}
	}

	/// <summary>
	/// Releases all the resources owned by this module.
	/// </summary>
	protected virtual void Dispose(
		[MarshalAs(UnmanagedType.U1)] bool disposing
	)
	{
		// Both paths free only the weak pointer, never the referenced data.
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
	public void Dispose()
	{
		// Frees the weak pointer now and stops the finalizer from doing it again.
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

}
}
