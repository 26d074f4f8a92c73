/*
 * Wraps native conduit-size objects in disposable managed proxies. ConduitSizesProxy either owns
 * its native set through m_pOwnedObject or only observes it through a weak reference. Every access
 * goes through getValidObject, which throws once neither path yields a live object.
 * ConduitSizeSettingIteratorProxy always owns its iterator. Both classes destroy the native object
 * at once when Dispose is called; from the finalizer they hand it to the hospice of the current
 * platform context, deleting it themselves only while the program is shutting down.
 * ConduitSizeSettingsProxy adds no state and passes disposal on to its element base class.
 */
using System;

namespace Autodesk.Revit.Proxy.DB.Electrical
{
    /// <summary>
    /// After construction the native set is reached one of two ways: through m_pOwnedObject when
    /// owned was true, otherwise through the weak reference, which never deletes its target.
    /// </summary>
    internal class ConduitSizesProxy : System.IDisposable
    {
        /// <summary>
        /// Created on every successful construction, even for owned sets. Dispose(true) can
        /// therefore dispose it without a null check, and after an owned set is released,
        /// IsValidObject falls back to this never-assigned reference.
        /// </summary>
        protected readonly Autodesk.Revit.ConduitSizeSetWeakRef m_wpRefObject;
        /// <summary>
        /// Non-null only while this proxy owns a set that has not yet been released.
        /// </summary>
        protected unsafe global::ConduitSizeSet* m_pOwnedObject;

        // constructors
        unsafe internal ConduitSizesProxy(global::ConduitSizeSet* @object, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
        {
            // The check runs before either field is set. If it throws, the finalizer of the
            // half-built proxy finds m_pOwnedObject null and releases nothing.
            if (@object == null)
            {
                throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship\2025_px64\Source\BuildingSystems\BuildingSystemsDBAPI\gensrc\APIConduitSizesProxy.cpp", 409, @"Autodesk::Revit::Proxy::DB::Electrical::ConduitSizesProxy::ConduitSizesProxy"), @"object");
            }
            m_wpRefObject = new Autodesk.Revit.ConduitSizeSetWeakRef();
            // With owned true this proxy becomes responsible for deleting the set. Otherwise it
            // only tracks the set and never deletes it.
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
        ~ConduitSizesProxy()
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
            // One read of the field serves the null test. When the field is already null the
            // method does nothing, so releasing twice is harmless.
            global::ConduitSizeSet* pOwnedObject = m_pOwnedObject;
            if (pOwnedObject != null)
            {
                // disposing is true only on the Dispose() path. There the set is destroyed
                // immediately: Delete runs the destructor, then Free returns the memory.
                if (disposing)
                {
                    // Call native destructor directly
                    global::ConduitSizeSet.Delete(pOwnedObject);
                    global::ConduitSizeSet.Free((System.IntPtr)pOwnedObject);
                }
                else
                {
                    // On the finalizer path, with a platform context present, the set is given to
                    // that context's hospice instead of being deleted here.
                    if (Autodesk.Revit.Internal.Globals.CurrentPlatformContext() != null)
                    {
                        global::DiscardedObjectsHospice* hospice = global::DiscardedObjectsHospice.GetObjectHospice(Autodesk.Revit.Internal.Globals.CurrentPlatformContext());
                        pOwnedObject = m_pOwnedObject;
                        global::DiscardedObjectsHospice.DiscardConduitSizeSet(hospice, pOwnedObject);
                    }
                    else
                    {
                        // Without a platform context, the set is deleted directly only during
                        // shutdown. In any other case no native call is made, yet the field below
                        // is still cleared.
                        if (Autodesk.Revit.Internal.Globals.IsShuttingDown())
                        {
                            pOwnedObject = m_pOwnedObject;
                            if (pOwnedObject != null)
                            {
                                global::ConduitSizeSet.Delete(pOwnedObject);
                                global::ConduitSizeSet.Free((System.IntPtr)pOwnedObject);
                            }
                        }
                    }
                }
                // Cleared on every branch. Later releases become no-ops, and getValidObject and
                // IsValidObject then fall back to the weak reference.
                m_pOwnedObject = null;
            }
        }

        /// <summary>
        /// True for any owned set not yet released. For a borrowed set, the answer comes from the
        /// weak reference, which reports whether the target still exists.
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
                // Keeps the proxy reachable until the check finishes, so the finalizer cannot
                // release the owned set in the middle of the call.
                System.GC.KeepAlive(this);
                return retVal;
            }
        }

