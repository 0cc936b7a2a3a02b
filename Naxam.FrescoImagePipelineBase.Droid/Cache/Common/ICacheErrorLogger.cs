using System;
using Android.Runtime;
using Java.Lang;

namespace Com.Facebook.Cache.Common
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.cache.common']/interface[@name='CacheErrorLogger']"
	[global::Android.Runtime.Register ("com/facebook/cache/common/CacheErrorLogger", "", "Com.Facebook.Cache.Common.ICacheErrorLoggerInvoker")]
	public partial interface ICacheErrorLogger : global::Android.Runtime.IJavaObject, global::System.IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.cache.common']/interface[@name='CacheErrorLogger']/method[@name='logError' and count(parameter)=4 and parameter[1][@type='com.facebook.cache.common.CacheErrorLogger.CacheErrorCategory'] and parameter[2][@type='java.lang.Class'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.Throwable']]"
		[global::Android.Runtime.Register ("logError", "(Lcom/facebook/cache/common/CacheErrorLogger$CacheErrorCategory;Ljava/lang/Class;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetLogError_Lcom_facebook_cache_common_CacheErrorLogger_CacheErrorCategory_Ljava_lang_Class_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Facebook.Cache.Common.ICacheErrorLoggerInvoker, Naxam.FrescoImagePipelineBase.Droid")]
		void LogError (global::Com.Facebook.Cache.Common.CacheErrorLoggerCacheErrorCategory p0, global::Java.Lang.Class p1, string p2, global::Java.Lang.Throwable p3);
	}
}
