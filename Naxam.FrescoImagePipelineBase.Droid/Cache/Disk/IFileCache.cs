/*
 * Declares the managed face of Java's com/facebook/cache/disk/FileCache, a keyed store of binary
 * entries that also inherits IDiskTrimmable's two trim calls. Each member's Register attribute
 * ties it to a Java name and JNI signature, and names the IFileCacheInvoker handler Java uses to
 * reach a managed implementation. Entries go in through Insert, which takes a key and an
 * IWriterCallback and returns an IBinaryResource; lookups and Remove take an ICacheKey.
 */
using System;
using Android.Runtime;
using Com.Facebook.Binaryresource;
using Com.Facebook.Cache.Common;
using Com.Facebook.Common.Disk;

namespace Com.Facebook.Cache.Disk
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.cache.disk']/interface[@name='FileCache']"
	[global::Android.Runtime.Register ("com/facebook/cache/disk/FileCache", "", "Com.Facebook.Cache.Disk.IFileCacheInvoker")]
	public partial interface IFileCache : global::Com.Facebook.Common.Disk.IDiskTrimmable {

		long Count {
			[global::Android.Runtime.Register ("getCount", "()J", "GetGetCountHandler:Com.Facebook.Cache.Disk.IFileCacheInvoker, Naxam.FrescoImagePipelineBase.Droid")]
			get;
		}

		/// <summary>
		/// The nested Java class DiskStorage$DiskDumpInfo in the signature is bound as
		/// DiskStorageDiskDumpInfo.
		/// </summary>
		global::Com.Facebook.Cache.Disk.DiskStorageDiskDumpInfo DumpInfo {
			[global::Android.Runtime.Register ("getDumpInfo", "()Lcom/facebook/cache/disk/DiskStorage$DiskDumpInfo;", "GetGetDumpInfoHandler:Com.Facebook.Cache.Disk.IFileCacheInvoker, Naxam.FrescoImagePipelineBase.Droid")]
			get;
		}

		/// <summary>
		/// A Java is-getter binds as a read-only bool property; the Z in ()Z is the JNI boolean.
		/// </summary>
		bool IsEnabled {
			[global::Android.Runtime.Register ("isEnabled", "()Z", "GetIsEnabledHandler:Com.Facebook.Cache.Disk.IFileCacheInvoker, Naxam.FrescoImagePipelineBase.Droid")]
			get;
		}

		long Size {
			[global::Android.Runtime.Register ("getSize", "()J", "GetGetSizeHandler:Com.Facebook.Cache.Disk.IFileCacheInvoker, Naxam.FrescoImagePipelineBase.Droid")]
			get;
		}

		[global::Android.Runtime.Register ("clearAll", "()V", "GetClearAllHandler:Com.Facebook.Cache.Disk.IFileCacheInvoker, Naxam.FrescoImagePipelineBase.Droid")]
		void ClearAll ();

		/// <summary>
		/// (J)J means one Java long in and one long out; the Java implementation decides what each
		/// value means.
		/// </summary>
		[global::Android.Runtime.Register ("clearOldEntries", "(J)J", "GetClearOldEntries_JHandler:Com.Facebook.Cache.Disk.IFileCacheInvoker, Naxam.FrescoImagePipelineBase.Droid")]
		long ClearOldEntries (long p0);

		[global::Android.Runtime.Register ("getResource", "(Lcom/facebook/cache/common/CacheKey;)Lcom/facebook/binaryresource/BinaryResource;", "GetGetResource_Lcom_facebook_cache_common_CacheKey_Handler:Com.Facebook.Cache.Disk.IFileCacheInvoker, Naxam.FrescoImagePipelineBase.Droid")]
		global::Com.Facebook.Binaryresource.IBinaryResource GetResource (global::Com.Facebook.Cache.Common.ICacheKey p0);

		[global::Android.Runtime.Register ("hasKey", "(Lcom/facebook/cache/common/CacheKey;)Z", "GetHasKey_Lcom_facebook_cache_common_CacheKey_Handler:Com.Facebook.Cache.Disk.IFileCacheInvoker, Naxam.FrescoImagePipelineBase.Droid")]
		bool HasKey (global::Com.Facebook.Cache.Common.ICacheKey p0);

		/// <summary>
		/// HasKey and HasKeySync bind different Java methods with the same signature, so only the
		/// name string in the attribute picks which one runs.
		/// </summary>
		[global::Android.Runtime.Register ("hasKeySync", "(Lcom/facebook/cache/common/CacheKey;)Z", "GetHasKeySync_Lcom_facebook_cache_common_CacheKey_Handler:Com.Facebook.Cache.Disk.IFileCacheInvoker, Naxam.FrescoImagePipelineBase.Droid")]
		bool HasKeySync (global::Com.Facebook.Cache.Common.ICacheKey p0);

		/// <summary>
		/// The entry's bytes come from p1's Write, not from a parameter here; the key's Java handle
		/// is what crosses to the Java side.
		/// </summary>
		[global::Android.Runtime.Register ("insert", "(Lcom/facebook/cache/common/CacheKey;Lcom/facebook/cache/common/WriterCallback;)Lcom/facebook/binaryresource/BinaryResource;", "GetInsert_Lcom_facebook_cache_common_CacheKey_Lcom_facebook_cache_common_WriterCallback_Handler:Com.Facebook.Cache.Disk.IFileCacheInvoker, Naxam.FrescoImagePipelineBase.Droid")]
		global::Com.Facebook.Binaryresource.IBinaryResource Insert (global::Com.Facebook.Cache.Common.ICacheKey p0, global::Com.Facebook.Cache.Common.IWriterCallback p1);

		[global::Android.Runtime.Register ("probe", "(Lcom/facebook/cache/common/CacheKey;)Z", "GetProbe_Lcom_facebook_cache_common_CacheKey_Handler:Com.Facebook.Cache.Disk.IFileCacheInvoker, Naxam.FrescoImagePipelineBase.Droid")]
		bool Probe (global::Com.Facebook.Cache.Common.ICacheKey p0);

		[global::Android.Runtime.Register ("remove", "(Lcom/facebook/cache/common/CacheKey;)V", "GetRemove_Lcom_facebook_cache_common_CacheKey_Handler:Com.Facebook.Cache.Disk.IFileCacheInvoker, Naxam.FrescoImagePipelineBase.Droid")]
		void Remove (global::Com.Facebook.Cache.Common.ICacheKey p0);
	}
}
