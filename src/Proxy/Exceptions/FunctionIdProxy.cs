namespace Autodesk.Revit.Proxy.Exceptions
{
	/// <summary>
	/// Names the native function that raised an exception: its source file, line and qualified name.
	/// </summary>
	internal class FunctionIdProxy
	{
		internal FunctionIdProxy(string file, int line, string function)
		{
			File = file;
			Line = line;
			Function = function;
		}

		internal string File { get; }
		internal int Line { get; }
		internal string Function { get; }
	}
}
