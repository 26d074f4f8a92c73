using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace Autodesk.Revit.Proxy.DB.Plumbing {
/// <summary>
/// Element type wrapper for fluids. It owns no native resources of its own, so release is delegated
/// to the base class.
/// </summary>
internal unsafe class FluidTypeProxy : Autodesk.Revit.Proxy.DB.ElementTypeProxy
{
	internal FluidTypeProxy(global::RbsFluidType* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
		: base((global::Element*)@object, owned)
	{
	}

	internal global::RbsFluidType* getNativeObjectAsRbsFluidType() => (global::RbsFluidType*)getNativeObjectAsElement();

	/// <summary>
	/// Releases all resources owned by this object. 
	/// This method is called by Dispose to destroy the object.
	/// </summary>
	/// <param name="disposing">
	/// If true the method was called by Dispose(bool) explicitly by a client of this object.
	/// If false the method was called by the finalizer.
	/// In this latter case it is not safe to access any objects 
	/// owned by this object through public pointers.
	/// </param>
	internal virtual void ReleaseUnmanagedResources(
		[MarshalAs(UnmanagedType.U1)] bool disposing
	)
	{
	}

    
	/// <summary>
	/// Releases all the resources owned by this module.
	/// </summary>
	/// <remarks>
	/// See code example of Dispose pattern here:
	/// https://msdn.microsoft.com/en-us/library/b1yfkh5e(v=vs.110).aspx
	/// This method is called by public Dispose methods and 
	/// the Finalize method of derived classes. 
	/// Derived classes may override this method to release unmanaged resources owned by them.
	/// Do not reference fields or properties of objects referenced by this object, 
	/// as they may have been destroyed already.
	/// </remarks>
	protected override void Dispose(
		[MarshalAs(UnmanagedType.U1)] bool disposing
	)
	{
		// The base class is always disposed in the finally block, even if the local release
		// throws. This keeps the base resources from leaking.
		if (disposing)
		{
			try
			{
				ReleaseUnmanagedResources(true);
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
		{
			// The finalizer path follows the same order with false, so base cleanup still runs on
			// the finalizer thread.
			try
			{
				ReleaseUnmanagedResources(false);
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}

}
}
