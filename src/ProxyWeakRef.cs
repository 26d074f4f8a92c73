using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit
{
    /// <summary>
    /// Owns one native weak proxy link. Dispose releases it once and clears it.
    /// </summary>
    internal class ProxyWeakRef : IDisposable
    {
        internal unsafe ProxyWeakRef()
        {
            m_weakPtr = null;
        }

        ~ProxyWeakRef()
        {
            Dispose(false);
        }

        /// <summary>
        /// Replaces any previous link with a new 8-byte link to pObject; a null pObject gives a
        /// link with no target.
        /// </summary>
        internal unsafe void assign(AnalyticalLoadClassificationData* pObject)
        {
            deleteWeakPointer();
            m_weakPtr = (ProxyWeakLink*)Module1.newWeakLink(pObject);
            GC.KeepAlive(this);
        }

        internal unsafe AnalyticalLoadClassificationData* getValidPtr()
        {
            AnalyticalLoadClassificationData* pRetVal = (AnalyticalLoadClassificationData*)Module1.followWeakLink(m_weakPtr);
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
                    Module1.DeleteProxyWeakLink(weakPtr, 1u);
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
