/*
 * Adapts a native ElectricalSetting pointer to ElementProxy by casting it to Element and passing
 * the ownership flag through. Disposal runs this level's empty release first, then always calls
 * base.Dispose with the same flag, even if the release throws.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
namespace Autodesk.Revit.Proxy.DB.Electrical
{
	internal class ElectricalSettingProxy : ElementProxy
	{
		/// <summary>
		/// The cast keeps the address, so the setting has to be valid as an Element at that
		/// address.
		/// </summary>
		internal unsafe ElectricalSettingProxy(ElectricalSetting* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((Element*)@object, owned)
		{
		}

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
