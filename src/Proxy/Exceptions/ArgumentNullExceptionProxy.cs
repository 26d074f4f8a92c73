using System;

namespace Autodesk.Revit.Proxy.Exceptions
{
	/// <summary>
	/// A null argument where the proxy layer needs an object; it names the argument and keeps the
	/// function that refused it.
	/// </summary>
	internal class ArgumentNullExceptionProxy : ArgumentNullException
	{
		internal ArgumentNullExceptionProxy(FunctionIdProxy functionId, string argName)
			: base(argName)
		{
			FunctionId = functionId;
		}

		internal ArgumentNullExceptionProxy(FunctionIdProxy functionId, string argName, string message)
			: base(argName, message)
		{
			FunctionId = functionId;
		}

		internal FunctionIdProxy FunctionId { get; }
	}
}
