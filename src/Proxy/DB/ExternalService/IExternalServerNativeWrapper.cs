using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.ExternalService
{
	/// <summary>
	/// Base of the native-side server wrappers; derived wrappers release their own resources and
	/// then dispose through this level.
	/// </summary>
	internal class IExternalServerNativeWrapper : IDisposable
	{
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
