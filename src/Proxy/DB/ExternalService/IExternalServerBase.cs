namespace Autodesk.Revit.Proxy.DB.ExternalService
{
	/// <summary>
	/// An external calculation server as the proxy layer sees it.
	/// </summary>
	internal interface IExternalServerBase
	{
	}
}
