using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit
{
    /// <summary>
    /// Owns one native weak proxy link. Dispose releases it once and clears it.
    /// </summary>
    internal class ProxyWeakRef : IDisposable
    {
        private unsafe void deleteWeakPointer()
        {
            try
            {
                var weakPtr = m_weakPtr;
                if (weakPtr != null)
                {
                    Module1.oob(weakPtr, 1u);
                }
            }
            finally
            {
                // Cleared in the finally block, so a throwing release cannot lead to a second
                // release.
                m_weakPtr = null;
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.deleteWeakPointer();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private unsafe ProxyWeakLink* m_weakPtr;
    }
}
