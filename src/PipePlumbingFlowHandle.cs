using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace Autodesk.Revit {
/// <summary>
/// Holds one native weak pointer to PipePlumbingFixtureFlowData. It never frees the data itself.
/// </summary>
internal unsafe class PipePlumbingFlowHandle : IDisposable
{
	private void deleteWeakPointer()
	{
		try
		{
			// Local copy. A null pointer makes a second call a no-op.
			PipePlumbingFlowWeakPointer* thisWeakPtr = m_weakPtr;
		
			if (thisWeakPtr != null)
			{
				Module1.DeletePipePlumbingFlowWeakPointer(thisWeakPtr, 1U);
			}
		}
		finally
		{
			// Cleared in the finally block, so it is null even if freeing throws.
			m_weakPtr = null;
		}
	}


	private unsafe PipePlumbingFlowWeakPointer* m_weakPtr;

	internal PipePlumbingFlowHandle()
	{
		// Starts unassigned until assign is called.
		m_weakPtr = null;
	}

	~PipePlumbingFlowHandle()
	{
		Dispose(false);
	}

	/// <summary>
	/// Makes this handle weakly reference the given unmanaged object,
	/// releasing any previously held weak pointer.
	/// </summary>
	internal void assign(PipePlumbingFixtureFlowData* pObject)
	{
		deleteWeakPointer();
		m_weakPtr = (PipePlumbingFlowWeakPointer*)Module1.newWeakLink(pObject);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Represents the value of the internal pointer to the unmanaged object as a valid pointer
	/// i.e. the pointer is non-null and the referenced object is valid and available for use.
	/// </summary>
    internal PipePlumbingFixtureFlowData* getValidPtr()
    {
        // Checks the weak pointer, resolves it, and then checks the resolved flow data.
        Module1.validateManagedInstance(m_weakPtr);
    	global::PipePlumbingFixtureFlowData* retVal = (global::PipePlumbingFixtureFlowData*) ProxyUtility.getObject((ProxyLink*)m_weakPtr);
        Module1.validateNativeInstance(retVal);
        
        // Keeps the handle alive while its weak pointer is in use.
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
		// Both paths free only the weak pointer.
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
