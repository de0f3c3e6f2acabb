// Stand-in for the Java library com.talmelix.frescoimageviewer that src/ImageViewer.cs binds: ImageViewer, its
// Builder and DataSet, and the paging view they need, written from the binding's names and comments. The viewer is a
// full-screen dialog that pages through the images; calls that Java makes on listeners, formatters and its own
// overridable methods go the virtual way (JNIEnv.Call), so C# implementations and overrides are reached.
using System;
using System.Collections.Generic;
using Android.Runtime;
using JavaSide.Android;
using JavaSide.Fresco;

namespace JavaSide.FrescoImageViewer
{
	[Register ("com/talmelix/frescoimageviewer/ImageViewer")]
	public class ImageViewer
	{
		const string ReturnsBuilder = ")Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;";

		readonly Builder builder;

		/// <summary>
		/// The dialog, full screen when the status bar is hidden. Its content is a view with the background
		/// colour and the container padding, the pages, and the overlay above them.
		/// </summary>
		[Register (".ctor", "(Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;)V", "")]
		public ImageViewer (Builder builder)
		{
			this.builder = builder;
			Pager = new ImagePager (this, builder);
			var content = new View (builder.context) {
				BackgroundColor = builder.backgroundColor,
				PaddingStart = builder.containerPadding [0],
				PaddingTop = builder.containerPadding [1],
				PaddingEnd = builder.containerPadding [2],
				PaddingBottom = builder.containerPadding [3],
			};
			content.Children.Add (Pager);
			if (builder.overlayView != null)
				content.Children.Add (builder.overlayView);
			Dialog = new Dialog (builder.statusBarHidden) { ContentView = content, KeyListener = this, DismissListener = OnDialogDismiss };
		}

		public Dialog Dialog { get; }
		public ImagePager Pager { get; }

		void OnDialogDismiss ()
		{
			if (builder.onDismissListener != null)
				JNIEnv.Call (builder.onDismissListener, "onDismiss", "()V");
		}

		[Register ("show", "()V", "")]
		public void show ()
		{
			if (Pager.Children.Count == 0)
				return;
			Pager.CurrentItem = builder.startPosition;
			Dialog.show ();
		}

		[Register ("getUrl", "()Ljava/lang/String;", "")]
		public string getUrl ()
		{
			return builder.dataSet.format (Pager.CurrentItem);
		}

		[Register ("onDismiss", "()V", "")]
		public void onDismiss ()
		{
			Dialog.dismiss ();
		}

		/// <summary>
		/// The Back key is consumed; on its release, not cancelled, a zoomed image is reset, else the dialog is
		/// cancelled. Other keys are not consumed.
		/// </summary>
		[Register ("onKey", "(Landroid/content/DialogInterface;ILandroid/view/KeyEvent;)Z", "")]
		public bool onKey (object dialog, int keyCode, KeyEvent e)
		{
			if (keyCode != KeyEvent.KEYCODE_BACK)
				return false;
			if (e.Action == KeyEvent.ACTION_UP && !e.IsCanceled) {
				if (Pager.Current.Scale != 1)
					Pager.Current.Scale = 1;
				else
					JNIEnv.Call (dialog, "cancel", "()V");
			}
			return true;
		}

		[Register ("createImageRequestBuilder", "()Lcom/facebook/imagepipeline/request/ImageRequestBuilder;", "")]
		public static ImageRequestBuilder createImageRequestBuilder ()
		{
			return new ImageRequestBuilder ();
		}

		[Register ("com/talmelix/frescoimageviewer/ImageViewer$Builder")]
		public class Builder
		{
			internal readonly Context context;
			internal readonly DataSet dataSet;
			internal int backgroundColor = unchecked ((int) 0xFF000000);
			internal int startPosition;
			internal int imageMargin;
			internal int[] containerPadding = new int [4];
			internal bool statusBarHidden = true;
			internal bool zoomingAllowed = true;
			internal bool swipeToDismissAllowed = true;
			internal object imageChangeListener;
			internal object onDismissListener;
			internal View overlayView;
			internal ImageRequestBuilder customImageRequestBuilder;
			internal GenericDraweeHierarchyBuilder customHierarchyBuilder;

			[Register (".ctor", "(Landroid/content/Context;[Ljava/lang/Object;)V", "")]
			public Builder (Context context, object[] images) : this (context, new List<object> (images))
			{
			}

