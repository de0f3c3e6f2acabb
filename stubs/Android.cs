// Stand-in for Android: the managed API of Mono.Android that the binding uses (Android.Content, Android.Views) and,
// in JavaSide.Android, Android's own Java side: a Context with Resources, a Dialog, a View, a KeyEvent, and the
// Screen, the dialogs showing now, on which a program acts as the user. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public class Context : Java.Lang.Object
	{
		static IntPtr java_class_handle;
		static IntPtr id_getResources;

		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The app's Context. Its resources are the app's, defined on its Java side (JavaSide.Android.Resources).
		/// </summary>
		public Context ()
		{
		}

		public unsafe Android.Content.Res.Resources Resources {
			get {
				if (id_getResources == IntPtr.Zero)
					id_getResources = JNIEnv.GetMethodID (JNIEnv.FindClass ("android/content/Context", ref java_class_handle), "getResources", "()Landroid/content/res/Resources;");
				return GetObject<Android.Content.Res.Resources> (JNIEnv.CallObjectMethod (Handle, id_getResources), JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	[Register ("android/content/DialogInterface", "", "Android.Content.IDialogInterfaceInvoker")]
	public interface IDialogInterface : IJavaObject
	{
	}

	[Register ("android/content/DialogInterface", DoNotGenerateAcw = true)]
	internal class IDialogInterfaceInvoker : Java.Lang.Object, IDialogInterface
	{
		static IntPtr java_class_ref = JNIEnv.FindClass ("android/content/DialogInterface");

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "android.content.DialogInterface"));
			return handle;
		}

		public IDialogInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer) {}
	}

	[Register ("android/content/DialogInterface$OnKeyListener")]
	public interface IDialogInterfaceOnKeyListener : IJavaObject
	{
		bool OnKey (IDialogInterface dialog, [GeneratedEnum] Android.Views.Keycode keyCode, Android.Views.KeyEvent e);
	}
}

namespace Android.Content.Res
{
	[Register ("android/content/res/Resources", DoNotGenerateAcw = true)]
	public class Resources : Java.Lang.Object
	{
		protected Resources (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Android.Views
{
	public enum Keycode
	{
		Back = 4,
		Enter = 66,
	}

	public enum KeyEventActions
	{
		Down = 0,
		Up = 1,
	}

	[Register ("android/view/View", DoNotGenerateAcw = true)]
	public class View : Java.Lang.Object
	{
		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe View (Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context);
			SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", __args);
		}
	}

	[Register ("android/view/KeyEvent", DoNotGenerateAcw = true)]
	public class KeyEvent : Java.Lang.Object
	{
		protected KeyEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe KeyEvent (KeyEventActions action, [GeneratedEnum] Keycode code) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((int) action);
			__args [1] = new JValue ((int) code);
			SetHandle (JNIEnv.StartCreateInstance (GetType (), "(II)V", __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, "(II)V", __args);
		}
	}
}

namespace JavaSide.Android
{
	[Register ("android/content/res/Resources")]
	public class Resources
	{
		public Dictionary<int, int> Colors { get; } = new Dictionary<int, int> ();
		public Dictionary<int, float> Dimensions { get; } = new Dictionary<int, float> ();
	}

	[Register ("android/content/Context")]
	public class Context
	{
		[Register (".ctor", "()V", "")]
		public Context ()
		{
		}

		public Resources Resources { get; } = new Resources ();

		[Register ("getResources", "()Landroid/content/res/Resources;", "")]
		public Resources getResources ()
		{
			return Resources;
		}
	}

	[Register ("android/content/DialogInterface")]
	public interface DialogInterface
	{
	}

	/// <summary>
	/// A dialog: shown or not, full screen or not, with a content view, a key listener and a dismiss listener.
	/// </summary>
	[Register ("android/app/Dialog")]
	public class Dialog : DialogInterface
	{
		public Dialog (bool fullScreen)
		{
			FullScreen = fullScreen;
		}

		public bool FullScreen { get; }
		public View ContentView { get; set; }
		public object KeyListener { get; set; }
		public Action DismissListener { get; set; }

		public bool IsShowing {
			get { return Screen.Dialogs.Contains (this); }
		}

		public void show ()
		{
			if (!IsShowing)
				Screen.Dialogs.Add (this);
		}

		/// <summary>
		/// Takes a showing dialog off the screen and tells the dismiss listener, once.
		/// </summary>
		public void dismiss ()
		{
			if (Screen.Dialogs.Remove (this))
				DismissListener?.Invoke ();
		}

		[Register ("cancel", "()V", "")]
		public void cancel ()
		{
			dismiss ();
		}

		/// <summary>
		/// A key event goes to the key listener, which consumes it or not.
		/// </summary>
		public bool DispatchKeyEvent (KeyEvent e)
		{
			return KeyListener != null && (bool) JNIEnv.Call (KeyListener, "onKey", "(Landroid/content/DialogInterface;ILandroid/view/KeyEvent;)Z", this, e.KeyCode, e);
		}
	}

	[Register ("android/view/View")]
	public class View
	{
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public View (Context context)
		{
		}

		public int BackgroundColor { get; set; }
		public int PaddingStart { get; set; }
		public int PaddingTop { get; set; }
		public int PaddingEnd { get; set; }
		public int PaddingBottom { get; set; }
		public List<View> Children { get; } = new List<View> ();

		/// <summary>
		/// The user's touch goes to the topmost child that handles it.
		/// </summary>
		public virtual bool OnTouch (Gesture gesture)
		{
			return Enumerable.Reverse (Children).Any (child => child.OnTouch (gesture));
		}
	}

	[Register ("android/view/KeyEvent")]
	public class KeyEvent
	{
		public const int ACTION_DOWN = 0;
		public const int ACTION_UP = 1;
		public const int KEYCODE_BACK = 4;

		[Register (".ctor", "(II)V", "")]
		public KeyEvent (int action, int code)
		{
			Action = action;
			KeyCode = code;
		}

		public int Action { get; }
		public int KeyCode { get; }
		public bool IsCanceled { get; set; }
	}

	public enum Gesture
	{
		SwipeLeft,
		SwipeRight,
		Pinch,
		SwipeDown,
	}

	/// <summary>
	/// The device's screen: the dialogs showing now, the topmost last. The user acts on the topmost one.
	/// </summary>
	public static class Screen
	{
		public static List<Dialog> Dialogs { get; } = new List<Dialog> ();

		public static Dialog Top {
			get { return Dialogs.LastOrDefault (); }
		}

		public static void PressKey (int keyCode)
		{
			var dialog = Top;
			dialog.DispatchKeyEvent (new KeyEvent (KeyEvent.ACTION_DOWN, keyCode));
			dialog.DispatchKeyEvent (new KeyEvent (KeyEvent.ACTION_UP, keyCode));
		}

		public static void Touch (Gesture gesture)
		{
			Top.ContentView.OnTouch (gesture);
		}
	}
}
