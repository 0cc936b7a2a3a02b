using System;
using Android.Runtime;

namespace Com.Facebook.Cache.Common
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.cache.common']/interface[@name='CacheEventListener']"
	[global::Android.Runtime.Register ("com/facebook/cache/common/CacheEventListener", "", "Com.Facebook.Cache.Common.ICacheEventListenerInvoker")]
	public partial interface ICacheEventListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.cache.common']/interface[@name='CacheEventListener']/method[@name='onCleared' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onCleared", "()V", "GetOnClearedHandler:Com.Facebook.Cache.Common.ICacheEventListenerInvoker, Naxam.FrescoImagePipelineBase.Droid")]
		void OnCleared ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.cache.common']/interface[@name='CacheEventListener']/method[@name='onEviction' and count(parameter)=1 and parameter[1][@type='com.facebook.cache.common.CacheEvent']]"
		[global::Android.Runtime.Register ("onEviction", "(Lcom/facebook/cache/common/CacheEvent;)V", "GetOnEviction_Lcom_facebook_cache_common_CacheEvent_Handler:Com.Facebook.Cache.Common.ICacheEventListenerInvoker, Naxam.FrescoImagePipelineBase.Droid")]
		void OnEviction (global::Com.Facebook.Cache.Common.ICacheEvent p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.cache.common']/interface[@name='CacheEventListener']/method[@name='onHit' and count(parameter)=1 and parameter[1][@type='com.facebook.cache.common.CacheEvent']]"
		[global::Android.Runtime.Register ("onHit", "(Lcom/facebook/cache/common/CacheEvent;)V", "GetOnHit_Lcom_facebook_cache_common_CacheEvent_Handler:Com.Facebook.Cache.Common.ICacheEventListenerInvoker, Naxam.FrescoImagePipelineBase.Droid")]
		void OnHit (global::Com.Facebook.Cache.Common.ICacheEvent p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.cache.common']/interface[@name='CacheEventListener']/method[@name='onMiss' and count(parameter)=1 and parameter[1][@type='com.facebook.cache.common.CacheEvent']]"
		[global::Android.Runtime.Register ("onMiss", "(Lcom/facebook/cache/common/CacheEvent;)V", "GetOnMiss_Lcom_facebook_cache_common_CacheEvent_Handler:Com.Facebook.Cache.Common.ICacheEventListenerInvoker, Naxam.FrescoImagePipelineBase.Droid")]
		void OnMiss (global::Com.Facebook.Cache.Common.ICacheEvent p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.cache.common']/interface[@name='CacheEventListener']/method[@name='onReadException' and count(parameter)=1 and parameter[1][@type='com.facebook.cache.common.CacheEvent']]"
		[global::Android.Runtime.Register ("onReadException", "(Lcom/facebook/cache/common/CacheEvent;)V", "GetOnReadException_Lcom_facebook_cache_common_CacheEvent_Handler:Com.Facebook.Cache.Common.ICacheEventListenerInvoker, Naxam.FrescoImagePipelineBase.Droid")]
		void OnReadException (global::Com.Facebook.Cache.Common.ICacheEvent p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.cache.common']/interface[@name='CacheEventListener']/method[@name='onWriteAttempt' and count(parameter)=1 and parameter[1][@type='com.facebook.cache.common.CacheEvent']]"
		[global::Android.Runtime.Register ("onWriteAttempt", "(Lcom/facebook/cache/common/CacheEvent;)V", "GetOnWriteAttempt_Lcom_facebook_cache_common_CacheEvent_Handler:Com.Facebook.Cache.Common.ICacheEventListenerInvoker, Naxam.FrescoImagePipelineBase.Droid")]
		void OnWriteAttempt (global::Com.Facebook.Cache.Common.ICacheEvent p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.cache.common']/interface[@name='CacheEventListener']/method[@name='onWriteException' and count(parameter)=1 and parameter[1][@type='com.facebook.cache.common.CacheEvent']]"
		[global::Android.Runtime.Register ("onWriteException", "(Lcom/facebook/cache/common/CacheEvent;)V", "GetOnWriteException_Lcom_facebook_cache_common_CacheEvent_Handler:Com.Facebook.Cache.Common.ICacheEventListenerInvoker, Naxam.FrescoImagePipelineBase.Droid")]
		void OnWriteException (global::Com.Facebook.Cache.Common.ICacheEvent p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.cache.common']/interface[@name='CacheEventListener']/method[@name='onWriteSuccess' and count(parameter)=1 and parameter[1][@type='com.facebook.cache.common.CacheEvent']]"
		[global::Android.Runtime.Register ("onWriteSuccess", "(Lcom/facebook/cache/common/CacheEvent;)V", "GetOnWriteSuccess_Lcom_facebook_cache_common_CacheEvent_Handler:Com.Facebook.Cache.Common.ICacheEventListenerInvoker, Naxam.FrescoImagePipelineBase.Droid")]
		void OnWriteSuccess (global::Com.Facebook.Cache.Common.ICacheEvent p0);

	}
}
