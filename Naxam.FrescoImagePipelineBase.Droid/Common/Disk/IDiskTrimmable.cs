using System;
using Android.Runtime;

namespace Com.Facebook.Common.Disk
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.common.disk']/interface[@name='DiskTrimmable']"
	[global::Android.Runtime.Register ("com/facebook/common/disk/DiskTrimmable", "", "Com.Facebook.Common.Disk.IDiskTrimmableInvoker")]
	public partial interface IDiskTrimmable : global::Android.Runtime.IJavaObject, global::System.IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.common.disk']/interface[@name='DiskTrimmable']/method[@name='trimToMinimum' and count(parameter)=0]"
		[global::Android.Runtime.Register ("trimToMinimum", "()V", "GetTrimToMinimumHandler:Com.Facebook.Cache.Disk.IFileCacheInvoker, Naxam.FrescoImagePipelineBase.Droid")]
		void TrimToMinimum ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.common.disk']/interface[@name='DiskTrimmable']/method[@name='trimToNothing' and count(parameter)=0]"
		[global::Android.Runtime.Register ("trimToNothing", "()V", "GetTrimToNothingHandler:Com.Facebook.Cache.Disk.IFileCacheInvoker, Naxam.FrescoImagePipelineBase.Droid")]
		void TrimToNothing ();
	}
}
