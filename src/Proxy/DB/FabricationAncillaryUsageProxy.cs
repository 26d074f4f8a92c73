using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
    /// <summary>
    /// Owns a native FabricationAncillaryUsage: disposing deletes it, and finalizing hands it to
    /// the hospice or frees it during shutdown.
    /// </summary>
    internal class FabricationAncillaryUsageProxy : System.IDisposable
    {
        protected unsafe global::FabricationAncillaryUsage* m_pOwnedObject;

        // constructors
        unsafe internal FabricationAncillaryUsageProxy(global::FabricationAncillaryUsage* @object)
        {
            // Create managed object to access unmanaged native object.
            m_pOwnedObject = (((global::FabricationAncillaryUsage*)(@object)));
            // Do not handle throwing an exception in the constructor, because a half-constructed managed object will not be handled.
            if ((@object == null))
            {
                throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship\2025_px64\Source\BuildingSystems\BuildingSystemsDBAPI\gensrc\APIFabricationAncillaryUsageProxy.cpp", (int)27, @"Autodesk::Revit::Proxy::DB::FabricationAncillaryUsageProxy::FabricationAncillaryUsageProxy"), @"object");
            }
        }

        // destructors
        ~FabricationAncillaryUsageProxy()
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

        internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            global::FabricationAncillaryUsage* h = m_pOwnedObject;
            if ((h != null))
            {
                if (disposing)
                {
                    // Call native destructor directly
                    global::FabricationAncillaryUsage* i = h;
                    global::FabricationAncillaryUsage.Delete(i);
                    // Freed with a size of 56, which must stay equal to the native allocation size
                    // of FabricationAncillaryUsage.
                    Autodesk.Revit.ProxyUtility.delete(((void*)(i)), ((ulong)(56)));
                }
                else
                {
                    // A native object cannot be destroyed from the finalizer thread while the
                    // platform is running, so it is handed off instead.
                    if ((Autodesk.Revit.Internal.Globals.CurrentPlatformContext() != null))
                    {
                        global::DiscardedObjectsHospice* j = (global::DiscardedObjectsHospice*)(global::DiscardedObjectsHospice.GetObjectHospice(Autodesk.Revit.Internal.Globals.CurrentPlatformContext()));
                        h = m_pOwnedObject;
                        global::DiscardedObjectsHospice.DiscardFabricationAncillaryUsage(j, h);
                    }
                    else
                    {
                        // If there is no context and no shutdown in progress, the object is
                        // neither handed off nor deleted.
                        bool k = (Autodesk.Revit.Internal.Globals.IsShuttingDown());
                        if (k)
                        {
                            global::FabricationAncillaryUsage* l = m_pOwnedObject;
                            global::FabricationAncillaryUsage* m = l;
                            if (m != null)
                            {
                                global::FabricationAncillaryUsage.Delete(m);
                                Autodesk.Revit.ProxyUtility.delete(((void*)(m)), ((ulong)(56)));
                            }
                        }
                    }
                }
                // Cleared after every branch, so repeated release calls do nothing.
                m_pOwnedObject = null;
            }
        }

        protected unsafe global::FabricationAncillaryUsage* getValidObject()
        {
            global::FabricationAncillaryUsage* p = m_pOwnedObject;
            if ((p == null))
            {
                // Any use after Dispose or finalization ends here.
                throw new Autodesk.Revit.Proxy.Exceptions.InvalidObjectExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship\2025_px64\Source\BuildingSystems\BuildingSystemsDBAPI\gensrc\APIFabricationAncillaryUsageProxy.cpp", (int)210, @"Autodesk::Revit::Proxy::DB::FabricationAncillaryUsageProxy::getValidObject"), @"Cannot access disposed object of type FabricationAncillaryUsage.");
            }
            return p;
        }

        unsafe internal global::FabricationAncillaryUsage* getNativeObjectAsFabricationAncillaryUsage()
        {
            return getValidObject();
        }

        // Cleanup both the unmanaged and managed resources.
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Standard dispose() call.

                // Release both unmanaged and managed resources.
                ReleaseUnmanagedResources(true);
            }
            else
            {
                // GC.Finalize() is calling this method. Release unmanaged resources only.
                ReleaseUnmanagedResources(false);
            }
        }
        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed because the native object has already been released.
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
