/*
 * Binds the Java callback interface com/facebook/cache/common/WriterCallback in both directions.
 * When a managed class implements IWriterCallback, Java reaches it through the registered handler:
 * GetWrite_Ljava_io_OutputStream_Handler builds a native delegate once, and
 * n_Write_Ljava_io_OutputStream_ wraps the Java receiver and OutputStream before calling the
 * managed Write. IWriterCallbackInvoker covers the other direction, a Java implementation used
 * from C#. Its Write turns the managed Stream into a Java OutputStream handle, calls write through
 * a cached method ID, then frees that handle.
 */
using System;
using System.IO;
using Android.Runtime;

namespace Com.Facebook.Cache.Common
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.cache.common']/interface[@name='WriterCallback']"
	[global::Android.Runtime.Register ("com/facebook/cache/common/WriterCallback", "", "Com.Facebook.Cache.Common.IWriterCallbackInvoker")]
	public partial interface IWriterCallback : global::Android.Runtime.IJavaObject, global::System.IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.cache.common']/interface[@name='WriterCallback']/method[@name='write' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[global::Android.Runtime.Register ("write", "(Ljava/io/OutputStream;)V", "GetWrite_Ljava_io_OutputStream_Handler:Com.Facebook.Cache.Common.IWriterCallbackInvoker, Naxam.FrescoImagePipelineBase.Droid")]
		void Write (global::System.IO.Stream p0);
	}

	[global::Android.Runtime.Register ("com/facebook/cache/common/WriterCallback", DoNotGenerateAcw=true)]
	internal class IWriterCallbackInvoker : global::Java.Lang.Object, IWriterCallback {

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/facebook/cache/common/WriterCallback");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IWriterCallbackInvoker); }
		}

		IntPtr class_ref;

		public static IWriterCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IWriterCallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.facebook.cache.common.WriterCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IWriterCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Held in a static field so one delegate is built and reused, and it stays reachable while
		/// native code may call it.
		/// </summary>
		static Delegate cb_write_Ljava_io_OutputStream_;
#pragma warning disable 0169
		static Delegate GetWrite_Ljava_io_OutputStream_Handler ()
		{
			if (cb_write_Ljava_io_OutputStream_ == null)
				cb_write_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Write_Ljava_io_OutputStream_);
			return cb_write_Ljava_io_OutputStream_;
		}

		static void n_Write_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Cache.Common.IWriterCallback __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Cache.Common.IWriterCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer: the calling Java frame owns native_p0, so the wrapping stream does
			// not take over or free that reference.
			global::System.IO.Stream p0 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Write (p0);
		}
#pragma warning restore 0169

		IntPtr id_write_Ljava_io_OutputStream_;
		public unsafe void Write (global::System.IO.Stream p0)
		{
			if (id_write_Ljava_io_OutputStream_ == IntPtr.Zero)
				id_write_Ljava_io_OutputStream_ = JNIEnv.GetMethodID (class_ref, "write", "(Ljava/io/OutputStream;)V");
			// The adapter yields a local reference owned by this method; it is deleted after the
			// call so repeated writes do not pile up local references.
			IntPtr native_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p0);
			// One argument slot on the stack, matching the single OutputStream parameter in the
			// signature (Ljava/io/OutputStream;)V.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_write_Ljava_io_OutputStream_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}
}
