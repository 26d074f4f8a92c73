using System;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.Proxy.DB;

namespace MepProxy.Tests
{
    /// <summary>
    /// Reflection over Module1 and the proxies, for the tests that run a rule over every function
    /// or class of a kind.
    /// </summary>
    internal static unsafe class Natives
    {
        private static readonly MethodInfo s_create = typeof(NativeHost).GetMethod(nameof(NativeHost.Create), BindingFlags.Static | BindingFlags.NonPublic);

        internal static MethodInfo[] Module1Methods(Func<MethodInfo, bool> where) =>
            typeof(Module1).GetMethods(BindingFlags.Static | BindingFlags.NonPublic).Where(where).ToArray();

        // A new stand-in object of the struct that a T* parameter points at.
        internal static IntPtr New(Type pointerType) =>
            (IntPtr)Pointer.Unbox(s_create.MakeGenericMethod(pointerType.GetElementType()).Invoke(null, null));

        internal static object Box(IntPtr p, Type pointerType) => Pointer.Box((void*)p, pointerType);

        internal static IntPtr Unbox(object boxed) => (IntPtr)Pointer.Unbox(boxed);

        // The proxy's pointer, read through the native getter of the type it was built over, or
        // from the API object base where the proxy has no getter of its own.
        internal static IntPtr NativeOf(object proxy, Type pointerType)
        {
            MethodInfo getter = proxy.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Where(m => m.Name.StartsWith("getNativeObjectAs") && m.GetParameters().Length == 0)
                .OrderBy(m => m.ReturnType == pointerType ? 0 : 1).FirstOrDefault();
            if (getter == null)
                return (IntPtr)(long)typeof(APIObjectProxy).GetField("m_pObject", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(proxy);
            return Unbox(Call(getter, proxy));
        }

        // The constructor that takes the proxy's native pointer: the one with the owned flag, else the
        // owning one-argument form.
        internal static ConstructorInfo PointerConstructor(Type proxyType) =>
            proxyType.GetConstructors(BindingFlags.Instance | BindingFlags.NonPublic)
                .Where(c => c.GetParameters().Length is 1 or 2 && c.GetParameters()[0].ParameterType.IsPointer)
                .OrderByDescending(c => c.GetParameters().Length).FirstOrDefault();

        // Invokes and unwraps the exception the invoked code threw.
        internal static object Call(MethodBase method, object target, params object[] arguments)
        {
            try
            {
                return method is ConstructorInfo ctor ? ctor.Invoke(arguments) : method.Invoke(target, arguments);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}
