using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Mechanical
{
	/// <summary>
	/// Base of the zone domain data proxies; it holds no native state of its own.
	/// </summary>
	internal class ZoneElementDomainDataProxy : IDisposable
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
