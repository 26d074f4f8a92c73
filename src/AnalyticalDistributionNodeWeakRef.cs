using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit
{
    /// <summary>
    /// Owns one native weak link to a distribution node. The link is released at most once and then
    /// cleared.
    /// </summary>
    internal class AnalyticalDistributionNodeWeakRef : IDisposable
    {
        private unsafe void deleteWeakPointer()
        {
            try
            {
                var weakPtr = m_weakPtr;
                if (weakPtr != null)
                {
                    Module1.ooe(weakPtr, 1u);
                }
            }
            finally
            {
                // Cleared in the finally block, so a failing release cannot leave a dangling
                // pointer to be released again.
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

        private unsafe AnalyticalDistributionNodeLink* m_weakPtr;
    }
}
