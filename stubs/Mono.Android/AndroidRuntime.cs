// Stand-in for Xamarin.Android's runtime (Mono.Android), which no registry here serves: the
// members of Android.Runtime that the resource ids and the Fresco bindings call, over the Java
// VM stand-in in JavaVM.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Java.Vm;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor | AttributeTargets.Field)]
    public class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
        public string Name { get; }
        public string Signature { get; }
        public string Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2
    }

    /// <summary>One argument of a JNI call: a primitive in j, or an object handle in l.</summary>
    public struct JValue
    {
        internal long j;
        internal IntPtr l;

        public JValue(bool value) : this() { j = value ? 1 : 0; }
        public JValue(int value) : this() { j = value; }
        public JValue(long value) : this() { j = value; }
        public JValue(IntPtr value) : this() { l = value; }
        public JValue(IJavaObject value) : this() { l = value?.Handle ?? IntPtr.Zero; }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// The delegate is given back unchanged, whereas Xamarin.Android wraps it so that a managed
        /// exception thrown in the handler is caught before it reaches Java.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public static class ResourceIdManager
    {
        /// <summary>Ids are the constants that aapt gave, so there is nothing to update.</summary>
        public static void UpdateIdValues() { }
    }

    public static unsafe class JNIEnv
    {
        public static IntPtr FindClass(string classname) => JavaVM.NewRef(JavaVM.FindClass(classname));

        public static IntPtr FindClass(string classname, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle == IntPtr.Zero)
                cachedJniClassHandle = FindClass(classname);
            return cachedJniClassHandle;
        }

        public static IntPtr GetObjectClass(IntPtr jobject) => JavaVM.NewRef(JavaVM.ClassOf(JavaVM.Target(jobject)));
        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) => JavaVM.ClassOf(JavaVM.Target(obj)).IsA((JavaClass)JavaVM.Target(clazz));
        public static string GetClassNameFromInstance(IntPtr jobject) => JavaVM.ClassOf(JavaVM.Target(jobject)).Name.Replace('/', '.');
        /// <summary>
        /// Local and global references share one table here. NewGlobalRef only adds another handle
        /// to the same object, and DeleteLocalRef and DeleteGlobalRef both just remove the entry.
        /// JNI keeps the two kinds apart and frees local references when the native frame returns.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr jobject) => JavaVM.NewRef(JavaVM.Target(jobject));
        public static void DeleteGlobalRef(IntPtr jobject) => JavaVM.DeleteRef(jobject);
        public static void DeleteLocalRef(IntPtr jobject) => JavaVM.DeleteRef(jobject);
        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : NewGlobalRef(value.Handle);

        /// <summary>
        /// The class is ignored and any name and signature gets an id, so a missing method shows up
        /// only when it is called. JNI's GetMethodID throws NoSuchMethodError at this point
        /// instead.
        /// </summary>
        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => JavaVM.MethodId(name, signature);

        static object Call(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* args)
        {
            string key = JavaVM.MethodKey(jmethod);
            int split = key.IndexOf('(');
            object target = JavaVM.Target(jobject);
            var start = jclass == IntPtr.Zero ? JavaVM.ClassOf(target) : (JavaClass)JavaVM.Target(jclass);
            return JavaVM.Call(target, start, key.Substring(0, split), key.Substring(split), JavaVM.Arguments(key, args));
        }

        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) => CallObjectMethod(jobject, jmethod, null);
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => JavaVM.NewRef(Call(jobject, IntPtr.Zero, jmethod, parms));
        public static long CallLongMethod(IntPtr jobject, IntPtr jmethod) => CallLongMethod(jobject, jmethod, null);
        public static long CallLongMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => (long)Call(jobject, IntPtr.Zero, jmethod, parms);
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => (int)Call(jobject, IntPtr.Zero, jmethod, parms);
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) => CallBooleanMethod(jobject, jmethod, null);
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => (bool)Call(jobject, IntPtr.Zero, jmethod, parms);
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) => Call(jobject, IntPtr.Zero, jmethod, null);
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Call(jobject, IntPtr.Zero, jmethod, parms);

        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => CallNonvirtualObjectMethod(jobject, jclass, jmethod, null);
        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => JavaVM.NewRef(Call(jobject, jclass, jmethod, parms));
        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => (bool)Call(jobject, jclass, jmethod, parms);
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => Call(jobject, jclass, jmethod, null);
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Call(jobject, jclass, jmethod, parms);

        /// <summary>A new Java object of the class, its constructor not yet run.</summary>
        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) =>
            JavaVM.NewRef(Allocate((JavaClass)JavaVM.Target(jclass)));

        /// <summary>The Java half of a managed subclass, its constructor not yet run.</summary>
        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, JValue* constructorParameters) =>
            JavaVM.NewRef(Allocate(JavaVM.ClassForManagedType(type)));

        static JObject Allocate(JavaClass javaClass)
        {
            var body = javaClass;
            while (body.Body == null)
                body = body.Super;
            var instance = (JObject)Activator.CreateInstance(body.Body);
            instance.Class = javaClass;
            return instance;
        }

        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) =>
            Call(instance, jclass, constructorId, constructorParameters);

        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, JValue* constructorParameters) =>
            Call(instance, IntPtr.Zero, JavaVM.MethodId("<init>", jniCtorSignature), constructorParameters);

        /// <summary>
        /// element_type is ignored, and the caller gets a copy of the stored .NET array with its
        /// own element type. Xamarin.Android instead builds an array of element_type from the Java
        /// elements.
        /// </summary>
        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            var array = (Array)((Array)JavaVM.Target(array_ptr))?.Clone();
            if (transfer == JniHandleOwnership.TransferLocalRef)
                DeleteLocalRef(array_ptr);
            return array;
        }
    }

    /// <summary>A Java java.util.Map, here a dictionary of Java objects by key.</summary>
    public static class JavaDictionary<K, V> where V : class, IJavaObject
    {
        /// <summary>
        /// The result is a one-time copy with values wrapped as V, so later changes to it or to the
        /// Java map do not reach the other. Xamarin.Android's result is backed by the Java map
        /// itself.
        /// </summary>
        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var map = (System.Collections.IDictionary)JavaVM.Target(handle);
            if (transfer == JniHandleOwnership.TransferLocalRef)
                JNIEnv.DeleteLocalRef(handle);
            return map?.Keys.Cast<K>().ToDictionary(k => k, k => Java.Lang.Object.GetObject<V>(JavaVM.NewRef(map[k]), JniHandleOwnership.TransferLocalRef));
        }

        public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary) =>
            JavaVM.NewRef(dictionary?.ToDictionary(p => p.Key, p => JavaVM.Target(p.Value.Handle)));
    }

    /// <summary>A Java java.io.InputStream as a Stream; Java streams here are Streams.</summary>
    public static class InputStreamInvoker
    {
        public static Stream FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => StreamFrom(handle, transfer);

        internal static Stream StreamFrom(IntPtr handle, JniHandleOwnership transfer)
        {
            var stream = (Stream)JavaVM.Target(handle);
            if (transfer == JniHandleOwnership.TransferLocalRef)
                JNIEnv.DeleteLocalRef(handle);
            return stream;
        }
    }

    public static class OutputStreamInvoker
    {
        public static Stream FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => InputStreamInvoker.StreamFrom(handle, transfer);
    }

    public static class OutputStreamAdapter
    {
        public static IntPtr ToLocalJniHandle(Stream stream) => JavaVM.NewRef(stream);
    }
}
