using System;

namespace Autodesk.Revit.Proxy.Exceptions
{
	/// <summary>
	/// An operation the proxy does not allow, such as building a view-only proxy as an owner.
	/// </summary>
	internal class InvalidOperationExceptionProxy : InvalidOperationException
	{
		internal InvalidOperationExceptionProxy(FunctionIdProxy functionId, string message)
			: base(message)
		{
			FunctionId = functionId;
		}

		internal FunctionIdProxy FunctionId { get; }
	}
}
