/*
 * Wraps a Java object that implements the file cache contract so managed code can use it as
 * IFileCache and IDiskTrimmable. The constructor checks the handle against the Java FileCache
 * class and then keeps a global reference to the object's own class. Each outgoing call looks up
 * its method ID on that class once, caches it in an id_ field, and dispatches through JNIEnv with
 * arguments packed into a stack JValue array. Calls from Java go the other way through static n_
 * callbacks, which Get...Handler methods wrap lazily into cached delegates and which find the
 * managed peer and forward to it.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Facebook.Binaryresource;
using Com.Facebook.Cache.Common;
using Com.Facebook.Common.Time;
using Com.Facebook.Common.Disk;

namespace Com.Facebook.Cache.Disk
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.cache.disk']/interface[@name='FileCache']"
	[global::Android.Runtime.Register ("com/facebook/cache/disk/FileCache", DoNotGenerateAcw=true)]
	internal class IFileCacheInvoker : global::Java.Lang.Object, global::Com.Facebook.Cache.Disk.IFileCache, global::Com.Facebook.Common.Disk.IDiskTrimmable {

		/// <summary>
		/// Static reference to the FileCache interface class, resolved when the type is first used
		/// and shared by all instances; Validate tests incoming handles against it, and Dispose
		/// leaves it untouched.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/facebook/cache/disk/FileCache");

		/// <summary>
		/// The Java.Lang.Object base reads this and ThresholdType to know which Java class and
		/// managed type this peer stands for; here that is the wrapped object's own class held in
		/// class_ref, which is zero after Dispose.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IFileCacheInvoker); }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, set in the constructor and
		/// deleted in Dispose; every GetMethodID lookup below runs against it, so members must not
		/// be used after Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides the base GetObject so callers get the instance typed as IFileCache; the transfer
		/// flag decides whether the wrapper takes over the handle's reference or leaves it with the
		/// caller.
		/// </summary>
		public static new IFileCache GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Facebook.Cache.Disk.IFileCache> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor's base call, before the handle is stored, so a handle whose
		/// object does not implement FileCache raises InvalidCastException naming the object's
		/// actual Java class and no wrapper is created.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.facebook.cache.disk.FileCache"));
			return handle;
		}

		/// <summary>
		/// Deletes the class reference only while one is held and then zeroes it, so a second
		/// Dispose does not delete the same global reference twice; the base disposal then handles
		/// the object reference.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference that lives only for the current native frame,
		/// so it is promoted to a global reference for the life of the invoker and the local one is
		/// freed at once rather than left in the local reference table.
		/// </summary>
		public IFileCacheInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for Java calls into getCount; it stays null until GetGetCountHandler
		/// first runs and is reused after that.
		/// </summary>
		static Delegate cb_getCount;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request and returns the cached one afterwards;
		/// JNINativeWrapper.CreateDelegate wraps n_GetCount so it can be invoked from Java.
		/// </summary>
		static Delegate GetGetCountHandler ()
		{
			if (cb_getCount == null)
				cb_getCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetCount);
			return cb_getCount;
		}

		/// <summary>
		/// Java-to-managed entry point: the managed peer for native__this is looked up with
		/// DoNotTransfer because the reference still belongs to the Java caller, and its Count is
		/// returned as a Java long.
		/// </summary>
		static long n_GetCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Cache.Disk.IFileCache __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Cache.Disk.IFileCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Count;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getCount, zero until first use; IDs are cached per instance because they
		/// come from this instance's class_ref.
		/// </summary>
		IntPtr id_getCount;
		/// <summary>
		/// Descriptor ()J means no arguments and a long result, matching the property type; the
		/// call reaches whichever getCount the wrapped object's class implements.
		/// </summary>
		public long Count {
			get {
				if (id_getCount == IntPtr.Zero)
					id_getCount = JNIEnv.GetMethodID (class_ref, "getCount", "()J");
				return JNIEnv.CallLongMethod  (Handle, id_getCount);
			}
		}

		static Delegate cb_getDumpInfo;
#pragma warning disable 0169
		static Delegate GetGetDumpInfoHandler ()
		{
			if (cb_getDumpInfo == null)
				cb_getDumpInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDumpInfo);
			return cb_getDumpInfo;
		}

		/// <summary>
		/// ToLocalJniHandle gives the Java caller a new local reference to the managed result,
		/// which the caller then owns.
		/// </summary>
		static IntPtr n_GetDumpInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Cache.Disk.IFileCache __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Cache.Disk.IFileCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DumpInfo);
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor refers to DiskDumpInfo nested inside the Java DiskStorage class, marked
		/// by the $.
		/// </summary>
		IntPtr id_getDumpInfo;
		/// <summary>
		/// CallObjectMethod returns a local reference; TransferLocalRef passes ownership of it to
		/// the resulting wrapper, so reading the property does not leave a local reference behind.
		/// </summary>
		public global::Com.Facebook.Cache.Disk.DiskStorageDiskDumpInfo DumpInfo {
			get {
				if (id_getDumpInfo == IntPtr.Zero)
					id_getDumpInfo = JNIEnv.GetMethodID (class_ref, "getDumpInfo", "()Lcom/facebook/cache/disk/DiskStorage$DiskDumpInfo;");
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Cache.Disk.DiskStorageDiskDumpInfo> (JNIEnv.CallObjectMethod  (Handle, id_getDumpInfo), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_isEnabled;
#pragma warning disable 0169
		static Delegate GetIsEnabledHandler ()
		{
			if (cb_isEnabled == null)
				cb_isEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEnabled);
			return cb_isEnabled;
		}

		static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Cache.Disk.IFileCache __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Cache.Disk.IFileCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsEnabled;
		}
#pragma warning restore 0169

		IntPtr id_isEnabled;
		/// <summary>
		/// Descriptor ()Z returns a Java boolean, which CallBooleanMethod maps directly to bool.
		/// </summary>
		public bool IsEnabled {
			get {
				if (id_isEnabled == IntPtr.Zero)
					id_isEnabled = JNIEnv.GetMethodID (class_ref, "isEnabled", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_isEnabled);
			}
		}

		static Delegate cb_getSize;
#pragma warning disable 0169
		static Delegate GetGetSizeHandler ()
		{
			if (cb_getSize == null)
				cb_getSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetSize);
			return cb_getSize;
		}

		static long n_GetSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Cache.Disk.IFileCache __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Cache.Disk.IFileCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Size;
		}
#pragma warning restore 0169

		IntPtr id_getSize;
		/// <summary>
		/// Same lookup-then-call pattern as Count, aimed at getSize with a long result.
		/// </summary>
		public long Size {
			get {
				if (id_getSize == IntPtr.Zero)
					id_getSize = JNIEnv.GetMethodID (class_ref, "getSize", "()J");
				return JNIEnv.CallLongMethod  (Handle, id_getSize);
			}
		}

		static Delegate cb_clearAll;
#pragma warning disable 0169
		static Delegate GetClearAllHandler ()
		{
			if (cb_clearAll == null)
				cb_clearAll = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearAll);
			return cb_clearAll;
		}

		static void n_ClearAll (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Cache.Disk.IFileCache __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Cache.Disk.IFileCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearAll ();
		}
#pragma warning restore 0169

		IntPtr id_clearAll;
		/// <summary>
		/// The Java method takes no arguments and returns void, so CallVoidMethod is given no
		/// argument array and nothing comes back.
		/// </summary>
		public void ClearAll ()
		{
			if (id_clearAll == IntPtr.Zero)
				id_clearAll = JNIEnv.GetMethodID (class_ref, "clearAll", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_clearAll);
		}

		static Delegate cb_clearOldEntries_J;
#pragma warning disable 0169
		static Delegate GetClearOldEntries_JHandler ()
		{
			if (cb_clearOldEntries_J == null)
				cb_clearOldEntries_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, long>) n_ClearOldEntries_J);
			return cb_clearOldEntries_J;
		}

		/// <summary>
		/// p0 arrives as a plain long, so unlike object parameters it needs no peer lookup and is
		/// passed to the managed ClearOldEntries unchanged.
		/// </summary>
		static long n_ClearOldEntries_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Facebook.Cache.Disk.IFileCache __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Cache.Disk.IFileCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ClearOldEntries (p0);
		}
#pragma warning restore 0169

		IntPtr id_clearOldEntries_J;
		/// <summary>
		/// A one-slot JValue array on the stack carries p0 to Java; for example
		/// ClearOldEntries(5000) sends 5000 as the J argument of (J)J and returns the Java long
		/// result unchanged. The unsafe modifier is required by the stackalloc pointer.
		/// </summary>
		public unsafe long ClearOldEntries (long p0)
		{
			if (id_clearOldEntries_J == IntPtr.Zero)
				id_clearOldEntries_J = JNIEnv.GetMethodID (class_ref, "clearOldEntries", "(J)J");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallLongMethod (Handle, id_clearOldEntries_J, __args);
		}

		static Delegate cb_getResource_Lcom_facebook_cache_common_CacheKey_;
#pragma warning disable 0169
		static Delegate GetGetResource_Lcom_facebook_cache_common_CacheKey_Handler ()
		{
			if (cb_getResource_Lcom_facebook_cache_common_CacheKey_ == null)
				cb_getResource_Lcom_facebook_cache_common_CacheKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetResource_Lcom_facebook_cache_common_CacheKey_);
			return cb_getResource_Lcom_facebook_cache_common_CacheKey_;
		}

		/// <summary>
		/// Both the cache and the key are wrapped with DoNotTransfer because Java still owns these
		/// references; the resource result goes back as a new local reference for the caller.
		/// </summary>
		static IntPtr n_GetResource_Lcom_facebook_cache_common_CacheKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Cache.Disk.IFileCache __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Cache.Disk.IFileCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Cache.Common.ICacheKey p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Cache.Common.ICacheKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetResource (p0));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getResource_Lcom_facebook_cache_common_CacheKey_;
		/// <summary>
		/// The key's JNI handle fills the single argument slot, and the returned BinaryResource
		/// reference is taken over by a managed IBinaryResource wrapper through TransferLocalRef.
		/// </summary>
		public unsafe global::Com.Facebook.Binaryresource.IBinaryResource GetResource (global::Com.Facebook.Cache.Common.ICacheKey p0)
		{
			if (id_getResource_Lcom_facebook_cache_common_CacheKey_ == IntPtr.Zero)
				id_getResource_Lcom_facebook_cache_common_CacheKey_ = JNIEnv.GetMethodID (class_ref, "getResource", "(Lcom/facebook/cache/common/CacheKey;)Lcom/facebook/binaryresource/BinaryResource;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			global::Com.Facebook.Binaryresource.IBinaryResource __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Binaryresource.IBinaryResource> (JNIEnv.CallObjectMethod (Handle, id_getResource_Lcom_facebook_cache_common_CacheKey_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_hasKey_Lcom_facebook_cache_common_CacheKey_;
#pragma warning disable 0169
		static Delegate GetHasKey_Lcom_facebook_cache_common_CacheKey_Handler ()
		{
			if (cb_hasKey_Lcom_facebook_cache_common_CacheKey_ == null)
				cb_hasKey_Lcom_facebook_cache_common_CacheKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_HasKey_Lcom_facebook_cache_common_CacheKey_);
			return cb_hasKey_Lcom_facebook_cache_common_CacheKey_;
		}

		static bool n_HasKey_Lcom_facebook_cache_common_CacheKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Cache.Disk.IFileCache __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Cache.Disk.IFileCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Cache.Common.ICacheKey p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Cache.Common.ICacheKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.HasKey (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_hasKey_Lcom_facebook_cache_common_CacheKey_;
		/// <summary>
		/// Marshals the key as GetResource does, but the result is a Java boolean, so there is no
		/// reference to manage on return.
		/// </summary>
		public unsafe bool HasKey (global::Com.Facebook.Cache.Common.ICacheKey p0)
		{
			if (id_hasKey_Lcom_facebook_cache_common_CacheKey_ == IntPtr.Zero)
				id_hasKey_Lcom_facebook_cache_common_CacheKey_ = JNIEnv.GetMethodID (class_ref, "hasKey", "(Lcom/facebook/cache/common/CacheKey;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_hasKey_Lcom_facebook_cache_common_CacheKey_, __args);
			return __ret;
		}

		static Delegate cb_hasKeySync_Lcom_facebook_cache_common_CacheKey_;
#pragma warning disable 0169
		static Delegate GetHasKeySync_Lcom_facebook_cache_common_CacheKey_Handler ()
		{
			if (cb_hasKeySync_Lcom_facebook_cache_common_CacheKey_ == null)
				cb_hasKeySync_Lcom_facebook_cache_common_CacheKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_HasKeySync_Lcom_facebook_cache_common_CacheKey_);
			return cb_hasKeySync_Lcom_facebook_cache_common_CacheKey_;
		}

		static bool n_HasKeySync_Lcom_facebook_cache_common_CacheKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Cache.Disk.IFileCache __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Cache.Disk.IFileCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Cache.Common.ICacheKey p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Cache.Common.ICacheKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.HasKeySync (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_hasKeySync_Lcom_facebook_cache_common_CacheKey_;
		/// <summary>
		/// Marshalling is identical to HasKey; only the Java method name hasKeySync differs, so the
		/// two IDs and names must stay paired when editing.
		/// </summary>
		public unsafe bool HasKeySync (global::Com.Facebook.Cache.Common.ICacheKey p0)
		{
			if (id_hasKeySync_Lcom_facebook_cache_common_CacheKey_ == IntPtr.Zero)
				id_hasKeySync_Lcom_facebook_cache_common_CacheKey_ = JNIEnv.GetMethodID (class_ref, "hasKeySync", "(Lcom/facebook/cache/common/CacheKey;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_hasKeySync_Lcom_facebook_cache_common_CacheKey_, __args);
			return __ret;
		}

		static Delegate cb_insert_Lcom_facebook_cache_common_CacheKey_Lcom_facebook_cache_common_WriterCallback_;
#pragma warning disable 0169
		static Delegate GetInsert_Lcom_facebook_cache_common_CacheKey_Lcom_facebook_cache_common_WriterCallback_Handler ()
		{
			if (cb_insert_Lcom_facebook_cache_common_CacheKey_Lcom_facebook_cache_common_WriterCallback_ == null)
				cb_insert_Lcom_facebook_cache_common_CacheKey_Lcom_facebook_cache_common_WriterCallback_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Insert_Lcom_facebook_cache_common_CacheKey_Lcom_facebook_cache_common_WriterCallback_);
			return cb_insert_Lcom_facebook_cache_common_CacheKey_Lcom_facebook_cache_common_WriterCallback_;
		}

		/// <summary>
		/// Three references arrive from Java, the cache, the key and the writer callback, and each
		/// is wrapped without taking ownership before Insert runs.
		/// </summary>
		static IntPtr n_Insert_Lcom_facebook_cache_common_CacheKey_Lcom_facebook_cache_common_WriterCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Facebook.Cache.Disk.IFileCache __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Cache.Disk.IFileCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Cache.Common.ICacheKey p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Cache.Common.ICacheKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Cache.Common.IWriterCallback p1 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Cache.Common.IWriterCallback> (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Insert (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_insert_Lcom_facebook_cache_common_CacheKey_Lcom_facebook_cache_common_WriterCallback_;
		/// <summary>
		/// Argument order must follow the descriptor: slot 0 holds the CacheKey and slot 1 the
		/// WriterCallback, and swapping them would pass objects of the wrong class to the Java
		/// method.
		/// </summary>
		public unsafe global::Com.Facebook.Binaryresource.IBinaryResource Insert (global::Com.Facebook.Cache.Common.ICacheKey p0, global::Com.Facebook.Cache.Common.IWriterCallback p1)
		{
			if (id_insert_Lcom_facebook_cache_common_CacheKey_Lcom_facebook_cache_common_WriterCallback_ == IntPtr.Zero)
				id_insert_Lcom_facebook_cache_common_CacheKey_Lcom_facebook_cache_common_WriterCallback_ = JNIEnv.GetMethodID (class_ref, "insert", "(Lcom/facebook/cache/common/CacheKey;Lcom/facebook/cache/common/WriterCallback;)Lcom/facebook/binaryresource/BinaryResource;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			global::Com.Facebook.Binaryresource.IBinaryResource __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Binaryresource.IBinaryResource> (JNIEnv.CallObjectMethod (Handle, id_insert_Lcom_facebook_cache_common_CacheKey_Lcom_facebook_cache_common_WriterCallback_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_probe_Lcom_facebook_cache_common_CacheKey_;
#pragma warning disable 0169
		static Delegate GetProbe_Lcom_facebook_cache_common_CacheKey_Handler ()
		{
			if (cb_probe_Lcom_facebook_cache_common_CacheKey_ == null)
				cb_probe_Lcom_facebook_cache_common_CacheKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Probe_Lcom_facebook_cache_common_CacheKey_);
			return cb_probe_Lcom_facebook_cache_common_CacheKey_;
		}

		static bool n_Probe_Lcom_facebook_cache_common_CacheKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Cache.Disk.IFileCache __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Cache.Disk.IFileCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Cache.Common.ICacheKey p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Cache.Common.ICacheKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Probe (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_probe_Lcom_facebook_cache_common_CacheKey_;
		/// <summary>
		/// Same shape as HasKey, aimed at the Java probe method.
		/// </summary>
		public unsafe bool Probe (global::Com.Facebook.Cache.Common.ICacheKey p0)
		{
			if (id_probe_Lcom_facebook_cache_common_CacheKey_ == IntPtr.Zero)
				id_probe_Lcom_facebook_cache_common_CacheKey_ = JNIEnv.GetMethodID (class_ref, "probe", "(Lcom/facebook/cache/common/CacheKey;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_probe_Lcom_facebook_cache_common_CacheKey_, __args);
			return __ret;
		}

		static Delegate cb_remove_Lcom_facebook_cache_common_CacheKey_;
#pragma warning disable 0169
		static Delegate GetRemove_Lcom_facebook_cache_common_CacheKey_Handler ()
		{
			if (cb_remove_Lcom_facebook_cache_common_CacheKey_ == null)
				cb_remove_Lcom_facebook_cache_common_CacheKey_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Remove_Lcom_facebook_cache_common_CacheKey_);
			return cb_remove_Lcom_facebook_cache_common_CacheKey_;
		}

		static void n_Remove_Lcom_facebook_cache_common_CacheKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Cache.Disk.IFileCache __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Cache.Disk.IFileCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Cache.Common.ICacheKey p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Cache.Common.ICacheKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Remove (p0);
		}
#pragma warning restore 0169

		IntPtr id_remove_Lcom_facebook_cache_common_CacheKey_;
		/// <summary>
		/// Passes the key in one slot; the descriptor declares remove as void, so CallVoidMethod is
		/// used and nothing is returned.
		/// </summary>
		public unsafe void Remove (global::Com.Facebook.Cache.Common.ICacheKey p0)
		{
			if (id_remove_Lcom_facebook_cache_common_CacheKey_ == IntPtr.Zero)
				id_remove_Lcom_facebook_cache_common_CacheKey_ = JNIEnv.GetMethodID (class_ref, "remove", "(Lcom/facebook/cache/common/CacheKey;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_remove_Lcom_facebook_cache_common_CacheKey_, __args);
		}

		/// <summary>
		/// TrimToMinimum and TrimToNothing implement IDiskTrimmable, which appears in the class's
		/// interface list, and follow the same no-argument void pattern as ClearAll.
		/// </summary>
		static Delegate cb_trimToMinimum;
#pragma warning disable 0169
		static Delegate GetTrimToMinimumHandler ()
		{
			if (cb_trimToMinimum == null)
				cb_trimToMinimum = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TrimToMinimum);
			return cb_trimToMinimum;
		}

		static void n_TrimToMinimum (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Cache.Disk.IFileCache __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Cache.Disk.IFileCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TrimToMinimum ();
		}
#pragma warning restore 0169

		IntPtr id_trimToMinimum;
		public void TrimToMinimum ()
		{
			if (id_trimToMinimum == IntPtr.Zero)
				id_trimToMinimum = JNIEnv.GetMethodID (class_ref, "trimToMinimum", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_trimToMinimum);
		}

		static Delegate cb_trimToNothing;
#pragma warning disable 0169
		static Delegate GetTrimToNothingHandler ()
		{
			if (cb_trimToNothing == null)
				cb_trimToNothing = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TrimToNothing);
			return cb_trimToNothing;
		}

		static void n_TrimToNothing (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Cache.Disk.IFileCache __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Cache.Disk.IFileCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TrimToNothing ();
		}
#pragma warning restore 0169

		IntPtr id_trimToNothing;
		/// <summary>
		/// As with TrimToMinimum, trimToNothing is looked up on the first call and the cached ID is
		/// reused afterwards.
		/// </summary>
		public void TrimToNothing ()
		{
			if (id_trimToNothing == IntPtr.Zero)
				id_trimToNothing = JNIEnv.GetMethodID (class_ref, "trimToNothing", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_trimToNothing);
		}

	}

}
