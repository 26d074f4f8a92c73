using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit
{
    internal class AnalyticalCurrentWeakRef : IDisposable
    {
        internal unsafe AnalyticalCurrentWeakRef()
        {
            m_weakPtr = null;
        }

        ~AnalyticalCurrentWeakRef()
        {
            Dispose(false);
        }

        /// <summary>
        /// Replaces any previous link with a new 8-byte link to pObject; a null pObject gives a
        /// link with no target.
        /// </summary>
        internal unsafe void assign(AnalyticalCurrentCalculationData* pObject)
        {
            deleteWeakPointer();
            m_weakPtr = (AnalyticalCurrentLink*)Module1.newWeakLink(pObject);
            GC.KeepAlive(this);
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

        /// <summary>
        /// Validates both the managed link and the resolved native pointer before returning it, so
        /// a stale link fails here instead of at the caller.
        /// </summary>
        internal unsafe AnalyticalCurrentCalculationData* getValidPtr()
        {
            Module1.validateManagedInstance(m_weakPtr);
            var pRefNativePtr = (AnalyticalCurrentCalculationData*)ProxyUtility.getObject((ProxyLink*)m_weakPtr);
            Module1.validateNativeInstance(pRefNativePtr);
            // Keeps this object alive until resolution finishes, so the finalizer cannot free the
            // link during the lookup.
            GC.KeepAlive(this);
            return pRefNativePtr;
        }

        private unsafe void deleteWeakPointer()
        {
            try
            {
                var weakPtr = m_weakPtr;
                if (weakPtr != null)
                {
                    Module1.DeleteAnalyticalCurrentLink(weakPtr, 1u);
                }
            }
            finally
            {
                // Cleared in the finally block, so the link is released at most once even if the
                // release throws.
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

        private unsafe AnalyticalCurrentLink* m_weakPtr;
    }
}
