using System;
using Android.Runtime;

namespace Com.Facebook.Common.Memory
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.common.memory']/interface[@name='MemoryTrimmableRegistry']"
	[global::Android.Runtime.Register ("com/facebook/common/memory/MemoryTrimmableRegistry", "", "Com.Facebook.Common.Memory.IMemoryTrimmableRegistryInvoker")]
	public partial interface IMemoryTrimmableRegistry : global::Android.Runtime.IJavaObject, global::System.IDisposable {
	}
}
