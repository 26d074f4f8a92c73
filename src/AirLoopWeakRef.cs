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
        internal unsafe AirLoopWeakRef()
        {
            m_weakPtr = null;
        }

        ~AirLoopWeakRef()
        {
            Dispose(false);
        }

        /// <summary>
        /// Replaces any previous link with a new 8-byte link to pObject; a null pObject gives a
        /// link with no target.
        /// </summary>
        internal unsafe void assign(AirLoopData* pObject)
        {
            deleteWeakPointer();
            m_weakPtr = (AirLoopDataLink*)Module1.newWeakLink(pObject);
            GC.KeepAlive(this);
        }

        internal unsafe AirLoopData* getValidPtr()
        {
            AirLoopData* pRetVal = (AirLoopData*)Module1.followWeakLink(m_weakPtr);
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

        private unsafe void deleteWeakPointer()
        {
            try
            {
                var weakPtr = m_weakPtr;
                if (weakPtr != null)
                {
                    Module1.DeleteAirLoopDataLink(weakPtr, 1u);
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
