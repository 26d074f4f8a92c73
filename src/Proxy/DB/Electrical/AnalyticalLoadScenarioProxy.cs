/*
 * Adds an empty release step on top of ElementProxy and chains disposal: this level releases
 * first, and base.Dispose always follows with the same flag, even if the release throws.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
namespace Autodesk.Revit.Proxy.DB.Electrical
{
	internal class AnalyticalLoadScenarioProxy : ElementProxy
	{
		internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseUnmanagedResources(disposing: true);
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					ReleaseUnmanagedResources(disposing: false);
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