			[Register (".ctor", "(Landroid/content/Context;Ljava/util/List;)V", "")]
			public Builder (Context context, List<object> images)
			{
				this.context = context;
				dataSet = new DataSet (images);
			}

			static int PixelSize (Context context, int dimension)
			{
				return (int) MathF.Floor (context.getResources ().Dimensions [dimension] + 0.5f);
			}

			[Register ("setFormatter", "(Lcom/talmelix/frescoimageviewer/ImageViewer$Formatter;" + ReturnsBuilder, "")]
			public Builder setFormatter (object formatter)
			{
				dataSet.formatter = formatter;
				return this;
			}

			[Register ("setBackgroundColor", "(I" + ReturnsBuilder, "")]
			public Builder setBackgroundColor (int color)
			{
				backgroundColor = color;
				return this;
			}

			[Register ("setBackgroundColorRes", "(I" + ReturnsBuilder, "")]
			public Builder setBackgroundColorRes (int color)
			{
				backgroundColor = context.getResources ().Colors [color];
				return this;
			}

			[Register ("setOverlayView", "(Landroid/view/View;" + ReturnsBuilder, "")]
			public Builder setOverlayView (View view)
			{
				overlayView = view;
				return this;
			}

			[Register ("setImageMarginPx", "(I" + ReturnsBuilder, "")]
			public Builder setImageMarginPx (int margin)
			{
				imageMargin = margin;
				return this;
			}

			[Register ("setImageMargin", "(Landroid/content/Context;I" + ReturnsBuilder, "")]
			public Builder setImageMargin (Context context, int dimension)
			{
				imageMargin = PixelSize (context, dimension);
				return this;
			}

			[Register ("setContainerPaddingPx", "(I" + ReturnsBuilder, "")]
			public Builder setContainerPaddingPx (int padding)
			{
				containerPadding = new [] { padding, padding, padding, padding };
				return this;
			}

			[Register ("setContainerPaddingPx", "(IIII" + ReturnsBuilder, "")]
			public Builder setContainerPaddingPx (int start, int top, int end, int bottom)
			{
				containerPadding = new [] { start, top, end, bottom };
				return this;
			}

			[Register ("setContainerPadding", "(Landroid/content/Context;I" + ReturnsBuilder, "")]
			public Builder setContainerPadding (Context context, int padding)
			{
				int pixels = PixelSize (context, padding);
				containerPadding = new [] { pixels, pixels, pixels, pixels };
				return this;
			}

			[Register ("setContainerPadding", "(Landroid/content/Context;IIII" + ReturnsBuilder, "")]
			public Builder setContainerPadding (Context context, int start, int top, int end, int bottom)
			{
				containerPadding = new [] { PixelSize (context, start), PixelSize (context, top), PixelSize (context, end), PixelSize (context, bottom) };
				return this;
			}

			[Register ("setStartPosition", "(I" + ReturnsBuilder, "")]
			public Builder setStartPosition (int position)
			{
				startPosition = position;
				return this;
			}

			[Register ("hideStatusBar", "(Z" + ReturnsBuilder, "")]
			public Builder hideStatusBar (bool hide)
			{
				statusBarHidden = hide;
				return this;
			}

			[Register ("allowZooming", "(Z" + ReturnsBuilder, "")]
			public Builder allowZooming (bool allow)
			{
				zoomingAllowed = allow;
				return this;
			}

			[Register ("allowSwipeToDismiss", "(Z" + ReturnsBuilder, "")]
			public Builder allowSwipeToDismiss (bool allow)
			{
				swipeToDismissAllowed = allow;
				return this;
			}

			[Register ("setImageChangeListener", "(Lcom/talmelix/frescoimageviewer/ImageViewer$OnImageChangeListener;" + ReturnsBuilder, "")]
			public Builder setImageChangeListener (object listener)
			{
				imageChangeListener = listener;
				return this;
			}

			[Register ("setOnDismissListener", "(Lcom/talmelix/frescoimageviewer/ImageViewer$OnDismissListener;" + ReturnsBuilder, "")]
			public Builder setOnDismissListener (object listener)
			{
				onDismissListener = listener;
				return this;
			}

			[Register ("setCustomImageRequestBuilder", "(Lcom/facebook/imagepipeline/request/ImageRequestBuilder;" + ReturnsBuilder, "")]
			public Builder setCustomImageRequestBuilder (ImageRequestBuilder builder)
			{
				customImageRequestBuilder = builder;
				return this;
			}

