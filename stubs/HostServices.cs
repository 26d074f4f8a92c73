// A plain stand-in of the host program's native side (not the real host): the host services that
// the proxy layer calls by other names. Each member forwards to the one implementation in NativeSide.

namespace Autodesk.Revit.Proxy
{
	internal static unsafe class ApiUtil
	{
		internal static HospiceAutomaton* GetApiService() => NativeSide.ApiService();
		internal static DiscardedObjectsHospice* GetDiscardedObjectsHospice(HospiceAutomaton* automaton) => NativeSide.HospiceOf(automaton);
		internal static bool IsInDestructionMode() => NativeSide.DestructionMode();
	}
}

namespace Autodesk.Revit.Internal
{
	internal static unsafe class Globals
	{
		internal static HospiceAutomaton* CurrentPlatformContext() => NativeSide.ApiService();
		internal static bool IsShuttingDown() => NativeSide.DestructionMode();
	}
}

namespace Autodesk.Revit
{
	internal static unsafe class ProxyUtility
	{
		internal static void* @new(ulong size) => NativeSide.Alloc(size, null);
		internal static void delete(void* p, ulong size) => NativeSide.Free(p, NativeSide.Deleted);
		internal static void validateManagedInstance(void* pLink) => Module1.validateManagedInstance(pLink);
		internal static void validateNativeInstance(void* pObject) => Module1.validateNativeInstance(pObject);
		internal static void* getObject(ProxyLink* link) => NativeSide.GetLink(link);
		internal static void setObject(ProxyLink* link, ReferenceableClass* target) => NativeSide.SetLink(link, target);
		internal static void* releaseObject(void* link, uint flags) => NativeSide.ReleaseLink(link, flags);
	}
}
