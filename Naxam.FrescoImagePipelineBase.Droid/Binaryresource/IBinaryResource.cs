/*
 * Managed view of a Java binary resource, whose content can be opened as a Stream, read whole into
 * a byte array, or measured as a long. Each method's Register attribute names the Java method, its
 * JNI descriptor and the invoker handler that performs the call.
 */
using System;
using System.IO;
using Android.Runtime;

namespace Com.Facebook.Binaryresource
{
	[global::Android.Runtime.Register ("com/facebook/binaryresource/BinaryResource", "", "Com.Facebook.Binaryresource.IBinaryResourceInvoker")]
	public partial interface IBinaryResource : global::Android.Runtime.IJavaObject, global::System.IDisposable	{
		[global::Android.Runtime.Register ("openStream", "()Ljava/io/InputStream;", "GetOpenStreamHandler:Com.Facebook.Binaryresource.IBinaryResourceInvoker, Naxam.FrescoImagePipelineBase.Droid")]
		Stream OpenStream ();

		[global::Android.Runtime.Register ("read", "()[B", "GetReadHandler:Com.Facebook.Binaryresource.IBinaryResourceInvoker, Naxam.FrescoImagePipelineBase.Droid")]
		byte[] Read ();

		[global::Android.Runtime.Register ("size", "()J", "GetSizeHandler:Com.Facebook.Binaryresource.IBinaryResourceInvoker, Naxam.FrescoImagePipelineBase.Droid")]
		long Size ();
	}
}
