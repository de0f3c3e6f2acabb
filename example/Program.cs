// The example plays the host app and its user: it opens a viewer through the binding, swipes, presses Back, and
// prints what the viewer showed and what the listeners heard. The screen is the stand-in's (JavaSide.Android.Screen).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Com.Talmelix.Frescoimageviewer;
using J = JavaSide.Android;

const int ViewerBackground = 0x7f050001;
const int ImageMargin = 0x7f060001;

// The app's resources, as its res/ folder would define them.
var context = new Context ();
var resources = ((J.Context) JNIEnv.GetJavaObject (context.Handle)).Resources;
resources.Colors [ViewerBackground] = unchecked ((int) 0xFF202428);
resources.Dimensions [ImageMargin] = 12.6f;

var changes = new ChangeListener ();
var dismissals = new DismissListener ();
var viewer = new ImageViewer.Builder (context, new List<string> { "cat.jpg", "dog.jpg", "owl.jpg" })
	.SetFormatter (new CdnFormatter ())
	.SetImageChangeListener (changes)
	.SetOnDismissListener (dismissals)
	.SetStartPosition (1)
	.SetBackgroundColorRes (ViewerBackground)
	.SetImageMargin (context, ImageMargin)
	.Show ();

var shown = J.Screen.Top;
var pager = (JavaSide.FrescoImageViewer.ImagePager) shown.ContentView.Children [0];
Console.WriteLine ($"Showing {viewer.Url} on #{shown.ContentView.BackgroundColor:X8}, {pager.PageMargin} px between pages");
J.Screen.Touch (J.Gesture.SwipeLeft);
Console.WriteLine ($"After a swipe: {viewer.Url}");
J.Screen.PressKey (J.KeyEvent.KEYCODE_BACK);
Console.WriteLine ($"Image changes heard: {string.Join (", ", changes.Positions)}");
Console.WriteLine ($"Dismissals heard: {dismissals.Count}; viewer showing: {shown.IsShowing}");

class CdnFormatter : Java.Lang.Object, ImageViewer.IFormatter
{
	public string Format (Java.Lang.Object image)
	{
		return "https://cdn.example.com/" + image;
	}
}

class ChangeListener : Java.Lang.Object, ImageViewer.IOnImageChangeListener
{
	public readonly List<int> Positions = new List<int> ();

	public void OnImageChange (int position)
	{
		Positions.Add (position);
	}
}

class DismissListener : Java.Lang.Object, ImageViewer.IOnDismissListener
{
	public int Count;

	public void OnDismiss ()
	{
		Count++;
	}
}
