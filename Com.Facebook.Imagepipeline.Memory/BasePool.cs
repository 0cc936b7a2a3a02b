/*
 * Exposes a Java memory pool class to .NET through JNI. Each managed member looks up and caches a
 * Java method ID, then calls that method on the wrapped handle. A paired static handler and `n_`
 * callback let Java call back into managed overrides. Calls use virtual dispatch when the runtime
 * type equals ThresholdType and go nonvirtually to the Java class otherwise, so a managed subclass
 * calling its base reaches the Java implementation instead of looping into itself. Subclasses must
 * supply the abstract members; BasePoolInvoker does so by forwarding to Java for objects created
 * on the Java side.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Facebook.Imagepipeline.Memory {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.imagepipeline.memory']/class[@name='BasePool']"
	[global::Android.Runtime.Register ("com/facebook/imagepipeline/memory/BasePool", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"V"})]
	public abstract class BasePool : global::Java.Lang.Object, global::Com.Facebook.Common.Memory.IPool, global::Com.Facebook.Common.Memory.IMemoryTrimmable, global::Com.Facebook.Common.References.IResourceReleaser {
		// Holds the jclass reference that FindClass fills in through the ref argument; it is
		// static, so every instance and both classes in this file share one lookup.
		internal static new IntPtr java_class_handle;
		// The first access performs the lookup and stores it in java_class_handle; later accesses
		// reuse the stored handle.
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/facebook/imagepipeline/memory/BasePool", ref java_class_handle);
			}
		}

		// Names the Java class that the nonvirtual branches in every wrapper target when a
		// subclass calls through to the Java implementation.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		// Every wrapper compares GetType() against this value: equal means a plain call with
		// virtual dispatch, while a managed subclass differs and takes the nonvirtual branch.
		// BasePoolInvoker overrides it with its own type.
		protected override global::System.Type ThresholdType {
			get { return typeof (BasePool); }
		}

		// Wraps a Java object that already exists; transfer decides whether this wrapper takes
		// over the passed reference or leaves it with the caller.
		protected BasePool (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}


		// Constructor method ID for the three-argument signature, looked up lazily the first time
		// the branch after the subclass check is reached.
		static IntPtr id_ctor_Lcom_facebook_common_memory_MemoryTrimmableRegistry_Lcom_facebook_imagepipeline_memory_PoolParams_Lcom_facebook_imagepipeline_memory_PoolStatsTracker_;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.imagepipeline.memory']/class[@name='BasePool']/constructor[@name='BasePool' and count(parameter)=3 and parameter[1][@type='com.facebook.common.memory.MemoryTrimmableRegistry'] and parameter[2][@type='com.facebook.imagepipeline.memory.PoolParams'] and parameter[3][@type='com.facebook.imagepipeline.memory.PoolStatsTracker']]"
		[Register (".ctor", "(Lcom/facebook/common/memory/MemoryTrimmableRegistry;Lcom/facebook/imagepipeline/memory/PoolParams;Lcom/facebook/imagepipeline/memory/PoolStatsTracker;)V", "")]
		public unsafe BasePool (global::Com.Facebook.Common.Memory.IMemoryTrimmableRegistry memoryTrimmableRegistry, global::Com.Facebook.Imagepipeline.Memory.PoolParams poolParams, global::Com.Facebook.Imagepipeline.Memory.IPoolStatsTracker poolStatsTracker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the object is already bound to a Java instance, so creating
			// another Java object here would give one managed object two peers.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The three values must stay in the same order as the constructor descriptor,
				// since JNI matches arguments by position.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (memoryTrimmableRegistry);
				__args [1] = new JValue (poolParams);
				__args [2] = new JValue (poolStatsTracker);
				// For a managed subclass, the instance is created from the subclass type so the
				// Java object belongs to the class registered for that subclass, which lets Java
				// callbacks reach its overrides.
				if (GetType () != typeof (BasePool)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lcom/facebook/common/memory/MemoryTrimmableRegistry;Lcom/facebook/imagepipeline/memory/PoolParams;Lcom/facebook/imagepipeline/memory/PoolStatsTracker;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// Start and Finish are a pair: the handle is attached to this object between
					// them, and the early return keeps the code below from creating a second
					// instance.
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/facebook/common/memory/MemoryTrimmableRegistry;Lcom/facebook/imagepipeline/memory/PoolParams;Lcom/facebook/imagepipeline/memory/PoolStatsTracker;)V", __args);
					return;
				}

				// Caches the constructor ID so later constructions on this path skip the
				// GetMethodID lookup.
				if (id_ctor_Lcom_facebook_common_memory_MemoryTrimmableRegistry_Lcom_facebook_imagepipeline_memory_PoolParams_Lcom_facebook_imagepipeline_memory_PoolStatsTracker_ == IntPtr.Zero)
					id_ctor_Lcom_facebook_common_memory_MemoryTrimmableRegistry_Lcom_facebook_imagepipeline_memory_PoolParams_Lcom_facebook_imagepipeline_memory_PoolStatsTracker_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/facebook/common/memory/MemoryTrimmableRegistry;Lcom/facebook/imagepipeline/memory/PoolParams;Lcom/facebook/imagepipeline/memory/PoolStatsTracker;)V");
				// TransferLocalRef hands the new local reference to this wrapper, which then
				// manages its lifetime.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_facebook_common_memory_MemoryTrimmableRegistry_Lcom_facebook_imagepipeline_memory_PoolParams_Lcom_facebook_imagepipeline_memory_PoolStatsTracker_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_facebook_common_memory_MemoryTrimmableRegistry_Lcom_facebook_imagepipeline_memory_PoolParams_Lcom_facebook_imagepipeline_memory_PoolStatsTracker_, __args);
			} finally {
			}
		}

		// The delegate is built once and reused for every registration; the method ID is used only
		// by the Stats getter's virtual branch.
		static Delegate cb_getStats;
		static IntPtr id_getStats;
#pragma warning disable 0169
		// The Register attribute on the Stats getter names this method, so it is the entry point
		// used when binding getStats to a managed override.
		static Delegate GetGetStatsHandler ()
		{
			if (cb_getStats == null)
				cb_getStats = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStats);
			return cb_getStats;
		}

		// Java's this-handle belongs to the calling frame, so it is wrapped with DoNotTransfer.
		// The managed dictionary is converted into a fresh local reference that is handed back to
		// Java.
		static IntPtr n_GetStats (IntPtr jnienv, IntPtr native__this)
		{
			BasePool __this = global::Java.Lang.Object.GetObject<BasePool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaDictionary<string, global::Java.Lang.Integer>.ToLocalJniHandle (__this.Stats);
		}

#pragma warning restore 0169

		// Method ID and callback delegate for get(int). The ID is cached only for the virtual
		// branch.
		static IntPtr id_get_I;
		static Delegate cb_get_I;

		[Register ("get", "(I)Ljava/lang/Object;", "GetGet_IHandler")]
		public virtual unsafe global::Java.Lang.Object Get (int size)
		{
			if (id_get_I == IntPtr.Zero)
				id_get_I = JNIEnv.GetMethodID (class_ref, "get", "(I)Ljava/lang/Object;");

			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (size);

				// The nonvirtual branch looks up its method ID on ThresholdClass on every call
				// instead of caching it. In both branches the returned local reference is wrapped
				// with TransferLocalRef.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_get_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get", "(I)Ljava/lang/Object;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		// Builds the callback delegate on first use and returns the same instance afterwards.
		static Delegate GetGet_IHandler ()
		{
			if (cb_get_I == null)
				cb_get_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Get_I);
			return cb_get_I;
		}

		// Runs the managed Get, which may be overridden, and returns its result to Java as a new
		// local reference.
		static IntPtr n_Get_I (IntPtr jnienv, IntPtr native__this, int size)
		{
			BasePool __this = global::Java.Lang.Object.GetObject<BasePool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Get (size));
		}

#pragma warning restore 0169

		// Method ID and delegate for the no-argument initialize method. No argument buffer is
		// needed.
		static IntPtr id_initialize;
		static Delegate cb_initialize;

		[Register ("initialize", "()V", "GetInitializeHandler")]
		protected virtual void Initialize ()
		{
			if (id_initialize == IntPtr.Zero)
				id_initialize = JNIEnv.GetMethodID (class_ref, "initialize", "()V");

			// The same virtual or nonvirtual choice as in the other wrappers, which keeps a
			// subclass's base call from dispatching back into its own override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_initialize);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initialize", "()V"));
		}

#pragma warning disable 0169
		static Delegate GetInitializeHandler ()
		{
			if (cb_initialize == null)
				cb_initialize = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Initialize);
			return cb_initialize;
		}

		// Lets Java's initialize call reach a managed override of Initialize.
		static void n_Initialize (IntPtr jnienv, IntPtr native__this)
		{
			BasePool __this = global::Java.Lang.Object.GetObject<BasePool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Initialize ();
		}

#pragma warning restore 0169

		// Method ID and delegate for isReusable, which takes one object argument and returns a JNI
		// boolean.
		static IntPtr id_isReusable_Ljava_lang_Object_;
		static Delegate cb_isReusable_Ljava_lang_Object_;

		[Register ("isReusable", "(Ljava/lang/Object;)Z", "GetIsReusable_Ljava_lang_Object_Handler")]
		protected virtual unsafe bool IsReusable (global::Java.Lang.Object value)
		{
			if (id_isReusable_Ljava_lang_Object_ == IntPtr.Zero)
				id_isReusable_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "isReusable", "(Ljava/lang/Object;)Z");

			// Creates a local reference for the argument, which the finally block must delete.
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);

				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isReusable_Ljava_lang_Object_, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isReusable", "(Ljava/lang/Object;)Z"), __args);
			} finally {
				// Deleting in finally frees the reference even when the Java call throws;
				// otherwise each call would keep a local reference alive until the native frame
				// returns.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

#pragma warning disable 0169
		static Delegate GetIsReusable_Ljava_lang_Object_Handler ()
		{
			if (cb_isReusable_Ljava_lang_Object_ == null)
				cb_isReusable_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsReusable_Ljava_lang_Object_);
			return cb_isReusable_Ljava_lang_Object_;
		}

		// Both handles belong to the Java caller's frame, so they are wrapped without taking
		// ownership before the managed IsReusable is asked for its answer.
		static bool n_IsReusable_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			BasePool __this = global::Java.Lang.Object.GetObject<BasePool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object value = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_value, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsReusable (value);
			return __ret;
		}

#pragma warning restore 0169

		// Method ID and delegate for the no-argument onParamsChanged method.
		static IntPtr id_onParamsChanged;
		static Delegate cb_onParamsChanged;

		[Register ("onParamsChanged", "()V", "GetOnParamsChangedHandler")]
		protected virtual void OnParamsChanged ()
		{
			if (id_onParamsChanged == IntPtr.Zero)
				id_onParamsChanged = JNIEnv.GetMethodID (class_ref, "onParamsChanged", "()V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onParamsChanged);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onParamsChanged", "()V"));
		}

#pragma warning disable 0169
		static Delegate GetOnParamsChangedHandler ()
		{
			if (cb_onParamsChanged == null)
				cb_onParamsChanged = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnParamsChanged);
			return cb_onParamsChanged;
		}

		// Routes Java's onParamsChanged into a managed override of OnParamsChanged.
		static void n_OnParamsChanged (IntPtr jnienv, IntPtr native__this)
		{
			BasePool __this = global::Java.Lang.Object.GetObject<BasePool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnParamsChanged ();
		}

#pragma warning restore 0169

		// Method ID and delegate for release, which takes the pooled value as its only argument.
		static IntPtr id_release_Ljava_lang_Object_;
		static Delegate cb_release_Ljava_lang_Object_;

		[Register ("release", "(Ljava/lang/Object;)V", "GetRelease_Ljava_lang_Object_Handler")]
		public virtual unsafe void Release (global::Java.Lang.Object value)
		{
			if (id_release_Ljava_lang_Object_ == IntPtr.Zero)
				id_release_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "release", "(Ljava/lang/Object;)V");

			// Same local-reference lifetime as in IsReusable: created here and deleted in finally
			// after the call.
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_release_Ljava_lang_Object_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "release", "(Ljava/lang/Object;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

#pragma warning disable 0169
		static Delegate GetRelease_Ljava_lang_Object_Handler ()
		{
			if (cb_release_Ljava_lang_Object_ == null)
				cb_release_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Release_Ljava_lang_Object_);
			return cb_release_Ljava_lang_Object_;
		}

		// Wraps the Java value without taking ownership, then passes it to the managed Release.
		static void n_Release_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			BasePool __this = global::Java.Lang.Object.GetObject<BasePool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object value = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.Release (value);
		}

#pragma warning restore 0169

		// Method ID and delegate for trim, whose argument is a MemoryTrimType object.
		static IntPtr id_trim_Lcom_facebook_common_memory_MemoryTrimType_;
		static Delegate cb_trim_Lcom_facebook_common_memory_MemoryTrimType_;

		[Register ("trim", "(Lcom/facebook/common/memory/MemoryTrimType;)V", "GetTrim_Lcom_facebook_common_memory_MemoryTrimType_Handler")]
		public virtual unsafe void Trim (global::Com.Facebook.Common.Memory.MemoryTrimType memoryTrimType)
		{
			if (id_trim_Lcom_facebook_common_memory_MemoryTrimType_ == IntPtr.Zero)
				id_trim_Lcom_facebook_common_memory_MemoryTrimType_ = JNIEnv.GetMethodID (class_ref, "trim", "(Lcom/facebook/common/memory/MemoryTrimType;)V");

			try {
				JValue* __args = stackalloc JValue [1];
				// The trim type is passed as a JValue made directly from the object, with no
				// separate local reference, so the finally block has nothing to delete.
				__args [0] = new JValue (memoryTrimType);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_trim_Lcom_facebook_common_memory_MemoryTrimType_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "trim", "(Lcom/facebook/common/memory/MemoryTrimType;)V"), __args);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate GetTrim_Lcom_facebook_common_memory_MemoryTrimType_Handler ()
		{
			if (cb_trim_Lcom_facebook_common_memory_MemoryTrimType_ == null)
				cb_trim_Lcom_facebook_common_memory_MemoryTrimType_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Trim_Lcom_facebook_common_memory_MemoryTrimType_);
			return cb_trim_Lcom_facebook_common_memory_MemoryTrimType_;
		}

		// The trim-type handle is wrapped as a MemoryTrimType without ownership before Trim is
		// called.
		static void n_Trim_Lcom_facebook_common_memory_MemoryTrimType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_memoryTrimType)
		{
			BasePool __this = global::Java.Lang.Object.GetObject<BasePool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Common.Memory.MemoryTrimType memoryTrimType = global::Java.Lang.Object.GetObject<global::Com.Facebook.Common.Memory.MemoryTrimType> (native_memoryTrimType, JniHandleOwnership.DoNotTransfer);
			__this.Trim (memoryTrimType);
		}

#pragma warning restore 0169

		// The abstract members have no managed caller or method-ID field in this class. Java
		// reaches a subclass implementation through the named handler and its `n_` callback.
		[Register ("alloc", "(I)Ljava/lang/Object;", "GetAlloc_IHandler")]
		protected abstract global::Java.Lang.Object Alloc (int p0);

		static Delegate cb_alloc_I;
#pragma warning disable 0169
		static Delegate GetAlloc_IHandler ()
		{
			if (cb_alloc_I == null)
				cb_alloc_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Alloc_I);
			return cb_alloc_I;
		}

		// Converts the subclass's allocated value into a local reference returned to Java.
		static IntPtr n_Alloc_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			BasePool __this = global::Java.Lang.Object.GetObject<BasePool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Alloc (p0));
		}

#pragma warning restore 0169

		// The subclass implementation receives the value to dispose of, wrapped from Java's handle
		// without ownership.
		[Register ("free", "(Ljava/lang/Object;)V", "GetFree_Ljava_lang_Object_Handler")]
		protected abstract void Free (global::Java.Lang.Object p0);

		static Delegate cb_free_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetFree_Ljava_lang_Object_Handler ()
		{
			if (cb_free_Ljava_lang_Object_ == null)
				cb_free_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Free_Ljava_lang_Object_);
			return cb_free_Ljava_lang_Object_;
		}

		// The handle stays owned by the Java caller; only the managed wrapper is created here.
		static void n_Free_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			BasePool __this = global::Java.Lang.Object.GetObject<BasePool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Free (p0);
		}

#pragma warning restore 0169

		// Java passes an int and receives the subclass's int result unchanged through the callback
		// below.
		[Register ("getBucketedSize", "(I)I", "GetGetBucketedSize_IHandler")]
		protected abstract int GetBucketedSize (int p0);

		static Delegate cb_getBucketedSize_I;
#pragma warning disable 0169
		static Delegate GetGetBucketedSize_IHandler ()
		{
			if (cb_getBucketedSize_I == null)
				cb_getBucketedSize_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetBucketedSize_I);
			return cb_getBucketedSize_I;
		}

		// Java's int argument and the subclass's int result pass straight through, with no handle
		// conversion.
		static int n_GetBucketedSize_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			BasePool __this = global::Java.Lang.Object.GetObject<BasePool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetBucketedSize (p0);
		}

#pragma warning restore 0169

		// Like GetBucketedSize, except the input is a pooled object, so the callback first wraps
		// its handle.
		[Register ("getBucketedSizeForValue", "(Ljava/lang/Object;)I", "GetGetBucketedSizeForValue_Ljava_lang_Object_Handler")]
		protected abstract int GetBucketedSizeForValue (global::Java.Lang.Object p0);

		static Delegate cb_getBucketedSizeForValue_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetGetBucketedSizeForValue_Ljava_lang_Object_Handler ()
		{
			if (cb_getBucketedSizeForValue_Ljava_lang_Object_ == null)
				cb_getBucketedSizeForValue_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetBucketedSizeForValue_Ljava_lang_Object_);
			return cb_getBucketedSizeForValue_Ljava_lang_Object_;
		}

		static int n_GetBucketedSizeForValue_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			BasePool __this = global::Java.Lang.Object.GetObject<BasePool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetBucketedSizeForValue (p0);
			return __ret;
		}

#pragma warning restore 0169

		// Another int-to-int abstract member, bridged the same way as GetBucketedSize.
		[Register ("getSizeInBytes", "(I)I", "GetGetSizeInBytes_IHandler")]
		protected abstract int GetSizeInBytes (int p0);

		static Delegate cb_getSizeInBytes_I;
#pragma warning disable 0169
		static Delegate GetGetSizeInBytes_IHandler ()
		{
			if (cb_getSizeInBytes_I == null)
				cb_getSizeInBytes_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetSizeInBytes_I);
			return cb_getSizeInBytes_I;
		}

		static int n_GetSizeInBytes_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			BasePool __this = global::Java.Lang.Object.GetObject<BasePool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetSizeInBytes (p0);
		}

#pragma warning restore 0169

		// Presents the Java map returned by getStats as a managed dictionary of string keys and
		// Java Integer values.
		public virtual global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Integer> Stats {
			
		[Register ("getStats", "()Ljava/util/Map;", "GetGetStatsHandler")]
			get {
				if (id_getStats == IntPtr.Zero)
					id_getStats = JNIEnv.GetMethodID (class_ref, "getStats", "()Ljava/util/Map;");

				// TransferLocalRef gives the returned map reference to the JavaDictionary wrapper,
				// which owns it from then on.
				if (GetType () == ThresholdType)
					return JavaDictionary<string, global::Java.Lang.Integer>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getStats), JniHandleOwnership.TransferLocalRef);
				else
					return JavaDictionary<string, global::Java.Lang.Integer>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStats", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
			}
		}

	}

	/// <summary>
	/// Registered under the same Java class name, this concrete type wraps Java instances that have
	/// no managed subclass, giving the abstract members a body that calls into Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/facebook/imagepipeline/memory/BasePool", DoNotGenerateAcw=true)]
	internal class BasePoolInvoker : BasePool {

		public BasePoolInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Because this returns the invoker's own type, GetType() equals ThresholdType in every
		/// inherited wrapper, so they always use virtual dispatch and reach the Java object's
		/// actual class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (BasePoolInvoker); }
		}


		/// <summary>
		/// The invoker keeps its own method-ID fields because the abstract declarations in BasePool
		/// have none.
		/// </summary>
		static IntPtr id_alloc_I;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.memory']/class[@name='BasePool']/method[@name='alloc' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("alloc", "(I)Ljava/lang/Object;", "GetAlloc_IHandler")]
		protected override unsafe global::Java.Lang.Object Alloc (int p0)
		{
			// There is only a virtual call here, with no nonvirtual branch, so the call resolves
			// to whatever alloc the Java object's class provides.
			if (id_alloc_I == IntPtr.Zero)
				id_alloc_I = JNIEnv.GetMethodID (class_ref, "alloc", "(I)Ljava/lang/Object;");

			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The returned local reference is wrapped with TransferLocalRef, so the wrapper
				// takes ownership of it.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_alloc_I, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static IntPtr id_free_Ljava_lang_Object_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.memory']/class[@name='BasePool']/method[@name='free' and count(parameter)=1 and parameter[1][@type='V']]"
		[Register ("free", "(Ljava/lang/Object;)V", "GetFree_Ljava_lang_Object_Handler")]
		protected override unsafe void Free (global::Java.Lang.Object p0)
		{
			if (id_free_Ljava_lang_Object_ == IntPtr.Zero)
				id_free_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "free", "(Ljava/lang/Object;)V");

			// A local reference is made for the argument and deleted in finally, matching the
			// pattern in Release.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod  (Handle, id_free_Ljava_lang_Object_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_getBucketedSize_I;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.memory']/class[@name='BasePool']/method[@name='getBucketedSize' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getBucketedSize", "(I)I", "GetGetBucketedSize_IHandler")]
		protected override unsafe int GetBucketedSize (int p0)
		{
			// Caches the method ID on first call; the int argument and int result need no
			// reference handling.
			if (id_getBucketedSize_I == IntPtr.Zero)
				id_getBucketedSize_I = JNIEnv.GetMethodID (class_ref, "getBucketedSize", "(I)I");

			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				return JNIEnv.CallIntMethod  (Handle, id_getBucketedSize_I, __args);
			} finally {
			}
		}

		static IntPtr id_getBucketedSizeForValue_Ljava_lang_Object_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.memory']/class[@name='BasePool']/method[@name='getBucketedSizeForValue' and count(parameter)=1 and parameter[1][@type='V']]"
		[Register ("getBucketedSizeForValue", "(Ljava/lang/Object;)I", "GetGetBucketedSizeForValue_Ljava_lang_Object_Handler")]
		protected override unsafe int GetBucketedSizeForValue (global::Java.Lang.Object p0)
		{
			// The value's local reference is deleted in finally after the int result has been
			// stored.
			if (id_getBucketedSizeForValue_Ljava_lang_Object_ == IntPtr.Zero)
				id_getBucketedSizeForValue_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "getBucketedSizeForValue", "(Ljava/lang/Object;)I");

			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				int __ret = JNIEnv.CallIntMethod  (Handle, id_getBucketedSizeForValue_Ljava_lang_Object_, __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_getSizeInBytes_I;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.memory']/class[@name='BasePool']/method[@name='getSizeInBytes' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getSizeInBytes", "(I)I", "GetGetSizeInBytes_IHandler")]
		protected override unsafe int GetSizeInBytes (int p0)
		{
			// Same shape as GetBucketedSize: a cached method ID, one int argument, and a
			// virtual-only int call.
			if (id_getSizeInBytes_I == IntPtr.Zero)
				id_getSizeInBytes_I = JNIEnv.GetMethodID (class_ref, "getSizeInBytes", "(I)I");

			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				return JNIEnv.CallIntMethod  (Handle, id_getSizeInBytes_I, __args);
			} finally {
			}
		}
	}
}
