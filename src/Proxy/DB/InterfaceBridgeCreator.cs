namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Base of the creators that bridge an external server interface to the native side; each
	/// registers itself in MapOfBridgeCreators.
	/// </summary>
	internal abstract class InterfaceBridgeCreator
	{
	}
}
