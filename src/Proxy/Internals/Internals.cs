namespace Autodesk.Revit.Proxy.Internals
{
	// Imported by several proxy files; the host keeps its internal helpers here and none are needed.
}
