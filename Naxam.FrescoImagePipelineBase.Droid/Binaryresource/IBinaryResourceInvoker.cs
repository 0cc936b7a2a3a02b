/*
 * Lets C# call any Java object that implements com/facebook/binaryresource/BinaryResource through
 * JNI. The constructor checks the handle's type and keeps the object's own runtime class in a
 * global reference. Each of the three calls looks up its method ID against that class on first
 * use, caches it in a field, then invokes it on the wrapped handle. Dispose deletes the global
 * reference before the base releases the object.
 */
using System;
using System.IO;
using Android.Runtime;

namespace Com.Facebook.Binaryresource
{
	[global::Android.Runtime.Register ("com/facebook/binaryresource/BinaryResource", DoNotGenerateAcw=true)]
	internal class IBinaryResourceInvoker : global::Java.Lang.Object, IBinaryResource {

		/// <summary>
		/// Resolved once for the type and used only by Validate's type check; method lookups go
		/// through class_ref instead.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/facebook/binaryresource/BinaryResource");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IBinaryResourceInvoker); }
		}

		IntPtr class_ref;

		public static IBinaryResource GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IBinaryResource> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.facebook.binaryresource.BinaryResource"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing after the delete keeps a second Dispose from deleting the same global
			// reference twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBinaryResourceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// Unlike the local reference, a global one outlives this native frame, so the class
			// stays usable for later method lookups.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		IntPtr id_openStream;
		public Stream OpenStream ()
		{
			if (id_openStream == IntPtr.Zero)
				id_openStream = JNIEnv.GetMethodID (class_ref, "openStream", "()Ljava/io/InputStream;");
			return global::Android.Runtime.InputStreamInvoker.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_openStream), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_read;
		public byte[] Read ()
		{
			if (id_read == IntPtr.Zero)
				id_read = JNIEnv.GetMethodID (class_ref, "read", "()[B");
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_read), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		IntPtr id_size;
		public long Size ()
		{
			if (id_size == IntPtr.Zero)
				id_size = JNIEnv.GetMethodID (class_ref, "size", "()J");
			return JNIEnv.CallLongMethod (Handle, id_size);
		}
	}
}
