/*
 * Wraps the Java class com/facebook/imagepipeline/memory/PoolParams as a managed peer with no
 * bound members, so C# can only hold and pass an instance.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Imagepipeline.Memory {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.imagepipeline.memory']/class[@name='PoolParams']"
	[global::Android.Runtime.Register ("com/facebook/imagepipeline/memory/PoolParams", DoNotGenerateAcw=true)]
	public partial class PoolParams : global::Java.Lang.Object {

		/// <summary>
		/// Protected, so only this class and subclasses build a peer from an existing Java handle.
		/// </summary>
		protected PoolParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
