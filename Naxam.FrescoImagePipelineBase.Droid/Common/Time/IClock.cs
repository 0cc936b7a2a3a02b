using System;
using Android.Runtime;

namespace Com.Facebook.Common.Time
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.common.time']/interface[@name='Clock']"
	[global::Android.Runtime.Register ("com/facebook/common/time/Clock", "", "Com.Facebook.Common.Time.IClockInvoker")]
	public partial interface IClock : global::Android.Runtime.IJavaObject, global::System.IDisposable {
	}
}
