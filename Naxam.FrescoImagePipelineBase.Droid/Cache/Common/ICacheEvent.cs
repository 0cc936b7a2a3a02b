/*
 * Describes one cache event as read-only data for listeners: the key involved, the cache's current
 * size and limit, the item's size, a resource id, an eviction reason and an I/O exception. Each
 * getter's Register attribute binds it to the named Java getter and its JNI descriptor, and the
 * invoker type named there supplies the actual call.
 */
using System;
using Android.Runtime;
using Com.Facebook.Common.Time;
using Java.IO;

namespace Com.Facebook.Cache.Common
{
	[global::Android.Runtime.Register ("com/facebook/cache/common/CacheEvent", "", "Com.Facebook.Cache.Common.ICacheEventInvoker")]
	public partial interface ICacheEvent : global::Android.Runtime.IJavaObject, global::System.IDisposable	{
		global::Com.Facebook.Cache.Common.ICacheKey CacheKey {
			[global::Android.Runtime.Register ("getCacheKey", "()Lcom/facebook/cache/common/CacheKey;", "GetGetCacheKeyHandler:Com.Facebook.Cache.Common.ICacheEventInvoker, Naxam.FrescoImagePipelineBase.Droid")]
			get;
		}


		/// <summary>
		/// Descriptor ()J means no arguments and a Java long result, which is why CacheLimit,
		/// CacheSize and ItemSize are typed long.
		/// </summary>
		long CacheLimit {
			[global::Android.Runtime.Register ("getCacheLimit", "()J", "GetGetCacheLimitHandler:Com.Facebook.Cache.Common.ICacheEventInvoker, Naxam.FrescoImagePipelineBase.Droid")]
			get;
		}


		long CacheSize {
			[global::Android.Runtime.Register ("getCacheSize", "()J", "GetGetCacheSizeHandler:Com.Facebook.Cache.Common.ICacheEventInvoker, Naxam.FrescoImagePipelineBase.Droid")]
			get;
		}


		/// <summary>
		/// The $ in the descriptor names EvictionReason as a type nested inside the Java
		/// CacheEventListener, which surfaces here as CacheEventListenerEvictionReason.
		/// </summary>
		global::Com.Facebook.Cache.Common.CacheEventListenerEvictionReason EvictionReason {
			[global::Android.Runtime.Register ("getEvictionReason", "()Lcom/facebook/cache/common/CacheEventListener$EvictionReason;", "GetGetEvictionReasonHandler:Com.Facebook.Cache.Common.ICacheEventInvoker, Naxam.FrescoImagePipelineBase.Droid")]
			get;
		}


		/// <summary>
		/// Typed as the Java IOException wrapper rather than a .NET exception, so listeners read it
		/// as a value from the event instead of catching it.
		/// </summary>
		global::Java.IO.IOException Exception {
			[global::Android.Runtime.Register ("getException", "()Ljava/io/IOException;", "GetGetExceptionHandler:Com.Facebook.Cache.Common.ICacheEventInvoker, Naxam.FrescoImagePipelineBase.Droid")]
			get;
		}


		long ItemSize {
			[global::Android.Runtime.Register ("getItemSize", "()J", "GetGetItemSizeHandler:Com.Facebook.Cache.Common.ICacheEventInvoker, Naxam.FrescoImagePipelineBase.Droid")]
			get;
		}


		string ResourceId {
			[global::Android.Runtime.Register ("getResourceId", "()Ljava/lang/String;", "GetGetResourceIdHandler:Com.Facebook.Cache.Common.ICacheEventInvoker, Naxam.FrescoImagePipelineBase.Droid")]
			get;
		}
		
	}
}
