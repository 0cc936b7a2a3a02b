/*
 * Managed peer for the Java nested class CacheErrorLogger$CacheErrorCategory; with no members
 * bound, it only carries a Java instance through C#.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Cache.Common
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.cache.common']/class[@name='CacheErrorLogger.CacheErrorCategory']"
	[global::Android.Runtime.Register ("com/facebook/cache/common/CacheErrorLogger$CacheErrorCategory", DoNotGenerateAcw=true)]
	public sealed partial class CacheErrorLoggerCacheErrorCategory : global::Java.Lang.Object {

		/// <summary>
		/// Internal, so only this assembly wraps handles of this type.
		/// </summary>
		internal CacheErrorLoggerCacheErrorCategory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
