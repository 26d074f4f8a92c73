/*
 * Checks every Module1 creator and proxy-to-native converter at once by finding them by name
 * through reflection, plus a few behaviours that need their own cases. Each creator is called with
 * owned false and then true. The proxy it returns must be of the type named before the first
 * underscore of the creator's name, must wrap the given pointer, and must keep the owned flag.
 * Each converter must write its proxy's pointer into the slot it is given. With a null proxy, a
 * converter must leave the slot alone, write null into it, or throw, depending on the parameter it
 * gets.
 */
using System;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Electrical;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

namespace MepProxy.Tests
{
    /// <summary>
    /// The creators Module1 registers for the host, and the proxy-to-native converters.
    /// </summary>
    public unsafe class ElementAndConverterTests : HostTest
    {
        /// <summary>
        /// GetField with NonPublic does not return private fields that a base class declares, so
        /// the loop climbs from the runtime type one level at a time. The first level that has
        /// m_owned gives that bool. Otherwise a non-null m_pOwnedObject counts as owned. If no
        /// level has either field, the result is null and the equality check fails.
        /// </summary>
        private static bool? OwnedFlag(object proxy)
        {
            for (Type t = proxy.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo owned = t.GetField("m_owned", BindingFlags.Instance | BindingFlags.NonPublic);
                if (owned != null)
                    return (bool)owned.GetValue(proxy);
                FieldInfo pointer = t.GetField("m_pOwnedObject", BindingFlags.Instance | BindingFlags.NonPublic);
                if (pointer != null)
                    return Pointer.Unbox(pointer.GetValue(proxy)) != null;
            }
            return null;
        }

        [Fact]
        public void EveryCreatorReturnsItsProxyOverThePointerWithTheOwnedFlag()
        {
            MethodInfo[] creators = Natives.Module1Methods(m => m.Name.EndsWith("_Creator"));
            // The count floor makes the test fail if the name filter stops matching, rather than
            // pass with an empty loop.
            Assert.True(creators.Length > 60);
            foreach (MethodInfo creator in creators)
            {
                Type pointerType = creator.GetParameters()[0].ParameterType;
                foreach (bool owned in new[] { false, true })
                {
                    IntPtr p = Natives.New(pointerType);
                    // The raw IntPtr is boxed as the creator's own pointer type so that reflection
                    // accepts it as the first argument.
                    object proxy = creator.Invoke(null, new[] { Natives.Box(p, pointerType), owned });
                    // For example, WireTypeProxy_RbsWireType_Creator must return a WireTypeProxy.
                    Assert.Equal(creator.Name.Substring(0, creator.Name.IndexOf('_')), proxy.GetType().Name);
                    Assert.Equal(p, Natives.NativeOf(proxy, pointerType));
                    Assert.Equal(owned, OwnedFlag(proxy));
                }
            }
        }

        [Fact]
        public void ElementDisposeRunsEveryLevelDownToTheElement()
        {
            var tray = NativeHost.Create<CableTray>();
            var proxy = new CableTrayProxy(tray, false);
            Assert.True(proxy.getNativeObjectAsElement() == (Element*)tray);
            proxy.Dispose();
            // After Dispose, the element getter throws instead of giving back the stale pointer.
            Assert.Throws<InvalidObjectExceptionProxy>(() => proxy.getNativeObjectAsElement());
            // The proxy was built with owned false, so disposing it must leave the host object
            // alive.
            Assert.True(NativeHost.IsAlive(tray));
            Assert.Throws<ArgumentNullExceptionProxy>(() => new CableTrayProxy(null, false));
        }

        [Fact]
        public void TemperatureRatingTypeGivesItsPointerOnlyForItsRuntimeClass()
        {
            var rating = NativeHost.Create<RbsWireTemperatureRatingType>();
            var proxy = (TemperatureRatingTypeProxy)Module1.TemperatureRatingTypeProxy_RbsWireTemperatureRatingType_Creator(rating, false);
            Assert.True(proxy.getNativeObjectAsRbsWireTemperatureRatingType() == rating);

            var other = (RbsWireTemperatureRatingType*)NativeHost.Create<RbsWireType>();
            var mistaken = (TemperatureRatingTypeProxy)Module1.TemperatureRatingTypeProxy_RbsWireTemperatureRatingType_Creator(other, false);
            // A pointer to some other host class, cast to the rating type, gives null, so the
            // getter goes by the object's runtime class and not by the static pointer type.
            Assert.True(mistaken.getNativeObjectAsRbsWireTemperatureRatingType() == null);
        }

        private static MethodInfo[] Converters() => Natives.Module1Methods(m => m.Name.StartsWith("ManagedToNative") || m.Name.StartsWith("ToNative") || (m.Name.StartsWith("Marshal") && m.Name.EndsWith("ToNative")));

        // A proxy of the converter's proxy type over a new stand-in object: a borrowing one, or an
        // owning one where the type only owns.
        private static object ProxyOver(Type proxyType, out IntPtr native)
        {
            ConstructorInfo ctor = Natives.PointerConstructor(proxyType);
            Type pointerType = ctor.GetParameters()[0].ParameterType;
            native = Natives.New(pointerType);
            object[] arguments = ctor.GetParameters().Length == 2 ? new[] { Natives.Box(native, pointerType), false } : new[] { Natives.Box(native, pointerType) };
            return ctor.Invoke(arguments);
        }

        [Fact]
        public void EveryConverterWritesTheProxysPointer()
        {
            MethodInfo[] converters = Converters();
            // This floor does the same job as the one for creators.
            Assert.True(converters.Length > 35);
            foreach (MethodInfo converter in converters)
            {
                ParameterInfo[] parameters = converter.GetParameters();
                object proxy = ProxyOver(parameters[0].ParameterType, out IntPtr native);
                IntPtr slot = IntPtr.Zero;
                // The IntPtr local is boxed as the converter's pointer-to-pointer parameter, so
                // the converter's write lands directly in slot.
                converter.Invoke(null, new[] { proxy, Pointer.Box(&slot, parameters[1].ParameterType), null });
                Assert.Equal(native, slot);
            }
        }

        [Fact]
        public void ConvertersTreatANullProxyByTheirParameter()
        {
            var insertNull = new ManagedProxyToNativeParameter("duct", ManagedProxyToNativeOption.ManagedProxyToNativeOption_InsertNullPtr);
            var refuseNull = new ManagedProxyToNativeParameter("pipe", default(ManagedProxyToNativeOption));
            foreach (MethodInfo converter in Converters())
            {
                Type slotType = converter.GetParameters()[1].ParameterType;
                // The nonzero start value shows whether the converter wrote to the slot at all.
                IntPtr slot = (IntPtr)0x5150;
                converter.Invoke(null, new[] { null, Pointer.Box(&slot, slotType), null });
                // With a null proxy and no parameter, the slot is left untouched.
                Assert.Equal((IntPtr)0x5150, slot);
                converter.Invoke(null, new[] { null, Pointer.Box(&slot, slotType), insertNull });
                // The InsertNullPtr option turns a null proxy into a written null pointer.
                Assert.Equal(IntPtr.Zero, slot);
                // The slot is boxed outside the lambda so that slot is never captured, since C#
                // does not allow taking the address of a captured local.
                object boxedSlot = Pointer.Box(&slot, slotType);
                // The default option refuses a null proxy, and the exception carries the
                // parameter's name ("pipe").
                Assert.Equal("pipe", Assert.Throws<ArgumentNullExceptionProxy>(() => Natives.Call(converter, null, null, boxedSlot, refuseNull)).ParamName);
            }
        }
    }
}
