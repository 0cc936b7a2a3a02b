// Stand-in for Xamarin.Android's Java.Lang, Java.IO and Java.Interop types that the bindings
// name: a managed object with a Java half in the Java VM stand-in.
using System;
using System.Linq;
using System.Reflection;
using Android.Runtime;
using Java.Vm;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject
    {
        /// <summary>A managed object gets a Java half of its own class.</summary>
        public unsafe Object()
        {
            SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V", null), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, "()V", null);
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero)
                SetHandle(handle, transfer);
        }

        public IntPtr Handle { get; private set; }

        protected virtual IntPtr ThresholdClass => IntPtr.Zero;
        protected virtual Type ThresholdType => typeof(Object);

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = JNIEnv.NewGlobalRef(value);
            if (transfer == JniHandleOwnership.TransferLocalRef)
                JNIEnv.DeleteLocalRef(value);
            if (JavaVM.Target(Handle) is JObject java && java.Peer == null)
                java.Peer = this;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            JNIEnv.DeleteGlobalRef(Handle);
            Handle = IntPtr.Zero;
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
            GetObject<T>(handle, transfer);

        /// <summary>
        /// The managed object behind a Java object: its own peer, or else a wrapper of the type
        /// asked for (an interface's or abstract class's invoker).
        /// </summary>
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            if (handle == IntPtr.Zero)
                return null;
            var java = JavaVM.Target(handle) as JObject;
            if (java?.Peer is T peer)
            {
                if (transfer == JniHandleOwnership.TransferLocalRef)
                    JNIEnv.DeleteLocalRef(handle);
                return peer;
            }
            var type = typeof(T);
            if (type.IsInterface)
                type = type.Assembly.GetType(type.GetCustomAttribute<RegisterAttribute>().Connector, true);
            else if (type.IsAbstract)
                type = type.Assembly.GetType(type.FullName + "Invoker", true);
            var ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null);
            return (T)JavaVM.Unwrapped(() => ctor.Invoke(new object[] { handle, transfer }));
        }
    }

    [Register("java/lang/Class", DoNotGenerateAcw = true)]
    public sealed class Class : Object
    {
        internal Class(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("java/lang/Integer", DoNotGenerateAcw = true)]
    public sealed class Integer : Object
    {
        internal Integer(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    /// <summary>A Java exception, thrown in .NET as an Exception.</summary>
    [Register("java/lang/Throwable", DoNotGenerateAcw = true)]
    public class Throwable : System.Exception, IJavaObject
    {
        public Throwable(string message) : base(message) { }
        /// <summary>
        /// There is no Java half here: Handle is always zero and Dispose does nothing, unlike
        /// Xamarin.Android's Throwable, which is bound to a Java throwable object.
        /// </summary>
        public IntPtr Handle => IntPtr.Zero;
        public void Dispose() { }
    }
}

namespace Java.IO
{
    [Register("java/io/IOException", DoNotGenerateAcw = true)]
    public class IOException : Java.Lang.Throwable
    {
        public IOException(string message) : base(message) { }
    }
}

namespace Java.Interop
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
    public class JavaTypeParameters : Attribute
    {
        public JavaTypeParameters(string[] typeParameters) { TypeParameters = typeParameters; }
        public string[] TypeParameters { get; }
    }
}
