using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Proxy for a native Connector; APIObjectProxy keeps the pointer and the owned flag.
	/// </summary>
	internal class ConnectorProxy : APIObjectProxy
	{
		internal unsafe ConnectorProxy(global::Connector* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((long)@object, owned)
		{
		}

		internal unsafe global::Connector* getNativeObjectAsConnector() => (global::Connector*)getValidObject();
	}
}