			[Register ("setCustomDraweeHierarchyBuilder", "(Lcom/facebook/drawee/generic/GenericDraweeHierarchyBuilder;" + ReturnsBuilder, "")]
			public Builder setCustomDraweeHierarchyBuilder (GenericDraweeHierarchyBuilder builder)
			{
				customHierarchyBuilder = builder;
				return this;
			}

			[Register ("build", "()Lcom/talmelix/frescoimageviewer/ImageViewer;", "")]
			public ImageViewer build ()
			{
				return new ImageViewer (this);
			}

			[Register ("show", "()Lcom/talmelix/frescoimageviewer/ImageViewer;", "")]
			public ImageViewer show ()
			{
				var viewer = JNIEnv.Call (this, "build", "()Lcom/talmelix/frescoimageviewer/ImageViewer;");
				JNIEnv.Call (viewer, "show", "()V");
				return (ImageViewer) viewer;
			}
		}

		/// <summary>
		/// The images, and the formatter that turns one into its URL.
		/// </summary>
		[Register ("com/talmelix/frescoimageviewer/ImageViewer$DataSet")]
		public class DataSet
		{
			readonly List<object> data;
			internal object formatter;

			public DataSet (List<object> data)
			{
				this.data = data;
			}

			[Register ("getData", "()Ljava/util/List;", "")]
			public List<object> getData ()
			{
				return data;
			}

			/// <summary>
			/// An image's URL: what the formatter returns for it, else its toString ().
			/// </summary>
			internal string format (int position)
			{
				if (formatter == null)
					return (string) JNIEnv.Call (data [position], "toString", "()Ljava/lang/String;");
				return (string) JNIEnv.Call (formatter, "format", "(Ljava/lang/Object;)Ljava/lang/String;", data [position]);
			}
		}
	}

	/// <summary>
	/// The paging view: one page per image, with the image margin between pages. The user swipes to another page,
	/// pinches to zoom when zooming is allowed, and swipes down to dismiss when that is allowed.
	/// </summary>
	[Register ("com/talmelix/frescoimageviewer/ImagePager")]
	public class ImagePager : View
	{
		readonly ImageViewer viewer;
		readonly ImageViewer.Builder builder;

		internal ImagePager (ImageViewer viewer, ImageViewer.Builder builder) : base (builder.context)
		{
			this.viewer = viewer;
			this.builder = builder;
			PageMargin = builder.imageMargin;
			for (int i = 0; i < builder.dataSet.getData ().Count; i++)
				Children.Add (new ImagePage (builder, builder.dataSet.format (i)));
		}

		public int PageMargin { get; }
		public int CurrentItem { get; internal set; }

		public ImagePage Current {
			get { return (ImagePage) Children [CurrentItem]; }
		}

		public override bool OnTouch (Gesture gesture)
		{
			if (gesture == Gesture.Pinch && builder.zoomingAllowed)
				Current.Scale *= 2;
			if (gesture == Gesture.SwipeDown && builder.swipeToDismissAllowed)
				JNIEnv.Call (viewer, "onDismiss", "()V");
			int position = CurrentItem + (gesture == Gesture.SwipeLeft ? 1 : gesture == Gesture.SwipeRight ? -1 : 0);
			if (position != CurrentItem && position >= 0 && position < Children.Count) {
				CurrentItem = position;
				if (builder.imageChangeListener != null)
					JNIEnv.Call (builder.imageChangeListener, "onImageChange", "(I)V", position);
			}
			return true;
		}
	}

	/// <summary>
	/// A page draws with a hierarchy from the custom hierarchy builder, if there is one, and shows a request for its
	/// image's URL, built on the custom image request builder if there is one. No image is fetched.
	/// </summary>
	[Register ("com/talmelix/frescoimageviewer/ImagePage")]
	public class ImagePage : View
	{
		internal ImagePage (ImageViewer.Builder builder, string url) : base (builder.context)
		{
			Hierarchy = (builder.customHierarchyBuilder ?? new GenericDraweeHierarchyBuilder (builder.context.getResources ())).build ();
			Request = (builder.customImageRequestBuilder ?? new ImageRequestBuilder ()).setSource (url).build ();
		}

		public GenericDraweeHierarchy Hierarchy { get; }
		public ImageRequest Request { get; }
		public float Scale { get; internal set; } = 1;
	}
}
