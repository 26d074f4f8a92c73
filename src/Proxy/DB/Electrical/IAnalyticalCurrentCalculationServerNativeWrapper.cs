using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Electrical {
/// <summary>
/// Native-side server wrapper for the analytical current interface. It owns nothing beyond what
/// IExternalServerNativeWrapper releases.
/// </summary>
internal unsafe class IAnalyticalCurrentCalculationServerNativeWrapper : Autodesk.Revit.Proxy.DB.ExternalService.IExternalServerNativeWrapper, IAnalyticalCurrentCalculationServerBase
{


	/// <summary>
	/// Releases all resources owned by this object. 
	/// This method is called by Dispose to destroy the object.
	/// </summary>
	/// <param name="disposing">
	/// If true the method was called by Dispose(bool) explicitly by a client of this object.
	/// If false the method was called by the finalizer.
	/// In this latter case it is not safe to access any objects owned by this object through public pointers.
	/// </param>
	protected virtual void ReleaseUnmanagedResources(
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
		// Local release is attempted first. The finally block guarantees that base disposal runs
		// even if the local release throws.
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
			// Same order on the finalizer path, passing false through to the base.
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
