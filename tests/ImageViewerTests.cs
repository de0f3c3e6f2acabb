/*
 * Exercises the ImageViewer binding and its Builder from end to end. Each test builds a viewer
 * from a Context and some images, shows it, and drives it with simulated touches, key presses or
 * direct calls. It then inspects the Java-side dialog, pager and pages reached through JavaOf.
 * Small nested Java.Lang.Object subclasses record callbacks, or override OnKey and Build to prove
 * that Java dispatches into C# overrides. Every test creates its own Context, so no state carries
 * between tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Com.Facebook.Drawee.Generic;
using Com.Talmelix.Frescoimageviewer;
using Xunit;
using J = JavaSide.Android;
using JF = JavaSide.Fresco;
using JV = JavaSide.FrescoImageViewer;

namespace FrescoImageViewer.Tests
{
	public class ImageViewerTests
	{
		/// <summary>
		/// Resource ids under which ContextWithResources stores a colour and two dimensions; the
		/// resource-based setters must be given these same ids to find those values.
		/// </summary>
		const int ColorRes = 0x7f050001;
		const int DimenSmall = 0x7f060001;
		const int DimenLarge = 0x7f060002;

		class Formatter : Java.Lang.Object, ImageViewer.IFormatter
		{
			public string Format (Java.Lang.Object image)
			{
				return "https://images.test/" + image;
			}
		}

		class ChangeListener : Java.Lang.Object, ImageViewer.IOnImageChangeListener
		{
			/// <summary>
			/// Positions are kept in call order, so a test can assert both which pages were
			/// reported and that no extra callbacks fired.
			/// </summary>
			public readonly List<int> Positions = new List<int> ();

			public void OnImageChange (int position)
			{
				Positions.Add (position);
			}
		}

		class DismissListener : Java.Lang.Object, ImageViewer.IOnDismissListener
		{
			/// <summary>
			/// A count rather than a flag, so a second dismissal callback would be detected.
			/// </summary>
			public int Count;

			public void OnDismiss ()
			{
				Count++;
			}
		}

		/// <summary>
		/// A non-string image whose ToString returns its name; without a formatter, the viewer's
		/// Url is expected to equal that string.
		/// </summary>
		class Photo : Java.Lang.Object
		{
			readonly string name;

			public Photo (string name)
			{
				this.name = name;
			}

			public override string ToString ()
			{
				return name;
			}
		}

		/// <summary>
		/// Records every key code before delegating to the base, so one back press produces two
		/// entries (down and up) only if the Java dialog calls this override.
		/// </summary>
		class KeyCountingViewer : ImageViewer
		{
			public readonly List<Keycode> Keys = new List<Keycode> ();

			public KeyCountingViewer (Builder builder) : base (builder)
			{
			}

			public override bool OnKey (IDialogInterface dialog, Keycode keyCode, KeyEvent e)
			{
				Keys.Add (keyCode);
				return base.OnKey (dialog, keyCode, e);
			}
		}

		/// <summary>
		/// Counts Build calls, so a test can check that Show goes through an overridden Build
		/// exactly once.
		/// </summary>
		class CountingBuilder : ImageViewer.Builder
		{
			public int Builds;

			public CountingBuilder (Context context, System.Collections.IList images) : base (context, images)
			{
			}

			public override ImageViewer Build ()
			{
				Builds++;
				return base.Build ();
			}
		}

		/// <summary>
		/// Looks up the Java-side object behind a managed wrapper by its JNI handle and casts it; a
		/// wrong T fails with InvalidCastException.
		/// </summary>
		static T JavaOf<T> (IJavaObject value)
		{
			return (T) JNIEnv.GetJavaObject (value.Handle);
		}

		/// <summary>
		/// NewLocalRef makes a fresh local reference whose ownership TransferLocalRef hands to the
		/// new wrapper, so the reference held by javaObject is left untouched.
		/// </summary>
		static T Wrap<T> (object javaObject) where T : class, IJavaObject
		{
			return Java.Lang.Object.GetObject<T> (JNIEnv.NewLocalRef (javaObject), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Boxes each URL as a Java.Lang.String for the array overload of the Builder; with no
		/// formatter, each string is itself the page URL.
		/// </summary>
		static ImageViewer.Builder Images (Context context, params string[] urls)
		{
			return new ImageViewer.Builder (context, urls.Select (url => (Java.Lang.Object) new Java.Lang.String (url)).ToArray ());
		}

		static J.Dialog DialogOf (ImageViewer viewer)
		{
			return JavaOf<JV.ImageViewer> (viewer).Dialog;
		}

		static JV.ImagePager PagerOf (ImageViewer viewer)
		{
			return JavaOf<JV.ImageViewer> (viewer).Pager;
		}

		/// <summary>
		/// A fresh Context has none of these entries, so tests of the resource-based setters must
		/// start from this one.
		/// </summary>
		static Context ContextWithResources ()
		{
			var context = new Context ();
			var resources = JavaOf<J.Context> (context).Resources;
			resources.Colors [ColorRes] = unchecked ((int) 0xFF336699);
			resources.Dimensions [DimenSmall] = 2.5f;
			resources.Dimensions [DimenLarge] = 7.4f;
			return context;
		}

		[Fact]
		public void AnArrayOfImagesOpensOnTheFirst ()
		{
			var viewer = Images (new Context (), "a.png", "b.png").Show ();

			Assert.True (DialogOf (viewer).IsShowing);
			Assert.Equal ("a.png", viewer.Url);

			// A single-element array shows that non-string images also open on the first entry.
			var photos = new ImageViewer.Builder (new Context (), new Java.Lang.Object [] { new Photo ("c.png") }).Show ();
			Assert.Equal ("c.png", photos.Url);
		}

		[Fact]
		public void AListOfImagesOpensOnTheFirst ()
		{
			var viewer = new ImageViewer.Builder (new Context (), new List<string> { "x.png", "y.png" }).Show ();

			Assert.True (DialogOf (viewer).IsShowing);
			Assert.Equal ("x.png", viewer.Url);
		}

		[Fact]
		public void AFormatterTurnsImagesIntoUrls ()
		{
			var viewer = Images (new Context (), "a.png", "b.png").SetFormatter (new Formatter ()).Show ();

			Assert.Equal ("https://images.test/a.png", viewer.Url);
			// The pager holds one page per image, in order, so the formatter is applied to every
			// image and not only to the current Url.
			Assert.Equal (new [] { "https://images.test/a.png", "https://images.test/b.png" },
					PagerOf (viewer).Children.Cast<JV.ImagePage> ().Select (page => page.Request.SourceUri));
		}

		[Fact]
		public void TheViewerStartsAtTheChosenImage ()
		{
			var viewer = Images (new Context (), "a.png", "b.png", "c.png").SetStartPosition (2).Show ();

			Assert.Equal ("c.png", viewer.Url);
		}

		[Fact]
		public void ImageChangesAreHeard ()
		{
			var listener = new ChangeListener ();
			var viewer = Images (new Context (), "a.png", "b.png").SetImageChangeListener (listener).Show ();

			// Starting at position 0, one left swipe moves to position 1 and produces exactly one
			// callback.
			J.Screen.Touch (J.Gesture.SwipeLeft);

			Assert.Equal (new [] { 1 }, listener.Positions);
			Assert.Equal ("b.png", viewer.Url);
		}

		[Fact]
		public void SwipingPastEitherEndChangesNothing ()
		{
			var listener = new ChangeListener ();
			// Starting at the last position, 1: the left swipe past the end is ignored, the first
			// right swipe moves to 0 and is reported, and the second falls past the start, leaving
			// only [0].
			var viewer = Images (new Context (), "a.png", "b.png").SetImageChangeListener (listener).SetStartPosition (1).Show ();

			J.Screen.Touch (J.Gesture.SwipeLeft);
			J.Screen.Touch (J.Gesture.SwipeRight);
			J.Screen.Touch (J.Gesture.SwipeRight);

			Assert.Equal (new [] { 0 }, listener.Positions);
			Assert.Equal ("a.png", viewer.Url);
		}

		[Theory]
		[InlineData ("back key")]
		[InlineData ("swipe down")]
		[InlineData ("OnDismiss")]
		public void ClosingIsHeardOnce (string how)
		{
			var listener = new DismissListener ();
			var viewer = Images (new Context (), "a.png").SetOnDismissListener (listener).Show ();

			// Each closing path is followed by an extra OnDismiss call; the count must stay at 1,
			// so dismissing an already-closed viewer is not reported again.
			if (how == "back key")
				J.Screen.PressKey (J.KeyEvent.KEYCODE_BACK);
			else if (how == "swipe down")
				J.Screen.Touch (J.Gesture.SwipeDown);
			else
				viewer.OnDismiss ();
			viewer.OnDismiss ();

			Assert.False (DialogOf (viewer).IsShowing);
			Assert.Equal (1, listener.Count);
		}

		[Fact]
		public void BackIsConsumedAndClosesOnReleaseOtherKeysPass ()
		{
			var viewer = Images (new Context (), "a.png").Show ();
			var dialog = Wrap<IDialogInterface> (DialogOf (viewer));

			// A non-back key is not consumed; back is consumed on both press and release, but only
			// the release closes the dialog.
			Assert.False (viewer.OnKey (dialog, Keycode.Enter, new KeyEvent (KeyEventActions.Up, Keycode.Enter)));
			Assert.True (viewer.OnKey (dialog, Keycode.Back, new KeyEvent (KeyEventActions.Down, Keycode.Back)));
			Assert.True (DialogOf (viewer).IsShowing);
			Assert.True (viewer.OnKey (dialog, Keycode.Back, new KeyEvent (KeyEventActions.Up, Keycode.Back)));
			Assert.False (DialogOf (viewer).IsShowing);
		}

		[Fact]
		public void BackReleaseResetsZoomFirstAndACancelledReleaseDoesNothing ()
		{
			var viewer = Images (new Context (), "a.png").Show ();
			var dialog = Wrap<IDialogInterface> (DialogOf (viewer));
			var cancelled = new KeyEvent (KeyEventActions.Up, Keycode.Back);
			// The cancelled flag is set on the Java side of the event, which is where the viewer
			// reads it.
			JavaOf<J.KeyEvent> (cancelled).IsCanceled = true;

			// The pinch zooms the current page to scale 2. A cancelled release is consumed without
			// effect, while a normal release resets the scale to 1 and leaves the dialog showing.
			J.Screen.Touch (J.Gesture.Pinch);
			Assert.True (viewer.OnKey (dialog, Keycode.Back, cancelled));
			Assert.Equal (2, PagerOf (viewer).Current.Scale);
			Assert.True (viewer.OnKey (dialog, Keycode.Back, new KeyEvent (KeyEventActions.Up, Keycode.Back)));

			Assert.Equal (1, PagerOf (viewer).Current.Scale);
			Assert.True (DialogOf (viewer).IsShowing);
		}

		[Fact]
		public void TheLookHasItsDefaults ()
		{
			var viewer = Images (new Context (), "a.png", "b.png").Show ();
			var content = DialogOf (viewer).ContentView;

			Assert.True (DialogOf (viewer).FullScreen);
			// Defaults: opaque black background, no padding, no page margin, full screen, and the
			// pager as the only child.
			Assert.Equal (unchecked ((int) 0xFF000000), content.BackgroundColor);
			Assert.Equal (new [] { 0, 0, 0, 0 }, new [] { content.PaddingStart, content.PaddingTop, content.PaddingEnd, content.PaddingBottom });
			Assert.Equal (0, PagerOf (viewer).PageMargin);
			Assert.Equal (new J.View [] { PagerOf (viewer) }, content.Children);
		}

		[Fact]
		public void TheLookFollowsPixelSettings ()
		{
			var context = new Context ();
			var overlay = new View (context);
			var viewer = Images (context, "a.png", "b.png")
				.SetBackgroundColor (0x11223344)
				.SetOverlayView (overlay)
				.SetImageMarginPx (12)
				.SetContainerPaddingPx (1, 2, 3, 4)
				.HideStatusBar (false)
				.Show ();
			var content = DialogOf (viewer).ContentView;

			Assert.False (DialogOf (viewer).FullScreen);
			Assert.Equal (0x11223344, content.BackgroundColor);
			Assert.Equal (new [] { 1, 2, 3, 4 }, new [] { content.PaddingStart, content.PaddingTop, content.PaddingEnd, content.PaddingBottom });
			Assert.Equal (12, PagerOf (viewer).PageMargin);
			// The overlay view is placed after the pager in the content's children.
			Assert.Equal (new J.View [] { PagerOf (viewer), JavaOf<J.View> (overlay) }, content.Children);
		}

		[Fact]
		public void TheLookReadsTheResourcesOfTheContext ()
		{
			var context = ContextWithResources ();
			var viewer = Images (context, "a.png")
				.SetBackgroundColorRes (ColorRes)
				.SetImageMargin (context, DimenLarge)
				.SetContainerPadding (context, DimenSmall, DimenLarge, DimenSmall, DimenLarge)
				.Show ();
			var content = DialogOf (viewer).ContentView;

			Assert.Equal (unchecked ((int) 0xFF336699), content.BackgroundColor);
			// The test expects resource dimensions to be rounded to whole pixels: 7.4 becomes 7,
			// and 2.5 becomes 3 in the padding.
			Assert.Equal (7, PagerOf (viewer).PageMargin);
			Assert.Equal (new [] { 3, 7, 3, 7 }, new [] { content.PaddingStart, content.PaddingTop, content.PaddingEnd, content.PaddingBottom });
		}

		[Theory]
		[InlineData (false)]
		[InlineData (true)]
		public void OnePaddingValueSetsAllFourSides (bool fromResources)
		{
			var context = ContextWithResources ();
			var builder = Images (context, "a.png");
			// Both branches must yield 3 on each side: the resource value 2.5 is expected as 3,
			// and the pixel value 3 is used as is.
			var content = DialogOf ((fromResources ? builder.SetContainerPadding (context, DimenSmall) : builder.SetContainerPaddingPx (3)).Show ()).ContentView;

			Assert.Equal (new [] { 3, 3, 3, 3 }, new [] { content.PaddingStart, content.PaddingTop, content.PaddingEnd, content.PaddingBottom });
		}

		[Fact]
		public void ZoomingAndSwipeToDismissCanBeTurnedOff ()
		{
			var listener = new DismissListener ();
			// With both features off, the pinch leaves the scale at 1 and the downward swipe
			// neither closes the dialog nor calls the listener.
			var viewer = Images (new Context (), "a.png").AllowZooming (false).AllowSwipeToDismiss (false).SetOnDismissListener (listener).Show ();

			J.Screen.Touch (J.Gesture.Pinch);
			J.Screen.Touch (J.Gesture.SwipeDown);

			Assert.Equal (1, PagerOf (viewer).Current.Scale);
			Assert.True (DialogOf (viewer).IsShowing);
			Assert.Equal (0, listener.Count);
		}

		[Fact]
		public void PagesUseTheCustomFrescoBuilders ()
		{
			var context = new Context ();
			// A newly created request builder has no source yet; the viewer supplies each image's
			// URI per page.
			var requests = ImageViewer.CreateImageRequestBuilder ();
			var hierarchy = new GenericDraweeHierarchyBuilder (context.Resources);
			Assert.Null (JavaOf<JF.ImageRequestBuilder> (requests).SourceUri);

			var viewer = Images (context, "a.png", "b.png").SetCustomImageRequestBuilder (requests).SetCustomDraweeHierarchyBuilder (hierarchy).Show ();
			var pages = PagerOf (viewer).Children.Cast<JV.ImagePage> ().ToList ();

			Assert.Equal (new [] { "a.png", "b.png" }, pages.Select (page => page.Request.SourceUri));
			// Every page's request refers to the same builder instance, while each request keeps
			// its own SourceUri.
			Assert.All (pages, page => Assert.Same (JavaOf<JF.ImageRequestBuilder> (requests), page.Request.Builder));
			Assert.All (pages, page => Assert.Same (JavaOf<JF.GenericDraweeHierarchyBuilder> (hierarchy), page.Hierarchy.Builder));
			// The hierarchy builder keeps the Resources of the Context it was created with.
			Assert.Same (JavaOf<J.Context> (context).Resources, JavaOf<JF.GenericDraweeHierarchyBuilder> (hierarchy).Resources);
		}

		[Fact]
		public void ABuiltViewerShowsOnlyWhenShown ()
		{
			// Build creates the viewer and its dialog without showing it; only Show makes it
			// visible.
			var viewer = Images (new Context (), "a.png").Build ();
			Assert.False (DialogOf (viewer).IsShowing);

			viewer.Show ();

			Assert.True (DialogOf (viewer).IsShowing);
			Assert.Equal ("a.png", viewer.Url);
		}

		[Fact]
		public void SubclassOverridesAreReachedFromJavaAndBaseReachesJava ()
		{
			var context = new Context ();
			// The subclass is built straight from a Builder, so its OnKey override is the one the
			// dialog must reach.
			var viewer = new KeyCountingViewer (Images (context, "a.png"));
			viewer.Show ();
			J.Screen.PressKey (J.KeyEvent.KEYCODE_BACK);

			Assert.Equal (new [] { Keycode.Back, Keycode.Back }, viewer.Keys);
			Assert.False (DialogOf (viewer).IsShowing);

			var builder = new CountingBuilder (context, new List<string> { "b.png" });
			// Show on the subclassed builder must route through the overridden Build.
			var shown = builder.SetStartPosition (0).Show ();

			Assert.Equal (1, builder.Builds);
			Assert.True (DialogOf (shown).IsShowing);
			Assert.Equal ("b.png", shown.Url);
		}

		[Fact]
		public void SettersReturnTheBuilderTheyWereCalledOn ()
		{
			var context = ContextWithResources ();
			var builder = Images (context, "a.png");
			// Covers every Builder setter, including both padding and margin overloads; each must
			// return the same instance so that chained calls keep configuring one builder.
			var setters = new Func<ImageViewer.Builder, ImageViewer.Builder> [] {
				b => b.SetFormatter (new Formatter ()), b => b.SetBackgroundColor (1), b => b.SetBackgroundColorRes (ColorRes),
				b => b.SetOverlayView (new View (context)), b => b.SetImageMarginPx (1), b => b.SetImageMargin (context, DimenSmall),
				b => b.SetContainerPaddingPx (1), b => b.SetContainerPaddingPx (1, 2, 3, 4), b => b.SetContainerPadding (context, DimenSmall),
				b => b.SetContainerPadding (context, DimenSmall, DimenSmall, DimenSmall, DimenSmall), b => b.SetStartPosition (0),
				b => b.HideStatusBar (true), b => b.AllowZooming (true), b => b.AllowSwipeToDismiss (true),
				b => b.SetImageChangeListener (new ChangeListener ()), b => b.SetOnDismissListener (new DismissListener ()),
				b => b.SetCustomImageRequestBuilder (ImageViewer.CreateImageRequestBuilder ()),
				b => b.SetCustomDraweeHierarchyBuilder (new GenericDraweeHierarchyBuilder (context.Resources)),
			};

			Assert.All (setters, setter => Assert.Same (builder, setter (builder)));
		}

		[Fact]
		public void AnEmptyListShowsNothing ()
		{
			// With no images, Show still returns a viewer, but its dialog never appears.
			var viewer = new ImageViewer.Builder (new Context (), new List<string> ()).Show ();

			Assert.False (DialogOf (viewer).IsShowing);
		}

		[Fact]
		public void WrappingANonFormatterThrowsNamingBothTypes ()
		{
			var context = new Context ();

			// A Context handle is not a Formatter, so wrapping it must fail, and the message must
			// name both Java types.
			var error = Assert.Throws<InvalidCastException> (() => Java.Lang.Object.GetObject<ImageViewer.IFormatter> (context.Handle, JniHandleOwnership.DoNotTransfer));

			Assert.Contains ("'android.content.Context'", error.Message);
			Assert.Contains ("'com.talmelix.frescoimageviewer.ImageViewer.Formatter'", error.Message);
		}
	}
}
