using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit
{
    /// <summary>
    /// Owns one native weak link to an air loop. Dispose releases the link and clears it, so a
    /// second call does nothing.
    /// </summary>
    internal class AirLoopWeakRef : IDisposable
    {
        private unsafe void deleteWeakPointer()
        {
            try
            {
                var weakPtr = m_weakPtr;
                if (weakPtr != null)
                {
                    Module1.oof(weakPtr, 1u);
                }
            }
            finally
            {
                // Cleared in the finally block, so the link is never released twice even if the
                // release call throws.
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

        private unsafe AirLoopDataLink* m_weakPtr;
    }
}
