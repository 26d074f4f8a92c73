using Autodesk.Revit.Proxy.DB.ExternalService;

namespace Autodesk.Revit.Proxy.DB.Mechanical
{
	/// <summary>
	/// The server interface whose bridge creator is registered under this type.
	/// </summary>
	internal interface IDuctFittingAndAccessoryPressureDropServerBase : IExternalServerBase
	{
	}
}
