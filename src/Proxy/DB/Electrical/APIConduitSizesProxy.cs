/*
 * Wraps a native ConduitSize and a native ConduitSizeIterator in managed proxies that always own
 * their object. Each proxy keeps one raw pointer and hands it out only through getValidObject,
 * which throws once the pointer has been cleared. Dispose destroys the native object at once. The
 * finalizer instead passes it to the hospice of the current platform context and deletes it
 * directly only during shutdown. A ConduitSizeProxy can also create its own native size from six
 * values.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Electrical
{
    /// <summary>
    /// Owns its native size for its whole life; there is no borrowed mode and no weak reference.
    /// </summary>
    internal class ConduitSizeProxy : System.IDisposable
    {
        /// <summary>
        /// Set by either constructor and cleared by ReleaseUnmanagedResources. Null means released,
        /// or never created.
        /// </summary>
        protected unsafe global::ConduitSize* m_pOwnedObject;

        // constructors
        unsafe internal ConduitSizeProxy(global::ConduitSize* @object)
        {
            // Create managed object to access unmanaged native object.
            m_pOwnedObject = @object;
            // Do not handle throwing an exception in the constructor, because a half-constructed managed object will not be handled.
            if (@object == null)
            {
                // The pointer was stored before this check, but a null argument leaves it null, so
                // the finalizer of the partly built proxy frees nothing.
                throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship\2025_px64\Source\BuildingSystems\BuildingSystemsDBAPI\gensrc\APIConduitSizesProxy.cpp", 26, @"Autodesk::Revit::Proxy::DB::Electrical::ConduitSizeProxy::ConduitSizeProxy"), @"object");
            }
        }

        /// <summary>
        /// Creates a new native size from the given diameters, bend radius and two flags, and takes
        /// ownership of it. The result is not checked here, so a null from New would surface as
        /// InvalidObjectExceptionProxy on first access.
        /// </summary>
        unsafe internal ConduitSizeProxy(double nominalDiameter, double innerDiameter, double outerDiameter, double bendRadius, [MarshalAs(UnmanagedType.U1)] bool usedInSizeLists, [MarshalAs(UnmanagedType.U1)] bool usedInSizing)
        {
            m_pOwnedObject = global::ConduitSize.New(nominalDiameter, innerDiameter, outerDiameter, bendRadius, usedInSizeLists, usedInSizing);
            // Keeps this proxy reachable until the new pointer has been stored in the field.
            System.GC.KeepAlive(this);
        }

        // destructors
        ~ConduitSizeProxy()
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
            // One read of the field serves the null test. When the field is already null nothing
            // happens, so releasing twice is harmless.
            global::ConduitSize* pOwnedObject = m_pOwnedObject;
            if (pOwnedObject != null)
            {
                if (disposing)
                {
                    // Call native destructor directly
                    // Delete runs the destructor and Free returns the memory; both are needed and
                    // Delete must come first.
                    global::ConduitSize.Delete(pOwnedObject);
                    global::ConduitSize.Free((System.IntPtr)pOwnedObject);
                }
                else
                {
                    // Finalizer path: with a platform context present, the size goes to that
                    // context's hospice rather than being deleted here.
                    if (Autodesk.Revit.Internal.Globals.CurrentPlatformContext() != null)
                    {
                        global::DiscardedObjectsHospice* hospice = global::DiscardedObjectsHospice.GetObjectHospice(Autodesk.Revit.Internal.Globals.CurrentPlatformContext());
                        pOwnedObject = m_pOwnedObject;
                        global::DiscardedObjectsHospice.DiscardConduitSize(hospice, pOwnedObject);
                    }
                    else
                    {
                        // Without a context, the size is deleted directly only during shutdown.
                        // Otherwise no native call is made, but the field is still cleared below.
                        if (Autodesk.Revit.Internal.Globals.IsShuttingDown())
                        {
                            pOwnedObject = m_pOwnedObject;
                            if (pOwnedObject != null)
                            {
                                global::ConduitSize.Delete(pOwnedObject);
                                global::ConduitSize.Free((System.IntPtr)pOwnedObject);
                            }
                        }
                    }
                }
                // From here on getValidObject throws and any further release does nothing.
                m_pOwnedObject = null;
            }
        }

        /// <summary>
        /// Sole gate to the native pointer. After Dispose or finalization the field is null, and
        /// every access throws InvalidObjectExceptionProxy.
        /// </summary>
        protected unsafe global::ConduitSize* getValidObject()
        {
            global::ConduitSize* pRetVal = m_pOwnedObject;
            if (pRetVal == null)
            {
                throw new Autodesk.Revit.Proxy.Exceptions.InvalidObjectExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship\2025_px64\Source\BuildingSystems\BuildingSystemsDBAPI\gensrc\APIConduitSizesProxy.cpp", 201, @"Autodesk::Revit::Proxy::DB::Electrical::ConduitSizeProxy::getValidObject"), @"Cannot access disposed object of type ConduitSize.");
            }
            return pRetVal;
        }

        /// <summary>
        /// Type-named access to getValidObject with the same throwing rule.
        /// </summary>
        unsafe internal global::ConduitSize* getNativeObjectAsConduitSize()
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
        /// SuppressFinalize after releasing stops the finalizer from running later. The cleared
        /// field already makes a second release harmless.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Same ownership and release rules as ConduitSizeProxy, except that the memory is freed
    /// through ProxyUtility.delete with a size value rather than a type-specific Free.
    /// </summary>
    internal class ConduitSizeIteratorProxy : System.IDisposable
    {
        protected unsafe global::ConduitSizeIterator* m_pOwnedObject;

        // constructors
        unsafe internal ConduitSizeIteratorProxy(global::ConduitSizeIterator* @object)
        {
            // Create managed object to access unmanaged native object.
            m_pOwnedObject = @object;
            // Do not handle throwing an exception in the constructor, because a half-constructed managed object will not be handled.
            if (@object == null)
            {
                // As in ConduitSizeProxy, a null argument leaves the field null, so the finalizer
                // frees nothing.
                throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship\2025_px64\Source\BuildingSystems\BuildingSystemsDBAPI\gensrc\APIConduitSizesProxy.cpp", 217, @"Autodesk::Revit::Proxy::DB::Electrical::ConduitSizeIteratorProxy::ConduitSizeIteratorProxy"), @"object");
            }
        }

        // destructors
        ~ConduitSizeIteratorProxy()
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
            global::ConduitSizeIterator* pOwnedObject = m_pOwnedObject;
            if (pOwnedObject != null)
            {
                // Direct release: Delete runs the destructor, then ProxyUtility.delete frees the
                // block. The shutdown path uses the same pair and size.
                if (disposing)
                {
                    // Call native destructor directly
                    global::ConduitSizeIterator.Delete(pOwnedObject);
                    Autodesk.Revit.ProxyUtility.delete(pOwnedObject, 32);
                }
                else
                {
                    // Finalizer path: hospice hand-off when a platform context exists, direct
                    // deletion only during shutdown.
                    if (Autodesk.Revit.Internal.Globals.CurrentPlatformContext() != null)
                    {
                        global::DiscardedObjectsHospice* hospice = global::DiscardedObjectsHospice.GetObjectHospice(Autodesk.Revit.Internal.Globals.CurrentPlatformContext());
                        pOwnedObject = m_pOwnedObject;
                        global::DiscardedObjectsHospice.DiscardConduitSizeIterator(hospice, pOwnedObject);
                    }
                    else
                    {
                        if (Autodesk.Revit.Internal.Globals.IsShuttingDown())
                        {
                            pOwnedObject = m_pOwnedObject;
                            if (pOwnedObject != null)
                            {
                                global::ConduitSizeIterator.Delete(pOwnedObject);
                                Autodesk.Revit.ProxyUtility.delete(pOwnedObject, 32);
                            }
                        }
                    }
                }
                m_pOwnedObject = null;
            }
        }

        /// <summary>
        /// Throws InvalidObjectExceptionProxy once the iterator has been released.
        /// </summary>
        protected unsafe global::ConduitSizeIterator* getValidObject()
        {
            global::ConduitSizeIterator* pRetVal = m_pOwnedObject;
            if (pRetVal == null)
            {
                throw new Autodesk.Revit.Proxy.Exceptions.InvalidObjectExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship\2025_px64\Source\BuildingSystems\BuildingSystemsDBAPI\gensrc\APIConduitSizesProxy.cpp", 343, @"Autodesk::Revit::Proxy::DB::Electrical::ConduitSizeIteratorProxy::getValidObject"), @"Cannot access disposed object of type ConduitSizeIterator.");
            }
            return pRetVal;
        }

        unsafe internal global::ConduitSizeIterator* getNativeObjectAsConduitSizeIterator()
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
        /// Suppresses the finalizer once the iterator has been released; later calls find the field
        /// null and do nothing.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
