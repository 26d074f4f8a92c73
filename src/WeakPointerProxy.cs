using System;
using System.Runtime.InteropServices;
namespace Autodesk.Revit
{
	/// <summary>
	/// Owns a native weak pointer block and frees it the same way on dispose and on finalization.
	/// </summary>
	internal class WeakPointerProxy : IDisposable
	{
		private unsafe WeakPointerBlock* m_weakPtr;

		internal unsafe WeakPointerProxy()
		{
			m_weakPtr = null;
		}

		~WeakPointerProxy()
		{
			Dispose(disposing: false);
		}

		/// <summary>
		/// The field is cleared in a finally, so even a failed delete leaves no pointer to free
		/// twice.
		/// </summary>
		private unsafe void deleteWeakPointer()
		{
			try
			{
				WeakPointerBlock* ptr = m_weakPtr;
				if (ptr != null)
				{
					Module1.DeleteWeakPointerBlock(ptr, 1u);
				}
			}
			finally
			{
				m_weakPtr = null;
			}
		}

		/// <summary>
		/// Replaces any previous block with a new 8-byte link to pObject; a null pObject gives a
		/// link with no target. If linking throws, the new block is freed and never stored.
		/// </summary>
		internal unsafe void assign(AnalyticalLoadCombinationData* pObject)
		{
			deleteWeakPointer();
			m_weakPtr = (WeakPointerBlock*)Module1.newWeakLink(pObject);
			GC.KeepAlive(this);
		}

		internal unsafe AnalyticalLoadCombinationData* getValidPtr()
		{
			AnalyticalLoadCombinationData* pRetVal = (AnalyticalLoadCombinationData*)Module1.followWeakLink(m_weakPtr);
			GC.KeepAlive(this);
			return pRetVal;
		}

		/// <summary>
		/// True while a link exists and its target lives; a torn-down target reads null, so this
		/// never throws.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe bool isValid()
		{
			bool retVal = m_weakPtr != null && ProxyUtility.getObject((ProxyLink*)m_weakPtr) != null;
			GC.KeepAlive(this);
			return retVal;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				deleteWeakPointer();
			}
			else
			{
				deleteWeakPointer();
			}
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
