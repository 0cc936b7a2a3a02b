/*
 * Wraps instances of the Java nested class DiskStorage$DiskDumpInfo, the type IFileCache.DumpInfo
 * returns; no members are bound, so C# can hold one but read nothing from it.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Cache.Disk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.cache.disk']/class[@name='DiskStorage.DiskDumpInfo']"
	[global::Android.Runtime.Register ("com/facebook/cache/disk/DiskStorage$DiskDumpInfo", DoNotGenerateAcw=true)]
	public partial class DiskStorageDiskDumpInfo : global::Java.Lang.Object {

		protected DiskStorageDiskDumpInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
