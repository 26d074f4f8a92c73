using Autodesk.Revit.Proxy.DB.ExternalService;

namespace Autodesk.Revit.Proxy.DB.Plumbing
{
	/// <summary>
	/// The server interface whose bridge creator is registered under this type.
	/// </summary>
	internal interface IPipePlumbingFixtureFlowServerBase : IExternalServerBase
	{
	}
}
