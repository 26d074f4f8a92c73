/*
 * Wraps one native FabricationAncillaryUsage in a managed proxy that always owns it. The
 * constructor sets the pointer once, and getValidObject is the only way to hand it out. Dispose
 * destroys and frees it at once. The finalizer instead hands it to the current platform context's
 * hospice and deletes it directly only during shutdown.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
    /// <summary>
    /// There is no weak reference, so once released the proxy cannot reach the native object again.
    /// </summary>
    internal class FabricationAncillaryUsageProxy : System.IDisposable
    {
        protected unsafe global::FabricationAncillaryUsage* m_pOwnedObject;

        // constructors
        unsafe internal FabricationAncillaryUsageProxy(global::FabricationAncillaryUsage* @object)
        {
            // Create managed object to access unmanaged native object.
            m_pOwnedObject = @object;
            // Do not handle throwing an exception in the constructor, because a half-constructed managed object will not be handled.
            if (@object == null)
            {
                // The field was assigned above, but with a null argument it stays null, so the
                // finalizer of the half-built proxy releases nothing.
                throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship\2025_px64\Source\BuildingSystems\BuildingSystemsDBAPI\gensrc\APIFabricationAncillaryUsageProxy.cpp", 27, @"Autodesk::Revit::Proxy::DB::FabricationAncillaryUsageProxy::FabricationAncillaryUsageProxy"), @"object");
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
            global::FabricationAncillaryUsage* pOwnedObject = m_pOwnedObject;
            if (pOwnedObject != null)
            {
                // Dispose path: Delete runs the destructor, then ProxyUtility.delete frees the
                // block. The shutdown branch below uses the same size value.
                if (disposing)
                {
                    // Call native destructor directly
                    global::FabricationAncillaryUsage.Delete(pOwnedObject);
                    Autodesk.Revit.ProxyUtility.delete(pOwnedObject, 56);
                }
                else
                {
                    // Finalizer path: when a platform context exists, the object is handed to its
                    // hospice instead of being deleted here.
                    if (Autodesk.Revit.Internal.Globals.CurrentPlatformContext() != null)
                    {
                        global::DiscardedObjectsHospice* hospice = global::DiscardedObjectsHospice.GetObjectHospice(Autodesk.Revit.Internal.Globals.CurrentPlatformContext());
                        pOwnedObject = m_pOwnedObject;
                        global::DiscardedObjectsHospice.DiscardFabricationAncillaryUsage(hospice, pOwnedObject);
                    }
                    else
                    {
                        // Without a context, the object is deleted directly only during shutdown.
                        // In any other case no native call is made, though the field is still
                        // cleared.
                        if (Autodesk.Revit.Internal.Globals.IsShuttingDown())
                        {
                            pOwnedObject = m_pOwnedObject;
                            if (pOwnedObject != null)
                            {
                                global::FabricationAncillaryUsage.Delete(pOwnedObject);
                                Autodesk.Revit.ProxyUtility.delete(pOwnedObject, 56);
                            }
                        }
                    }
                }
                // Cleared on every branch, so a repeated release is a no-op and getValidObject
                // throws from now on.
                m_pOwnedObject = null;
            }
        }

        /// <summary>
        /// After release the field is null and every access throws InvalidObjectExceptionProxy with
        /// a disposed-object message.
        /// </summary>
        protected unsafe global::FabricationAncillaryUsage* getValidObject()
        {
            global::FabricationAncillaryUsage* pRetVal = m_pOwnedObject;
            if (pRetVal == null)
            {
                throw new Autodesk.Revit.Proxy.Exceptions.InvalidObjectExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship\2025_px64\Source\BuildingSystems\BuildingSystemsDBAPI\gensrc\APIFabricationAncillaryUsageProxy.cpp", 210, @"Autodesk::Revit::Proxy::DB::FabricationAncillaryUsageProxy::getValidObject"), @"Cannot access disposed object of type FabricationAncillaryUsage.");
            }
            return pRetVal;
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
        /// <summary>
        /// SuppressFinalize follows the release, so the finalizer does not run later. A second
        /// Dispose finds the field null and does nothing.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
