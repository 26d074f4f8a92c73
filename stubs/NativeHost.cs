// A plain stand-in of the host program's native side (not the real host): its heap, weak links,
// session and hospice. NativeSide holds the one implementation of each host operation; every native
// name the proxy layer calls forwards to it. NativeHost is the host's part for the example and tests.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

internal static unsafe class NativeSide
{
	internal const string Deleted = "delete"; // sized delete, the pair of @new
	internal const string Freed = "free";     // a type's own free

	private sealed class Block
	{
		internal Type Type;       // runtime class recorded at creation (null for a raw @new)
		internal ulong Size;
		internal bool TornDown;
	}

	private static readonly object s_lock = new object();
	private static readonly Dictionary<nint, Block> s_blocks = new Dictionary<nint, Block>();
	private static readonly Dictionary<nint, string> s_howFreed = new Dictionary<nint, string>();
	private static readonly Dictionary<nint, nint> s_linkTarget = new Dictionary<nint, nint>();
	private static readonly Dictionary<nint, HashSet<nint>> s_linksTo = new Dictionary<nint, HashSet<nint>>();
	private static readonly List<nint> s_hospice = new List<nint>();
	private static HospiceAutomaton* s_automaton;
	private static DiscardedObjectsHospice* s_objectHospice;
	private static bool s_destructionMode;

	// Heap
	internal static void* Alloc(ulong size, Type type)
	{
		ulong n = Math.Max(size, 8UL);
		void* p = NativeMemory.AllocZeroed((nuint)n);
		lock (s_lock)
		{
			s_blocks[(nint)p] = new Block { Type = type, Size = n };
			s_howFreed.Remove((nint)p);
		}
		return p;
	}

	internal static T* New<T>() where T : unmanaged => (T*)Alloc((ulong)sizeof(T), typeof(T));

	internal static void Free(void* p, string how)
	{
		if (p == null)
			return;
		lock (s_lock)
		{
			if (!s_blocks.TryGetValue((nint)p, out Block b))
				throw new InvalidOperationException($"Free ({how}) of 0x{(nint)p:X}: no block is allocated there (freed twice?).");
			if (s_hospice.Contains((nint)p))
				throw new InvalidOperationException($"Free ({how}) of 0x{(nint)p:X}: the hospice holds this object.");
			CutLinksTo((nint)p);
			foreach (nint link in s_linkTarget.Keys.Where(l => l >= (nint)p && (ulong)(l - (nint)p) < b.Size).ToList())
				Unlink(link);
			s_blocks.Remove((nint)p);
			s_howFreed[(nint)p] = how;
			NativeMemory.Free(p);
		}
	}

	internal static void FreeOwn(void* p) => Free(p, Freed);

	// Teardown (destructor body): the object is no longer alive and every weak link to it reads null.
	internal static void Destruct(void* p)
	{
		lock (s_lock)
		{
			if (!s_blocks.TryGetValue((nint)p, out Block b) || b.TornDown)
				throw new InvalidOperationException($"Teardown of 0x{(nint)p:X}: no live object there.");
			b.TornDown = true;
			CutLinksTo((nint)p);
			MEPCalculationServerInfo* info = (MEPCalculationServerInfo*)p;
			if (b.Type == typeof(MEPCalculationServerInfo) && info->Server != IntPtr.Zero)
			{
				GCHandle.FromIntPtr(info->Server).Free();
				info->Server = IntPtr.Zero;
			}
		}
	}

	internal static bool IsAlive(void* p)
	{
		lock (s_lock)
			return s_blocks.TryGetValue((nint)p, out Block b) && !b.TornDown;
	}

	internal static bool IsAllocated(void* p)
	{
		lock (s_lock)
			return s_blocks.ContainsKey((nint)p);
	}

	internal static string HowFreed(void* p)
	{
		lock (s_lock)
			return s_blocks.ContainsKey((nint)p) ? null : s_howFreed.GetValueOrDefault((nint)p);
	}

	// Runtime class: the token of a struct type, and whether a block was created as it.
	internal static void* ClassOf(Type type) => (void*)type.TypeHandle.Value;

	internal static bool IsKindOf(void* p, void* cls)
	{
		lock (s_lock)
			return s_blocks.TryGetValue((nint)p, out Block b) && b.Type != null && ClassOf(b.Type) == cls;
	}