        /// <summary>
        /// Prefers the owned pointer and otherwise asks the weak reference, whose getValidPtr may
        /// itself throw for a dead target. A null from either path raises
        /// InvalidObjectExceptionProxy here.
        /// </summary>
        protected unsafe global::ConduitSizeSet* getValidObject()
        {
            global::ConduitSizeSet* pRetVal;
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
                throw new Autodesk.Revit.Proxy.Exceptions.InvalidObjectExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship\2025_px64\Source\BuildingSystems\BuildingSystemsDBAPI\gensrc\APIConduitSizesProxy.cpp", 463, @"Autodesk::Revit::Proxy::DB::Electrical::ConduitSizesProxy::getValidObject"), @"Cannot access disposed object of type ConduitSizeSet.");
            }
            System.GC.KeepAlive(this);
            return pRetVal;
        }

        /// <summary>
        /// Type-named access to getValidObject; it throws under exactly the same conditions.
        /// </summary>
        unsafe internal global::ConduitSizeSet* getNativeObjectAsConduitSizeSet()
        {
            return getValidObject();
        }

        // Cleanup both the unmanaged and managed resources.
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // The finally block disposes the weak reference even if native deletion throws. The
            // finalizer path leaves m_wpRefObject alone, because that managed object has its own
            // finalizer.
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
        /// SuppressFinalize after releasing stops the finalizer from running later. A second
        /// Dispose finds both pointers cleared and does nothing.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Always owns its iterator. There is no weak reference, so once released the proxy has nothing
    /// to fall back to.
    /// </summary>
    internal class ConduitSizeSettingIteratorProxy : System.IDisposable
    {
        protected unsafe global::ConduitSizeSettingIterator* m_pOwnedObject;

        // constructors
        unsafe internal ConduitSizeSettingIteratorProxy(global::ConduitSizeSettingIterator* @object)
        {
            // Create managed object to access unmanaged native object.
            m_pOwnedObject = @object;
            // Do not handle throwing an exception in the constructor, because a half-constructed managed object will not be handled.
            if (@object == null)
            {
                // The field was assigned before this check, but a null argument leaves it null, so
                // the finalizer of the half-built proxy frees nothing.
                throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship\2025_px64\Source\BuildingSystems\BuildingSystemsDBAPI\gensrc\APIConduitSizesElemProxy.cpp", 32, @"Autodesk::Revit::Proxy::DB::Electrical::ConduitSizeSettingIteratorProxy::ConduitSizeSettingIteratorProxy"), @"object");
            }
        }

        // destructors
        ~ConduitSizeSettingIteratorProxy()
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
            global::ConduitSizeSettingIterator* pOwnedObject = m_pOwnedObject;
            if (pOwnedObject != null)
            {
                // Direct release: Delete runs the destructor, then ProxyUtility.delete frees the
                // block. The shutdown path below uses the same size value.
                if (disposing)
                {
                    // Call native destructor directly
                    global::ConduitSizeSettingIterator.Delete(pOwnedObject);
                    Autodesk.Revit.ProxyUtility.delete(pOwnedObject, 32);
                }
                else
                {
                    // Finalizer path, same policy as ConduitSizesProxy: hand the iterator to the
                    // hospice when a platform context exists, and delete directly only during
                    // shutdown.
                    if (Autodesk.Revit.Internal.Globals.CurrentPlatformContext() != null)
                    {
                        global::DiscardedObjectsHospice* hospice = global::DiscardedObjectsHospice.GetObjectHospice(Autodesk.Revit.Internal.Globals.CurrentPlatformContext());
                        pOwnedObject = m_pOwnedObject;
                        global::DiscardedObjectsHospice.DiscardConduitSizeSettingIterator(hospice, pOwnedObject);
                    }
                    else
                    {
                        if (Autodesk.Revit.Internal.Globals.IsShuttingDown())
                        {
                            pOwnedObject = m_pOwnedObject;
                            if (pOwnedObject != null)
                            {
                                global::ConduitSizeSettingIterator.Delete(pOwnedObject);
                                Autodesk.Revit.ProxyUtility.delete(pOwnedObject, 32);
                            }
                        }
                    }
                }
                // Cleared on every branch, so a repeated release does nothing and later access
                // throws.
                m_pOwnedObject = null;
            }
        }

        /// <summary>
        /// With no fallback, any call after Dispose throws InvalidObjectExceptionProxy with a
        /// disposed-object message.
        /// </summary>
        protected unsafe global::ConduitSizeSettingIterator* getValidObject()
        {
            global::ConduitSizeSettingIterator* pRetVal = m_pOwnedObject;
            if (pRetVal == null)
            {
                throw new Autodesk.Revit.Proxy.Exceptions.InvalidObjectExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"F:\Ship\2025_px64\Source\BuildingSystems\BuildingSystemsDBAPI\gensrc\APIConduitSizesElemProxy.cpp", 176, @"Autodesk::Revit::Proxy::DB::Electrical::ConduitSizeSettingIteratorProxy::getValidObject"), @"Cannot access disposed object of type ConduitSizeSettingIterator.");
            }
            return pRetVal;
        }

        unsafe internal global::ConduitSizeSettingIterator* getNativeObjectAsConduitSizeSettingIterator()
        {
            return getValidObject();
        }

        // Cleanup both the unmanaged and managed resources.
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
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
        /// Only the iterator needs freeing here, so, unlike ConduitSizesProxy, Dispose(true) has no
        /// weak reference to dispose afterwards.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Holds no native pointer of its own. Disposal runs the ReleaseUnmanagedResources hook, empty
    /// here but overridable, and then always reaches ElementProxy.Dispose with the same flag.
    /// </summary>
    internal class ConduitSizeSettingsProxy : Autodesk.Revit.Proxy.DB.ElementProxy
    {
        // destructors
        private void ReleaseOnDispose()
        {
            ReleaseUnmanagedResources(true);
        }

        private void ReleaseOnFinalize()
        {
            ReleaseUnmanagedResources(false);
        }

        internal virtual void ReleaseUnmanagedResources([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
        }

        // Cleanup the unmanaged and managed resources.
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // The try/finally guarantees base.Dispose runs even if the release hook throws.
            if (disposing)
            {
                // Standard dispose() call. Release both unmanaged and managed resources.
                try
                {
                    ReleaseOnDispose();
                }
                finally
                {
                    // Call the actual dispose method of base class, which will release its own resources as well.
                    base.Dispose(true);
                }
            }
            else
            {
                // GC.Finalize() is calling this method. Release unmanaged resources only.
                try
                {
                    ReleaseOnFinalize();
                }
                finally
                {
                    // Call the real Finalize() of our base class, GC.Finalize(), following the Microsoft Pattern.
                    base.Dispose(false);
                }
            }
        }
    }
}
