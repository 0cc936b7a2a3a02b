using System;
using Android.Runtime;

namespace Com.Facebook.Cache.Common
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.cache.common']/interface[@name='CacheKey']"
	[global::Android.Runtime.Register ("com/facebook/cache/common/CacheKey", "", "Com.Facebook.Cache.Common.ICacheKeyInvoker")]
	public partial interface ICacheKey : global::Android.Runtime.IJavaObject, global::System.IDisposable {
	}
}
