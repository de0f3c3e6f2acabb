// Stand-in for Fresco, the image loading library: the C# wrappers of ImageRequestBuilder and
// GenericDraweeHierarchyBuilder in the binding's style and, in JavaSide.Fresco, their Java side. No image is fetched
// or decoded: a request records its source URI and the builder it was built on, a hierarchy the builder it came from.
using System;
using Android.Runtime;

namespace Com.Facebook.Imagepipeline.Request
{
	[Register ("com/facebook/imagepipeline/request/ImageRequestBuilder", DoNotGenerateAcw = true)]
	public class ImageRequestBuilder : Java.Lang.Object
	{
		protected ImageRequestBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Com.Facebook.Drawee.Generic
{
	[Register ("com/facebook/drawee/generic/GenericDraweeHierarchyBuilder", DoNotGenerateAcw = true)]
	public class GenericDraweeHierarchyBuilder : Java.Lang.Object
	{
		protected GenericDraweeHierarchyBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe GenericDraweeHierarchyBuilder (Android.Content.Res.Resources resources) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (resources);
			SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/res/Resources;)V", __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/res/Resources;)V", __args);
		}
	}
}

namespace JavaSide.Fresco
{
	using JavaSide.Android;

	/// <summary>
	/// Unlike Fresco, which makes these builders through static factories such as
	/// newBuilderWithSource, this stub has only a public parameterless constructor.
	/// </summary>
	[Register ("com/facebook/imagepipeline/request/ImageRequestBuilder")]
	public class ImageRequestBuilder
	{
		public string SourceUri { get; private set; }

		/// <summary>
		/// This stub takes the source as a string and only records it; Fresco's setSource takes an
		/// android.net.Uri.
		/// </summary>
		public ImageRequestBuilder setSource (string uri)
		{
			SourceUri = uri;
			return this;
		}

		public ImageRequest build ()
		{
			return new ImageRequest (this);
		}
	}

	[Register ("com/facebook/imagepipeline/request/ImageRequest")]
	public class ImageRequest
	{
		public ImageRequest (ImageRequestBuilder builder)
		{
			Builder = builder;
			SourceUri = builder.SourceUri;
		}

		public ImageRequestBuilder Builder { get; }
		public string SourceUri { get; }
	}

	[Register ("com/facebook/drawee/generic/GenericDraweeHierarchyBuilder")]
	public class GenericDraweeHierarchyBuilder
	{
		[Register (".ctor", "(Landroid/content/res/Resources;)V", "")]
		public GenericDraweeHierarchyBuilder (Resources resources)
		{
			Resources = resources;
		}

		public Resources Resources { get; }

		public GenericDraweeHierarchy build ()
		{
			return new GenericDraweeHierarchy (this);
		}
	}

	[Register ("com/facebook/drawee/generic/GenericDraweeHierarchy")]
	public class GenericDraweeHierarchy
	{
		public GenericDraweeHierarchy (GenericDraweeHierarchyBuilder builder)
		{
			Builder = builder;
		}

		public GenericDraweeHierarchyBuilder Builder { get; }
	}
}
