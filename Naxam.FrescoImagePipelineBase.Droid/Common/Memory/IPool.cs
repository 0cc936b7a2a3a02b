using System;
using Android.Runtime;

namespace Com.Facebook.Common.Memory
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.common.memory']/interface[@name='Pool']"
	[global::Android.Runtime.Register ("com/facebook/common/memory/Pool", "", "Com.Facebook.Common.Memory.IPoolInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"V"})]
	public partial interface IPool : global::Com.Facebook.Common.Memory.IMemoryTrimmable, global::Com.Facebook.Common.References.IResourceReleaser {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.common.memory']/interface[@name='Pool']/method[@name='get' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("get", "(I)Ljava/lang/Object;", "GetGet_IHandler:Com.Facebook.Common.Memory.IPoolInvoker, Naxam.FrescoImagePipelineBase.Droid")]
		global::Java.Lang.Object Get (int p0);
	}
}
