/*
 * Holds a native weak link to an AnalyticalDemandLoadCalculationDetailsData object, so a proxy can
 * reach that object without owning it. assign drops any earlier link and makes a new one. isValid
 * reports whether the link exists and still resolves. getValidPtr resolves the link after passing
 * both the link and the result through validation calls. The link is freed by Dispose or by the
 * finalizer, and the field is cleared afterwards, so a second release does nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit
{
    internal class AnalyticalDemandLoadWeakRef : IDisposable
    {
        internal unsafe AnalyticalDemandLoadWeakRef()
        {
            m_weakPtr = null;
        }

        ~AnalyticalDemandLoadWeakRef()
        {
            Dispose(false);
        }

        /// <summary>
        /// Replaces any previous link with a new 8-byte link to pObject; a null pObject gives a
        /// link with no target.
        /// </summary>
        internal unsafe void assign(AnalyticalDemandLoadCalculationDetailsData* pObject)
        {
            deleteWeakPointer();
            m_weakPtr = (AnalyticalDemandLoadLink*)Module1.newWeakLink(pObject);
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

        internal unsafe AnalyticalDemandLoadCalculationDetailsData* getValidPtr()
        {
            // Unlike isValid, which only tests for null, this path sends both the link and the
            // resolved pointer through Module1 validation calls.
            Module1.validateManagedInstance(m_weakPtr);
            var pRefNativePtr = (AnalyticalDemandLoadCalculationDetailsData*)ProxyUtility.getObject((ProxyLink*)m_weakPtr);
            Module1.validateNativeInstance(pRefNativePtr);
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
                    Module1.DeleteAnalyticalDemandLoadLink(weakPtr, 1u);
                }
            }
            finally
            {
                // Cleared in finally so that, even if the native delete throws, a later Dispose or
                // the finalizer never deletes the same link twice.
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

        private unsafe AnalyticalDemandLoadLink* m_weakPtr;
    }
}
