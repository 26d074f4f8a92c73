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
        internal unsafe AnalyticalDistributionNodeWeakRef()
        {
            m_weakPtr = null;
        }

        ~AnalyticalDistributionNodeWeakRef()
        {
            Dispose(false);
        }

        /// <summary>
        /// Replaces any previous link with a new 8-byte link to pObject; a null pObject gives a
        /// link with no target.
        /// </summary>
        internal unsafe void assign(AnalyticalDistributionNodePropertyData* pObject)
        {
            deleteWeakPointer();
            m_weakPtr = (AnalyticalDistributionNodeLink*)Module1.newWeakLink(pObject);
            GC.KeepAlive(this);
        }

        internal unsafe AnalyticalDistributionNodePropertyData* getValidPtr()
        {
            AnalyticalDistributionNodePropertyData* pRetVal = (AnalyticalDistributionNodePropertyData*)Module1.followWeakLink(m_weakPtr);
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
                    Module1.DeleteAnalyticalDistributionNodeLink(weakPtr, 1u);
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
