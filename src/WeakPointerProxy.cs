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
