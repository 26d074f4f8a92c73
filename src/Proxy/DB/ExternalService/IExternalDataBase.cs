namespace Autodesk.Revit.Proxy.DB.ExternalService
{
	/// <summary>
	/// Data handed to an external server.
	/// </summary>
	internal interface IExternalDataBase
	{
	}
}