	// Weak links: the link's first 8 bytes hold the target; the link is registered under it.
	internal static void SetLink(ProxyLink* link, void* target)
	{
		lock (s_lock)
		{
			Unlink((nint)link);
			link->m_object = target;
			if (target == null)
				return;
			s_linkTarget[(nint)link] = (nint)target;
			if (!s_linksTo.TryGetValue((nint)target, out HashSet<nint> links))
				s_linksTo[(nint)target] = links = new HashSet<nint>();
			links.Add((nint)link);
		}
	}

	internal static void* GetLink(ProxyLink* link)
	{
		lock (s_lock)
			return link->m_object;
	}

	internal static void DropLink(ProxyLink* link)
	{
		lock (s_lock)
		{
			Unlink((nint)link);
			link->m_object = null;
		}
	}

	// A link's deleting destructor: drop the link; flag bit 1 frees its block.
	internal static void* ReleaseLink(void* link, uint flags)
	{
		DropLink((ProxyLink*)link);
		if ((flags & 1u) != 0u)
			Free(link, Deleted);
		return link;
	}

	private static void Unlink(nint link)
	{
		if (s_linkTarget.Remove(link, out nint target) && s_linksTo.TryGetValue(target, out HashSet<nint> links))
		{
			links.Remove(link);
			if (links.Count == 0)
				s_linksTo.Remove(target);
		}
	}

	private static void CutLinksTo(nint target)
	{
		if (!s_linksTo.Remove(target, out HashSet<nint> links))
			return;
		foreach (nint link in links)
		{
			((ProxyLink*)link)->m_object = null;
			s_linkTarget.Remove(link);
		}
	}

	// Session: the API service (hospice automaton) and its hospice exist only while the host runs.
	internal static void Start()
	{
		lock (s_lock)
		{
			if (s_automaton == null)
			{
				s_automaton = New<HospiceAutomaton>();
				s_objectHospice = New<DiscardedObjectsHospice>();
			}
			s_destructionMode = false;
		}
	}

	internal static void Stop()
	{
		lock (s_lock)
		{
			if (s_automaton != null)
			{
				Free(s_objectHospice, Freed);
				Free(s_automaton, Freed);
				s_objectHospice = null;
				s_automaton = null;
			}
			s_destructionMode = false;
		}
	}

	internal static void EnterDestructionMode()
	{
		lock (s_lock)
			s_destructionMode = true;
	}

	internal static HospiceAutomaton* ApiService()
	{
		lock (s_lock)
			return s_automaton;
	}

	internal static DiscardedObjectsHospice* HospiceOf(HospiceAutomaton* automaton)
	{
		lock (s_lock)
			return automaton != null && automaton == s_automaton ? s_objectHospice : null;
	}

	internal static bool DestructionMode()
	{
		lock (s_lock)
			return s_destructionMode;
	}

	// Hospice: a hand-over only queues the object; the host tears down and frees it later.
	internal static void Discard(DiscardedObjectsHospice* hospice, void* p)
	{
		if (p == null)
			return;
		lock (s_lock)
			s_hospice.Add((nint)p);
	}

	internal static bool InHospice(void* p)
	{
		lock (s_lock)
			return s_hospice.Contains((nint)p);
	}

	internal static void EmptyHospice()
	{
		lock (s_lock)
		{
			nint[] held = s_hospice.ToArray();
			s_hospice.Clear();
			foreach (nint p in held)
				TearDownAndFree((void*)p);
		}
	}

	// What the host does to end an object it owns: teardown (if still alive), then its own free.
	internal static void TearDownAndFree(void* p)
	{
		lock (s_lock)
		{
			if (IsAlive(p))
				Destruct(p);
			Free(p, Freed);
		}
	}
}

/// <summary>
/// The host's part, for the example and the tests: run or stop the host, enter destruction mode,
/// create a native object, tear one down, empty the hospice, and ask about an object's state.
/// </summary>
internal static unsafe class NativeHost
{
	internal static void Start() => NativeSide.Start();
	internal static void Stop() => NativeSide.Stop();
	internal static void EnterDestructionMode() => NativeSide.EnterDestructionMode();
	internal static T* Create<T>() where T : unmanaged => NativeSide.New<T>();
	internal static void TearDown(void* p) => NativeSide.TearDownAndFree(p);
	internal static void EmptyHospice() => NativeSide.EmptyHospice();
	internal static bool IsAlive(void* p) => NativeSide.IsAlive(p);
	internal static bool IsAllocated(void* p) => NativeSide.IsAllocated(p);
	internal static bool InHospice(void* p) => NativeSide.InHospice(p);
	internal static string HowFreed(void* p) => NativeSide.HowFreed(p);
}
