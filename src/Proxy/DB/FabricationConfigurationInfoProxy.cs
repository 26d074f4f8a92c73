/*
 * Wraps a native FabricationConfigurationInfo that the proxy either owns or merely observes. An
 * owned object is held in m_pOwnedObject and destroyed by this proxy. A borrowed one is reached
 * through a FabricationConfigurationWeakRef, so the proxy can tell when it is gone without ever
 * deleting it. getValidObject and IsValidObject prefer the owned pointer and fall back to the weak
 * reference. Dispose releases the owned object first and then disposes the weak reference.
 */
using System;

namespace Autodesk.Revit.Proxy.DB
{
    internal class FabricationConfigurationInfoProxy : System.IDisposable
    {
        /// <summary>
        /// Created on every successful construction, even when the object is owned, so
        /// Dispose(true) can always dispose it without a null check.
        /// </summary>
        protected readonly Autodesk.Revit.FabricationConfigurationWeakRef m_wpRefObject;
        /// <summary>
        /// Non-null only while this proxy owns an object that has not yet been released.
        /// </summary>
        protected unsafe global::FabricationConfigurationInfo* m_pOwnedObject;

        // constructors
        internal unsafe FabricationConfigurationInfoProxy(global::FabricationConfigurationInfo* @object, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
        {
            // Checked before either field is set. If this throws, the finalizer of the half-built
            // proxy finds m_pOwnedObject null and releases nothing.
            if (@object == null)
            {
                throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship\2025_px64\Source\BuildingSystems\BuildingSystemsDBAPI\gensrc\APIFabricationConfigurationProxy.cpp", 421, @"Autodesk::Revit::Proxy::DB::FabricationConfigurationInfoProxy::FabricationConfigurationInfoProxy"), @"object");
            }
            m_wpRefObject = new Autodesk.Revit.FabricationConfigurationWeakRef();
            // Ownership is fixed here: owned objects are deleted by this proxy, and borrowed ones
            // are only tracked through the weak reference.
            if (owned)
            {
                m_pOwnedObject = @object;
            }
            else
            {
                m_wpRefObject.assign(@object);
            }
        }

        // destructors
        ~FabricationConfigurationInfoProxy()
        {
            Dispose(false);
        }

        private void ReleaseOnDispose()
        {
            ReleaseUnmanagedResources(true);
        }

        private void ReleaseOnFinalize()
        {
            ReleaseUnmanagedResources(false);
        }

        internal virtual unsafe void ReleaseUnmanagedResources([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            global::FabricationConfigurationInfo* pOwnedObject = m_pOwnedObject;
            if (pOwnedObject != null)
            {
                // Dispose path: the object is destroyed at once, with Delete running the
                // destructor and Free returning the memory.
                if (disposing)
                {
                    // Call native destructor directly
                    global::FabricationConfigurationInfo.Delete(pOwnedObject);
                    global::FabricationConfigurationInfo.Free((System.IntPtr)pOwnedObject);
                }
                else
                {
                    // Finalizer path: hand the object to the platform context's hospice. Without a
                    // context it is deleted directly only during shutdown, and otherwise no native
                    // call is made.
                    if (Autodesk.Revit.Internal.Globals.CurrentPlatformContext() != null)
                    {
                        global::DiscardedObjectsHospice* hospice = global::DiscardedObjectsHospice.GetObjectHospice(Autodesk.Revit.Internal.Globals.CurrentPlatformContext());
                        pOwnedObject = m_pOwnedObject;
                        global::DiscardedObjectsHospice.DiscardFabricationConfigurationInfo(hospice, pOwnedObject);
                    }
                    else
                    {
                        if (Autodesk.Revit.Internal.Globals.IsShuttingDown())
                        {
                            pOwnedObject = m_pOwnedObject;
                            if (pOwnedObject != null)
                            {
                                global::FabricationConfigurationInfo.Delete(pOwnedObject);
                                global::FabricationConfigurationInfo.Free((System.IntPtr)pOwnedObject);
                            }
                        }
                    }
                }
                // Cleared on every branch. Later calls fall back to the weak reference, which for
                // an owned object was never assigned.
                m_pOwnedObject = null;
            }
        }

        /// <summary>
        /// True for an owned object not yet released. Otherwise the weak reference reports whether
        /// its target still exists.
        /// </summary>
        public unsafe bool IsValidObject
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                bool retVal;
                if (m_pOwnedObject != null)
                {
                    retVal = true;
                }
                else
                {
                    retVal = m_wpRefObject.isValid();
                }
                System.GC.KeepAlive(this);
                return retVal;
            }
        }

        /// <summary>
        /// Whatever the weak path's getValidPtr returns is checked here, and a null from either
        /// path becomes InvalidObjectExceptionProxy.
        /// </summary>
        protected unsafe global::FabricationConfigurationInfo* getValidObject()
        {
            global::FabricationConfigurationInfo* pRetVal;
            if (m_pOwnedObject != null)
            {
                pRetVal = m_pOwnedObject;
            }
            else
            {
                pRetVal = m_wpRefObject.getValidPtr();
            }
            if (pRetVal == null)
            {
                throw new Autodesk.Revit.Proxy.Exceptions.InvalidObjectExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship\2025_px64\Source\BuildingSystems\BuildingSystemsDBAPI\gensrc\APIFabricationConfigurationProxy.cpp", 475, @"Autodesk::Revit::Proxy::DB::FabricationConfigurationInfoProxy::getValidObject"), @"Cannot access disposed object of type FabricationConfigurationInfo.");
            }
            // Keeps the proxy reachable until the pointer is returned, so the finalizer cannot
            // release an owned object in the middle of the call.
            System.GC.KeepAlive(this);
            return pRetVal;
        }

        unsafe internal global::FabricationConfigurationInfo* getNativeObjectAsFabricationConfigurationInfo()
        {
            return getValidObject();
        }

        // Cleanup both the unmanaged and managed resources.
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // The finally block disposes the weak reference even if native deletion throws. The
            // finalizer path skips it, because that managed object has its own finalizer.
            if (disposing)
            {
                // Standard dispose() call.

                try
                {
                    // Release both unmanaged and managed resources.
                    ReleaseUnmanagedResources(true);
                }
                finally
                {
                    m_wpRefObject.Dispose();
                }
            }
            else
            {
                // GC.Finalize() is calling this method. Release unmanaged resources only.
                ReleaseUnmanagedResources(false);
            }
        }
        /// <summary>
        /// SuppressFinalize after releasing stops the finalizer from running later. A repeated
        /// Dispose finds both pointers cleared and does nothing.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
