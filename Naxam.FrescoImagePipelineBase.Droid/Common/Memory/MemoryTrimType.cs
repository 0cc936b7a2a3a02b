/*
 * Managed peer for Java's MemoryTrimType, the argument type of IMemoryTrimmable.Trim; it binds no
 * members and only passes a Java value through.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Common.Memory
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.common.memory']/class[@name='MemoryTrimType']"
	[global::Android.Runtime.Register ("com/facebook/common/memory/MemoryTrimType", DoNotGenerateAcw=true)]
	public sealed partial class MemoryTrimType : global::Java.Lang.Object {

		internal MemoryTrimType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
