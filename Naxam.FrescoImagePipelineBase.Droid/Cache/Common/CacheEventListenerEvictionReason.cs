/*
 * Managed peer for the Java nested class CacheEventListener$EvictionReason; it binds no members
 * and so only holds a Java instance for C#.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Cache.Common
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.cache.common']/class[@name='CacheEventListener.EvictionReason']"
	[global::Android.Runtime.Register ("com/facebook/cache/common/CacheEventListener$EvictionReason", DoNotGenerateAcw=true)]
	public sealed partial class CacheEventListenerEvictionReason : global::Java.Lang.Object {

		/// <summary>
		/// Internal, so no outside assembly can wrap handles directly.
		/// </summary>
		internal CacheEventListenerEvictionReason (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
