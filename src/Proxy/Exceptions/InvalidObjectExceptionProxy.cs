using System;

namespace Autodesk.Revit.Proxy.Exceptions
{
	/// <summary>
	/// Access to a proxy whose native object is disposed, torn down or was never linked.
	/// </summary>
	internal class InvalidObjectExceptionProxy : Exception
	{
		internal InvalidObjectExceptionProxy(FunctionIdProxy functionId, string message)
			: base(message)
		{
			FunctionId = functionId;
		}

		internal FunctionIdProxy FunctionId { get; }
	}
}
