using System;
using Android.Runtime;

namespace Com.Facebook.Imagepipeline.Memory {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.imagepipeline.memory']/interface[@name='PoolStatsTracker']"
	[global::Android.Runtime.Register ("com/facebook/imagepipeline/memory/PoolStatsTracker", "", "Com.Facebook.Imagepipeline.Memory.IPoolStatsTrackerInvoker")]
	public partial interface IPoolStatsTracker : global::Android.Runtime.IJavaObject, global::System.IDisposable {
	}
}
