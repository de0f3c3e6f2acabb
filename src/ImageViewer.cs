/*
 * Exposes a Java image viewer dialog, built on the Fresco image loading library, to C# through
 * JNI. Each managed member looks up and caches a Java method ID, packs its arguments into JValue
 * slots and calls into the Java object held by Handle. A caller constructs a Builder from a
 * Context and either an object array or a list, chains its setters (each returns a Builder
 * wrapping the Java return value), then calls Build or Show to get an ImageViewer. Calls from Java
 * go the other way: the static n_ methods, reached through the Get...Handler delegates named in
 * the Register attributes, turn raw JNI handles into managed objects and call the managed member.
 * Invoker classes wrap Java objects that implement the Formatter, OnDismissListener and
 * OnImageChangeListener interfaces, while Implementor classes create Java listener objects that
 * raise C# event handlers.
 */
using System;
using Android.Runtime;
using Android.Content;
using Com.Facebook.Imagepipeline.Request;

namespace Com.Talmelix.Frescoimageviewer
{
	/// <summary>
	/// Image Viewer component written using Fresco image loading library
	/// </summary>
	[Register("com/talmelix/frescoimageviewer/ImageViewer", DoNotGenerateAcw = true)]
	public class ImageViewer : Java.Lang.Object, IDialogInterfaceOnKeyListener
	{
		/// <summary>
		/// Cache slot for the Java class reference; it stays IntPtr.Zero until class_ref is first
		/// read, and JNIEnv.FindClass fills it through the ref parameter so later reads reuse the
		/// stored reference instead of searching again.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every method-ID lookup and static call in ImageViewer resolves against this class. It is
		/// a property rather than a field so the class is looked up lazily, on first use, rather
		/// than when the type initializes.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/talmelix/frescoimageviewer/ImageViewer", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together decide how each virtual wrapper below calls
		/// Java: when the runtime type equals ThresholdType the call is dispatched virtually,
		/// otherwise it is made non-virtually against ThresholdClass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Comparing GetType() with this value tells the wrappers whether they run on an exact
		/// ImageViewer or on a managed subclass. In a subclass a virtual Java call could land back
		/// in the managed override and recurse, so the wrappers use the non-virtual call in that
		/// case.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ImageViewer); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java ImageViewer that already exists, such
		/// as the one returned by Builder.Build; transfer says whether the wrapper takes over the
		/// given JNI reference or leaves it with the caller.
		/// </summary>
		protected ImageViewer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor method ID, shared by all instances; it is looked up once, on the first
		/// direct construction of an exact ImageViewer, and reused afterwards.
		/// </summary>
		static IntPtr id_ctor_Lcom_talmelix_frescoimageviewer_ImageViewer_Builder_;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.talmelix.frescoimageviewer']/class[@name='ImageViewer']/constructor[@name='ImageViewer' and count(parameter)=1 and parameter[1][@type='com.talmelix.frescoimageviewer.ImageViewer.Builder']]"
		[Register (".ctor", "(Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;)V", "")]
		protected unsafe ImageViewer (Com.Talmelix.Frescoimageviewer.ImageViewer.Builder p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached to this object, so the
			// constructor must not create a second Java instance and returns at once.
			if (Handle != IntPtr.Zero)
				return;

			// The single argument slot lives on the stack and carries p0's JNI handle; because
			// only the handle is copied, p0 itself has to stay reachable until the Java
			// constructor has run.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);

			// For a managed subclass the Java object is created from the subclass's own registered
			// Java type and the constructor signature, so Java-side overrides of this object route
			// into managed code.
			if (GetType () != typeof (ImageViewer)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// StartCreateInstance produces the Java object and SetHandle attaches it to this
				// wrapper, taking over the local reference; only then does FinishCreateInstance
				// complete construction with the same arguments.
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;)V", __args);
				return;
			}

			// Exact-type path: the Java <init> method for the Builder signature is looked up only
			// when the cached ID is still zero.
			if (id_ctor_Lcom_talmelix_frescoimageviewer_ImageViewer_Builder_ == IntPtr.Zero)
				id_ctor_Lcom_talmelix_frescoimageviewer_ImageViewer_Builder_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;)V");
			// The same two-step create-then-finish sequence as the subclass branch, but against
			// the library's own ImageViewer class and the cached constructor ID.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_talmelix_frescoimageviewer_ImageViewer_Builder_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_talmelix_frescoimageviewer_ImageViewer_Builder_, __args);
			// Keeps the managed Builder reachable until after FinishCreateInstance, so it cannot
			// be collected while the Java constructor is still reading its handle.
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Each cb_ field holds the delegate that Java calls back through for one overridable
		/// member; each id_ field caches the JNI method ID for the matching call from C# into Java.
		/// All start empty and are filled on first use.
		/// </summary>
		static Delegate cb_getUrl;
		static IntPtr id_getUrl;
		/// <summary>
		/// ID for the static factory below; static Java methods have no receiver and so no
		/// virtual/non-virtual choice, hence only an ID and no callback delegate.
		/// </summary>
		static IntPtr id_createImageRequestBuilder;
		static Delegate cb_onDismiss;
		static IntPtr id_onDismiss;
		static Delegate cb_onKey_Landroid_content_DialogInterface_ILandroid_view_KeyEvent_;
		static IntPtr id_onKey_Landroid_content_DialogInterface_ILandroid_view_KeyEvent_;
		static Delegate cb_show;
		static IntPtr id_show;

		/// <summary>
		/// Named as the connector in the Url Register attribute; it creates the marshaling delegate
		/// for n_GetUrl once and hands back the same delegate on later calls.
		/// </summary>
		static Delegate GetGetUrlHandler ()
		{
			if (cb_getUrl == null)
				cb_getUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUrl);
			return cb_getUrl;
		}

		/// <summary>
		/// Entry point when Java calls getUrl on the Java peer of a managed subclass. It resolves
		/// the managed object and returns its Url as a new Java string reference.
		/// </summary>
		static IntPtr n_GetUrl (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the this-reference belongs to the JNI caller; the lookup maps
			// it to the existing managed peer without taking ownership.
			var __this = GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString makes a fresh Java string from the managed value so the Java caller
			// receives a valid String result.
			return JNIEnv.NewString (__this.Url);
		}

		/// <summary>
		/// Reads the URL from the Java ImageViewer; the getter is virtual so a managed subclass can
		/// override it, and n_GetUrl routes Java-side calls to that override.
		/// </summary>
		public virtual unsafe string Url {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.talmelix.frescoimageviewer']/class[@name='ImageViewer']/method[@name='getUrl' and count(parameter)=0]"
			[Register ("getUrl", "()Ljava/lang/String;", "GetGetUrlHandler")]
			get {
				// The getUrl method ID is resolved against the base Java class once and then
				// reused for every exact-type call.
				if (id_getUrl == IntPtr.Zero)
					id_getUrl = JNIEnv.GetMethodID (class_ref, "getUrl", "()Ljava/lang/String;");
				// Exact type calls virtually with the cached ID; a subclass instead looks up
				// getUrl on ThresholdClass on each call and calls it non-virtually. Either way
				// GetString converts the Java string and releases the returned local reference.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getUrl), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUrl", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Static factory on the Java ImageViewer class that returns a Fresco ImageRequestBuilder;
		/// the empty connector means it cannot be overridden from managed code.
		/// </summary>
		[Register ("createImageRequestBuilder", "()Lcom/facebook/imagepipeline/request/ImageRequestBuilder;", "")]
		public static unsafe ImageRequestBuilder CreateImageRequestBuilder ()
		{
			// Uses GetStaticMethodID, not GetMethodID, because createImageRequestBuilder is a
			// static method; the ID is cached after the first call.
			if (id_createImageRequestBuilder == IntPtr.Zero)
				id_createImageRequestBuilder = JNIEnv.GetStaticMethodID (class_ref, "createImageRequestBuilder", "()Lcom/facebook/imagepipeline/request/ImageRequestBuilder;");
			// GetObject wraps the returned Java reference in an ImageRequestBuilder wrapper and,
			// with TransferLocalRef, takes over and releases the local reference.
			return Java.Lang.Object.GetObject<Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createImageRequestBuilder), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Lazily creates the delegate that Java invokes for onDismiss on a managed subclass's
		/// peer; the same delegate instance is reused for later registrations.
		/// </summary>
		static Delegate GetOnDismissHandler ()
		{
			if (cb_onDismiss == null)
				cb_onDismiss = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDismiss);
			return cb_onDismiss;
		}

		/// <summary>
		/// Callback target: resolves the managed ImageViewer for the Java receiver and runs its
		/// OnDismiss, so a managed override sees dismiss calls made from Java.
		/// </summary>
		static void n_OnDismiss (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDismiss ();
		}

		/// <summary>
		/// Forwards onDismiss to the Java object; with no arguments and no return value it only has
		/// to choose between virtual and non-virtual dispatch.
		/// </summary>
		[Register ("onDismiss", "()V", "GetOnDismissHandler")]
		public virtual unsafe void OnDismiss ()
		{
			// Method ID for onDismiss, resolved once against the base Java class.
			if (id_onDismiss == IntPtr.Zero)
				id_onDismiss = JNIEnv.GetMethodID (class_ref, "onDismiss", "()V");
			// Same threshold rule as Url: exact ImageViewer dispatches virtually, a managed
			// subclass calls the Java implementation non-virtually to avoid recursing into its own
			// override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onDismiss);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDismiss", "()V"));
		}

		/// <summary>
		/// Builds the marshaling delegate for onKey once; its signature mirrors the JNI call with
		/// the environment, receiver, dialog handle, key code int and event handle, returning a
		/// bool.
		/// </summary>
		static Delegate GetOnKey_Landroid_content_DialogInterface_ILandroid_view_KeyEvent_Handler ()
		{
			if (cb_onKey_Landroid_content_DialogInterface_ILandroid_view_KeyEvent_ == null)
				cb_onKey_Landroid_content_DialogInterface_ILandroid_view_KeyEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr, bool>) n_OnKey_Landroid_content_DialogInterface_ILandroid_view_KeyEvent_);
			return cb_onKey_Landroid_content_DialogInterface_ILandroid_view_KeyEvent_;
		}

		/// <summary>
		/// Called from Java when the dialog reports a key. The raw handles and int are turned into
		/// managed types before the managed OnKey runs.
		/// </summary>
		static bool n_OnKey_Landroid_content_DialogInterface_ILandroid_view_KeyEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int native_p1, IntPtr native_p2)
		{
			var __this = GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = Java.Lang.Object.GetObject<global::Android.Content.IDialogInterface> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The Java int key code is cast to the Keycode enum; a C# enum cast keeps any int
			// value, so codes that have no named member still pass through unchanged.
			var p1 = (global::Android.Views.Keycode) native_p1;
			var p2 = Java.Lang.Object.GetObject<global::Android.Views.KeyEvent> (native_p2, JniHandleOwnership.DoNotTransfer);
			// The managed result is returned as the JNI boolean, which tells the Java caller
			// whether the key was handled.
			return __this.OnKey (p0, p1, p2);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.talmelix.frescoimageviewer']/class[@name='ImageViewer']/method[@name='onKey' and count(parameter)=3 and parameter[1][@type='android.content.DialogInterface'] and parameter[2][@type='int'] and parameter[3][@type='android.view.KeyEvent']]"
		[Register ("onKey", "(Landroid/content/DialogInterface;ILandroid/view/KeyEvent;)Z", "GetOnKey_Landroid_content_DialogInterface_ILandroid_view_KeyEvent_Handler")]
		public virtual unsafe bool OnKey (global::Android.Content.IDialogInterface p0, [global::Android.Runtime.GeneratedEnum] global::Android.Views.Keycode p1, global::Android.Views.KeyEvent p2)
		{
			// Method ID for onKey with its three-parameter signature, looked up once against the
			// base Java class.
			if (id_onKey_Landroid_content_DialogInterface_ILandroid_view_KeyEvent_ == IntPtr.Zero)
				id_onKey_Landroid_content_DialogInterface_ILandroid_view_KeyEvent_ = JNIEnv.GetMethodID (class_ref, "onKey", "(Landroid/content/DialogInterface;ILandroid/view/KeyEvent;)Z");
			// Three stack slots in Java parameter order: dialog handle, key code as int, KeyEvent
			// handle.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			// The enum goes back to its int value because the Java signature takes a plain int.
			__args [1] = new JValue ((int) p1);
			__args [2] = new JValue (p2);
			bool __ret;
			// Result is stored in __ret instead of returned at once so the KeepAlive calls below
			// run after the JNI call on both branches.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod (Handle, id_onKey_Landroid_content_DialogInterface_ILandroid_view_KeyEvent_, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onKey", "(Landroid/content/DialogInterface;ILandroid/view/KeyEvent;)Z"), __args);
			// p0 and p2 were passed only as handles inside JValue slots; keeping them reachable
			// here stops the collector from finalizing their wrappers during the Java call.
			GC.KeepAlive (p0);
			GC.KeepAlive (p2);
			return __ret;
		}

		/// <summary>
		/// Creates and caches the delegate Java uses for show() on a managed subclass's peer.
		/// </summary>
		static Delegate GetShowHandler ()
		{
			if (cb_show == null)
				cb_show = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Show);
			return cb_show;
		}

		/// <summary>
		/// Callback target for show(): maps the Java receiver to its managed ImageViewer and calls
		/// Show on it.
		/// </summary>
		static void n_Show (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Show ();
		}

		/// <summary>
		/// Calls show() on the Java ImageViewer. This void form differs from Builder.Show, which
		/// returns the ImageViewer it produces.
		/// </summary>
		[Register ("show", "()V", "GetShowHandler")]
		public virtual unsafe void Show ()
		{
			if (id_show == IntPtr.Zero)
				id_show = JNIEnv.GetMethodID (class_ref, "show", "()V");
			// Virtual call for an exact ImageViewer; non-virtual call on ThresholdClass for a
			// managed subclass, with the method ID looked up on every such call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_show);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "show", "()V"));
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.talmelix.frescoimageviewer']/class[@name='ImageViewer']/interface[@name='ImageViewer.Formatter']"
		[Register ("com/talmelix/frescoimageviewer/ImageViewer$Formatter", "", "Com.Talmelix.Frescoimageviewer.ImageViewer/IFormatterInvoker")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public interface IFormatter : IJavaObject, IDisposable {

			// The connector names IFormatterInvoker's handler, so when a managed class implements
			// IFormatter, Java calls to format on its peer are routed through that invoker's
			// n_Format method. The Java type parameter is erased, so the value arrives as
			// Java.Lang.Object.
			[Register ("format", "(Ljava/lang/Object;)Ljava/lang/String;", "GetFormat_Ljava_lang_Object_Handler:Com.Talmelix.Frescoimageviewer.ImageViewer/IFormatterInvoker, Stormlion.FrescoImageViewer")]
			string Format (Java.Lang.Object p0);

		}

		/// <summary>
		/// Managed wrapper used when a Java object implementing Formatter has no managed peer of
		/// its own; DoNotGenerateAcw means no new Java class is produced for it.
		/// </summary>
		[global::Android.Runtime.Register ("com/talmelix/frescoimageviewer/ImageViewer$Formatter", DoNotGenerateAcw=true)]
		internal class IFormatterInvoker : Java.Lang.Object, IFormatter {

			/// <summary>
			/// Helper that returns the IFormatter view of a handle; Java.Lang.Object.GetObject
			/// chooses between an existing managed peer and a new invoker.
			/// </summary>
			public static IFormatter GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IFormatter> (handle, transfer);
			}

			/// <summary>
			/// Interface class reference, found once when the type initializes; it is used only to
			/// check that handles really implement Formatter.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/talmelix/frescoimageviewer/ImageViewer$Formatter");
			/// <summary>
			/// Per-instance global reference to the wrapped object's concrete Java class, not the
			/// interface; it serves as ThresholdClass and as the class for method-ID lookup.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the concrete class, so each invoker resolves methods against the actual
			/// implementation it wraps.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IFormatterInvoker); }
			}

			/// <summary>
			/// Runs before the base constructor accepts the handle, so a reference to an object
			/// that does not implement Formatter is rejected before any wrapper state exists.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// For example a handle to a java.lang.String fails the instance check and produces
				// "Unable to convert instance of type 'java.lang.String' to type
				// 'com.talmelix.frescoimageviewer.ImageViewer.Formatter'."
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
							JNIEnv.GetClassNameFromInstance (handle), "com.talmelix.frescoimageviewer.ImageViewer.Formatter"));
				return handle;
			}

			/// <summary>
			/// Releases the global class reference taken in the constructor before the base class
			/// releases the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				// The zero check together with the reset below means a second Dispose does not
				// delete the same global reference twice.
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate is evaluated as the base constructor argument, so an invalid handle throws
			/// before Java.Lang.Object takes ownership of it.
			/// </summary>
			public IFormatterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that is valid only in the current JNI
				// frame; it is promoted to a global reference for the invoker's lifetime and the
				// local one is deleted at once.
				var __class = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (__class);
				JNIEnv.DeleteLocalRef (__class);
			}

			/// <summary>
			/// Delegate cache for the format callback; it is static because the handler does not
			/// depend on any one instance.
			/// </summary>
			static Delegate cb_format_Ljava_lang_Object_;
			static Delegate GetFormat_Ljava_lang_Object_Handler ()
			{
				if (cb_format_Ljava_lang_Object_ == null)
					cb_format_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Format_Ljava_lang_Object_);
				return cb_format_Ljava_lang_Object_;
			}

			/// <summary>
			/// Reached when Java calls format on the peer of a managed IFormatter implementation:
			/// both handles are resolved without taking ownership, and the managed string result
			/// goes back as a new Java string.
			/// </summary>
			static IntPtr n_Format_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// The receiver is looked up as IFormatter, so the user's managed implementation,
				// not this invoker, handles the call.
				var __this = GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.IFormatter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = global::Java.Lang.Object.GetObject<Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.Format (p0));
			}

			/// <summary>
			/// Instance field rather than static because the ID is looked up against this
			/// instance's concrete class, and two invokers can wrap different classes.
			/// </summary>
			IntPtr id_format_Ljava_lang_Object_;
			/// <summary>
			/// Calls format on the wrapped Java object with the given value and converts the
			/// returned Java string to a managed string.
			/// </summary>
			public unsafe string Format (Java.Lang.Object p0)
			{
				if (id_format_Ljava_lang_Object_ == IntPtr.Zero)
					id_format_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "format", "(Ljava/lang/Object;)Ljava/lang/String;");
				// A separate local reference is created for p0 so it can be deleted explicitly
				// after the call, without touching p0's own handle.
				IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// A plain virtual call is enough here: the invoker only wraps a Java object and
				// has no managed override that could recurse.
				var __rm = JNIEnv.CallObjectMethod  (Handle, id_format_Ljava_lang_Object_, __args);
				// The returned string is converted before the argument reference is freed;
				// TransferLocalRef also releases the returned local reference.
				var __rsp = JNIEnv.GetString (__rm, JniHandleOwnership.TransferLocalRef);
				// Frees the argument's local reference; skipping it would leak one local reference
				// per call within the JNI frame.
				JNIEnv.DeleteLocalRef (native_p0);
				return __rsp;
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.talmelix.frescoimageviewer']/class[@name='ImageViewer']/interface[@name='ImageViewer.OnDismissListener']"
		[Register ("com/talmelix/frescoimageviewer/ImageViewer$OnDismissListener", "", "Com.Talmelix.Frescoimageviewer.ImageViewer/IOnDismissListenerInvoker")]
		public interface IOnDismissListener : IJavaObject, IDisposable {

			/// <summary>
			/// The connector points Java onDismiss calls on a managed implementation's peer to
			/// IOnDismissListenerInvoker's handler.
			/// </summary>
			[Register ("onDismiss", "()V", "GetOnDismissHandler:Com.Talmelix.Frescoimageviewer.ImageViewer/IOnDismissListenerInvoker, Stormlion.FrescoImageViewer")]
			void OnDismiss ();

		}

		/// <summary>
		/// Wraps a Java OnDismissListener that has no managed peer, so managed code can call it
		/// through the IOnDismissListener interface.
		/// </summary>
		[global::Android.Runtime.Register ("com/talmelix/frescoimageviewer/ImageViewer$OnDismissListener", DoNotGenerateAcw=true)]
		internal class IOnDismissListenerInvoker : Java.Lang.Object, IOnDismissListener {

			public static IOnDismissListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnDismissListener> (handle, transfer);
			}

			/// <summary>
			/// OnDismissListener interface class, resolved once when the type initializes and used
			/// by Validate for the instance check.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/talmelix/frescoimageviewer/ImageViewer$OnDismissListener");
			IntPtr class_ref;

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnDismissListenerInvoker); }
			}

			/// <summary>
			/// Rejects handles whose object does not implement OnDismissListener, naming the actual
			/// Java class in the exception message.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
							JNIEnv.GetClassNameFromInstance (handle), "com.talmelix.frescoimageviewer.ImageViewer.OnDismissListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the per-instance global class reference once and then defers to the base
			/// Dispose for the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validates the handle before the base takes it, then keeps a global reference to the
			/// object's concrete class for later method lookups.
			/// </summary>
			public IOnDismissListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				var __class = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (__class);
				JNIEnv.DeleteLocalRef (__class);
			}

			/// <summary>
			/// Static delegate cache for the onDismiss callback path used by managed
			/// implementations of the interface.
			/// </summary>
			static Delegate cb_onDismiss;
			static Delegate GetOnDismissHandler ()
			{
				if (cb_onDismiss == null)
					cb_onDismiss = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDismiss);
				return cb_onDismiss;
			}

			/// <summary>
			/// Called from Java on the peer of a managed IOnDismissListener; it finds the managed
			/// implementation and invokes its OnDismiss.
			/// </summary>
			static void n_OnDismiss (IntPtr jnienv, IntPtr native__this)
			{
				var __this = GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.IOnDismissListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnDismiss ();
			}

			/// <summary>
			/// Per-instance method ID, because it is resolved against this invoker's concrete
			/// class.
			/// </summary>
			IntPtr id_onDismiss;
			public unsafe void OnDismiss ()
			{
				if (id_onDismiss == IntPtr.Zero)
					id_onDismiss = JNIEnv.GetMethodID (class_ref, "onDismiss", "()V");
				// Direct virtual call on the wrapped Java listener; no arguments, so no argument
				// array is built.
				JNIEnv.CallVoidMethod  (Handle, id_onDismiss);
			}

		}

		/// <summary>
		/// Instances are Java objects of the registered mono/ class whose onDismiss call reaches
		/// this managed OnDismiss, which turns a Java listener callback into a C# EventHandler
		/// call.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/talmelix/frescoimageviewer/ImageViewer_OnDismissListenerImplementor")]
		internal sealed class IOnDismissListenerImplementor : global::Java.Lang.Object, global::Com.Talmelix.Frescoimageviewer.ImageViewer.IOnDismissListener {
			/// <summary>
			/// Object passed as the sender argument of every Handler invocation.
			/// </summary>
			object sender;

			/// <summary>
			/// The Java object is created by class name with the no-argument constructor; the base
			/// constructor attaches the local reference to this wrapper before FinishCreateInstance
			/// completes construction.
			/// </summary>
			public IOnDismissListenerImplementor (object sender) :
				base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/talmelix/frescoimageviewer/ImageViewer_OnDismissListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			#pragma warning disable 0169
			/// <summary>
			/// Public delegate field; several handlers can be combined into it, and a null value
			/// means nothing is notified when the dialog is dismissed.
			/// </summary>
			public System.EventHandler Handler;
			#pragma warning restore 0169

			/// <summary>
			/// Raises Handler with the stored sender and empty EventArgs; with no handler attached
			/// the call does nothing.
			/// </summary>
			public void OnDismiss ()
			{
				// Copying the field to a local first means a handler removed between the null
				// check and the call cannot cause a null invocation.
				System.EventHandler __h = Handler;
				if (__h != null)
					__h (sender, new System.EventArgs ());
			}

			/// <summary>
			/// Returns true when no handler is attached to the given listener; it reads
			/// value.Handler directly, so value itself must not be null.
			/// </summary>
			internal static bool __IsEmpty (Com.Talmelix.Frescoimageviewer.ImageViewer.IOnDismissListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		/// <summary>
		/// Event data for image-change notifications, holding the int that OnImageChange received;
		/// for example onImageChange(2) from Java reaches handlers as P0 == 2.
		/// </summary>
		public class ImageChangeEventArgs : global::System.EventArgs {
			public ImageChangeEventArgs (int p0)
			{
				this.p0 = p0;
			}

			/// <summary>
			/// Set only in the constructor, so the value cannot change after the event args are
			/// created.
			/// </summary>
			int p0;
			public int P0 {
				get { return p0; }
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.talmelix.frescoimageviewer']/class[@name='ImageViewer']/interface[@name='ImageViewer.OnImageChangeListener']"
		[Register ("com/talmelix/frescoimageviewer/ImageViewer$OnImageChangeListener", "", "Com.Talmelix.Frescoimageviewer.ImageViewer/IOnImageChangeListenerInvoker")]
		public interface IOnImageChangeListener : IJavaObject, IDisposable {

			/// <summary>
			/// Routes Java onImageChange calls on a managed implementation's peer through
			/// IOnImageChangeListenerInvoker's handler, passing the int through unchanged.
			/// </summary>
			[Register ("onImageChange", "(I)V", "GetOnImageChange_IHandler:Com.Talmelix.Frescoimageviewer.ImageViewer/IOnImageChangeListenerInvoker, Stormlion.FrescoImageViewer")]
			void OnImageChange (int p0);

		}

		/// <summary>
		/// Wraps a Java OnImageChangeListener that has no managed peer, letting managed code call
		/// onImageChange on it.
		/// </summary>
		[global::Android.Runtime.Register ("com/talmelix/frescoimageviewer/ImageViewer$OnImageChangeListener", DoNotGenerateAcw=true)]
		internal class IOnImageChangeListenerInvoker : Java.Lang.Object, IOnImageChangeListener {

			public static IOnImageChangeListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnImageChangeListener> (handle, transfer);
			}

			/// <summary>
			/// Interface class reference used only by Validate to confirm a handle implements
			/// OnImageChangeListener.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/talmelix/frescoimageviewer/ImageViewer$OnImageChangeListener");
			IntPtr class_ref;

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnImageChangeListenerInvoker); }
			}

			static IntPtr Validate (IntPtr handle)
			{
				// An object of any other Java type fails here with an InvalidCastException that
				// reports its real class name.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
							JNIEnv.GetClassNameFromInstance (handle), "com.talmelix.frescoimageviewer.ImageViewer.OnImageChangeListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Like the other invokers: validation first, then a global reference to the concrete
			/// class, with the temporary local class reference freed.
			/// </summary>
			public IOnImageChangeListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				var __class = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (__class);
				JNIEnv.DeleteLocalRef (__class);
			}

			/// <summary>
			/// Static delegate cache for the onImageChange callback; its signature carries the int
			/// parameter alongside the environment and receiver.
			/// </summary>
			static Delegate cb_onImageChange_I;
			static Delegate GetOnImageChange_IHandler ()
			{
				if (cb_onImageChange_I == null)
					cb_onImageChange_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnImageChange_I);
				return cb_onImageChange_I;
			}

			/// <summary>
			/// Called from Java with a plain int; the receiver is mapped to its managed
			/// implementation and the value is passed straight through.
			/// </summary>
			static void n_OnImageChange_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.IOnImageChangeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnImageChange (p0);
			}

			/// <summary>
			/// Per-instance method ID for onImageChange(I)V, looked up on this invoker's concrete
			/// class.
			/// </summary>
			IntPtr id_onImageChange_I;
			public unsafe void OnImageChange (int p0)
			{
				if (id_onImageChange_I == IntPtr.Zero)
					id_onImageChange_I = JNIEnv.GetMethodID (class_ref, "onImageChange", "(I)V");
				// One stack slot holding the int argument, so no JNI reference needs freeing
				// afterwards.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_onImageChange_I, __args);
			}

		}

		/// <summary>
		/// Managed side of a Java OnImageChangeListener object of the registered mono/ class; its
		/// onImageChange raises Handler with ImageChangeEventArgs.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/talmelix/frescoimageviewer/ImageViewer_OnImageChangeListenerImplementor")]
		internal sealed class IOnImageChangeListenerImplementor : global::Java.Lang.Object, global::Com.Talmelix.Frescoimageviewer.ImageViewer.IOnImageChangeListener {
			object sender;

			/// <summary>
			/// Creates the Java listener through its no-argument constructor in two steps and
			/// stores the sender for later events.
			/// </summary>
			public IOnImageChangeListenerImplementor (object sender) :
				base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/talmelix/frescoimageviewer/ImageViewer_OnImageChangeListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			#pragma warning disable 0169
			/// <summary>
			/// Combined handlers to notify on each image change; null means changes are ignored.
			/// </summary>
			public System.EventHandler<Com.Talmelix.Frescoimageviewer.ImageViewer.ImageChangeEventArgs> Handler;
			#pragma warning restore 0169

			/// <summary>
			/// Wraps the int in ImageChangeEventArgs and raises Handler; without a handler nothing
			/// happens and no event args are allocated.
			/// </summary>
			public void OnImageChange (int p0)
			{
				// Local copy so the null check and the invocation see the same delegate even if
				// Handler changes in between.
				System.EventHandler<Com.Talmelix.Frescoimageviewer.ImageViewer.ImageChangeEventArgs> __h = Handler;
				if (__h != null)
					__h (sender, new Com.Talmelix.Frescoimageviewer.ImageViewer.ImageChangeEventArgs (p0));
			}

			/// <summary>
			/// Reports whether no handler is attached; value must be non-null because its field is
			/// read directly.
			/// </summary>
			internal static bool __IsEmpty (Com.Talmelix.Frescoimageviewer.ImageViewer.IOnImageChangeListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.talmelix.frescoimageviewer']/class[@name='ImageViewer']/class[@name='ImageViewer.Builder']"
		[Register ("com/talmelix/frescoimageviewer/ImageViewer$Builder", DoNotGenerateAcw = true)]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public class Builder : Java.Lang.Object {
			// Cache slot for the Builder's Java class reference, filled by FindClass on first use.
			// The Java Builder is generic in T, erased on this side to Java.Lang.Object and IList.
			internal static IntPtr java_class_handle;
			// Resolves the Java Builder class lazily and returns the cached reference afterwards;
			// all Builder method-ID lookups go through it.
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/talmelix/frescoimageviewer/ImageViewer$Builder", ref java_class_handle);
				}
			}

			// With ThresholdType, decides between virtual and non-virtual dispatch for every
			// fluent call below, using the same subclass rule as ImageViewer.
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Builder); }
			}

			// Used by the runtime to wrap an existing Java Builder, such as the one each fluent
			// setter returns.
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Shared constructor ID for the Context plus Object[] overload, looked up on the first
			// exact-type construction.
			static IntPtr id_ctor_Landroid_content_Context_arrayLjava_lang_Object_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.talmelix.frescoimageviewer']/class[@name='ImageViewer']/class[@name='ImageViewer.Builder']/constructor[@name='ImageViewer.Builder' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.Object[]']]"
			[Register (".ctor", "(Landroid/content/Context;[Ljava/lang/Object;)V", "")]
			public unsafe Builder (global::Android.Content.Context p0, global::Java.Lang.Object[] p1)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A Java peer already exists for this object, so no new Java Builder is created.
				if (Handle != IntPtr.Zero)
					return;

				// Converts the managed array into a new Java Object[] local reference; the finally
				// block below copies it back and frees it.
				IntPtr native_p1 = JNIEnv.NewArray (p1);
				// The try starts right after the array conversion so the cleanup in finally runs
				// on every path, including the early return of the subclass branch and a thrown
				// JNI error.
				try {
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (p0);
					__args [1] = new JValue (native_p1);
				// Managed subclass: the Java object is created from the subclass's registered Java
				// type with the same signature and arguments.
				if (GetType () != typeof (Builder)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;[Ljava/lang/Object;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;[Ljava/lang/Object;)V", __args);
					return;
				}

				// Exact-type path: resolve the Java constructor for (Context, Object[]) once and
				// reuse it.
				if (id_ctor_Landroid_content_Context_arrayLjava_lang_Object_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_arrayLjava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;[Ljava/lang/Object;)V");
				// Allocate with the cached constructor ID, attach the local reference to this
				// wrapper, then finish construction.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_arrayLjava_lang_Object_, __args),
						JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_arrayLjava_lang_Object_, __args);
				} finally {
					// All of this cleanup, including the KeepAlive calls, runs only when a managed
					// array was passed in.
					if (p1 != null) {
						// Copies the Java array's elements back into p1, so the managed array
						// matches the Java array after the constructor ran.
						JNIEnv.CopyArray (native_p1, p1);
						// Releases the local reference made by NewArray once it is no longer
						// needed.
						JNIEnv.DeleteLocalRef (native_p1);
						GC.KeepAlive (p0);
						GC.KeepAlive (p1);
					}
				}
			}

			// Shared constructor ID for the Context plus java.util.List overload.
			static IntPtr id_ctor_Landroid_content_Context_Ljava_util_List_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.talmelix.frescoimageviewer']/class[@name='ImageViewer']/class[@name='ImageViewer.Builder']/constructor[@name='ImageViewer.Builder' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.List']]"
			[Register (".ctor", "(Landroid/content/Context;Ljava/util/List;)V", "")]
			public unsafe Builder (global::Android.Content.Context p0, global::System.Collections.IList p1)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// An already attached Java peer ends construction here, leaving the existing
				// handle untouched.
				if (Handle != IntPtr.Zero)
					return;

				// Converts the managed IList into a Java List local reference that the Java
				// constructor receives.
				IntPtr native_p1 = global::Android.Runtime.JavaList.ToLocalJniHandle (p1);
				try {
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (p0);
					__args [1] = new JValue (native_p1);
				// Subclass path; returning from inside try still runs the finally block, so the
				// list reference is freed here too.
				if (GetType () != typeof (Builder)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Ljava/util/List;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/util/List;)V", __args);
					return;
				}

				// Looks up the (Context, List) constructor once for exact Builder construction.
				if (id_ctor_Landroid_content_Context_Ljava_util_List_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/util/List;)V");
				// Same allocate, attach, finish sequence as the array overload.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_util_List_, __args),
						JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_util_List_, __args);
				} finally {
					// Unlike the array overload, this cleanup runs whether or not p1 was null, and
					// nothing is copied back into the managed list.
					JNIEnv.DeleteLocalRef (native_p1);
					// Keeps the Context and list reachable until the Java constructor has finished
					// with their handles.
					GC.KeepAlive (p0);
					GC.KeepAlive (p1);
				}
			}

			// Delegate cache for the allowSwipeToDismiss callback; the Func signature ends in
			// IntPtr because the Java method returns a Builder reference.
			static Delegate cb_allowSwipeToDismiss_Z;
			static Delegate GetAllowSwipeToDismiss_ZHandler ()
			{
				if (cb_allowSwipeToDismiss_Z == null)
					cb_allowSwipeToDismiss_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_AllowSwipeToDismiss_Z);
				return cb_allowSwipeToDismiss_Z;
			}

			// Called from Java on a managed subclass's peer; the managed result is turned into a
			// new local reference for the Java caller.
			static IntPtr n_AllowSwipeToDismiss_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				var __this = GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// ToLocalJniHandle gives the Java caller its own local reference to the returned
				// Builder.
				return JNIEnv.ToLocalJniHandle (__this.AllowSwipeToDismiss (p0));
			}

			// Caches the marshaling delegate for allowZooming, created on the first request and
			// reused afterwards.
			static Delegate cb_allowZooming_Z;
			static Delegate GetAllowZooming_ZHandler ()
			{
				if (cb_allowZooming_Z == null)
					cb_allowZooming_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_AllowZooming_Z);
				return cb_allowZooming_Z;
			}

			// Java-to-managed path for allowZooming: resolve the receiver, call the managed
			// method, return its Builder as a local reference.
			static IntPtr n_AllowZooming_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				var __this = GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.AllowZooming (p0));
			}

			// Delegate cache for build(), which takes no arguments and returns an ImageViewer
			// reference.
			static Delegate cb_build;
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			// Java-side build() on a managed subclass's peer arrives here; the resulting
			// ImageViewer is handed back as a new local reference.
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				var __this = GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}

			// Delegate cache for hideStatusBar; the bool argument arrives already converted from
			// the JNI boolean.
			static Delegate cb_hideStatusBar_Z;
			static Delegate GetHideStatusBar_ZHandler ()
			{
				if (cb_hideStatusBar_Z == null)
					cb_hideStatusBar_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_HideStatusBar_Z);
				return cb_hideStatusBar_Z;
			}

			static IntPtr n_HideStatusBar_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				var __this = GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.HideStatusBar (p0));
			}

			// Delegate cache for setBackgroundColor, whose int argument is passed through without
			// conversion.
			static Delegate cb_setBackgroundColor_I;
			static Delegate GetSetBackgroundColor_IHandler ()
			{
				if (cb_setBackgroundColor_I == null)
					cb_setBackgroundColor_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetBackgroundColor_I);
				return cb_setBackgroundColor_I;
			}

			// Passes the Java int straight to the managed SetBackgroundColor and returns the
			// resulting Builder reference.
			static IntPtr n_SetBackgroundColor_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetBackgroundColor (p0));
			}

			// Delegate cache for setBackgroundColorRes, another int-argument setter with the same
			// shape as setBackgroundColor.
			static Delegate cb_setBackgroundColorRes_I;
			static Delegate GetSetBackgroundColorRes_IHandler ()
			{
				if (cb_setBackgroundColorRes_I == null)
					cb_setBackgroundColorRes_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetBackgroundColorRes_I);
				return cb_setBackgroundColorRes_I;
			}

			static IntPtr n_SetBackgroundColorRes_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetBackgroundColorRes (p0));
			}

			// Delegate cache for the two-argument setContainerPadding overload taking a Context
			// and one int.
			static Delegate cb_setContainerPadding_Landroid_content_Context_I;
			static Delegate GetSetContainerPadding_Landroid_content_Context_IHandler ()
			{
				if (cb_setContainerPadding_Landroid_content_Context_I == null)
					cb_setContainerPadding_Landroid_content_Context_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_SetContainerPadding_Landroid_content_Context_I);
				return cb_setContainerPadding_Landroid_content_Context_I;
			}

			// The Context handle is wrapped without taking ownership, since the reference still
			// belongs to the Java caller.
			static IntPtr n_SetContainerPadding_Landroid_content_Context_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				var __this = GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Context arrives as a raw handle and is mapped to a managed Context wrapper
				// before the managed method runs.
				var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetContainerPadding (p0, p1));
			}

			// Delegate cache for the five-argument setContainerPadding overload: a Context
			// followed by four ints.
			static Delegate cb_setContainerPadding_Landroid_content_Context_IIII;
			static Delegate GetSetContainerPadding_Landroid_content_Context_IIIIHandler ()
			{
				if (cb_setContainerPadding_Landroid_content_Context_IIII == null)
					cb_setContainerPadding_Landroid_content_Context_IIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int, int, IntPtr>) n_SetContainerPadding_Landroid_content_Context_IIII);
				return cb_setContainerPadding_Landroid_content_Context_IIII;
			}

			// Receives the Context handle and four ints in Java parameter order; the ints go to
			// the managed overload unchanged.
			static IntPtr n_SetContainerPadding_Landroid_content_Context_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
			{
				var __this = GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetContainerPadding (p0, p1, p2, p3, p4));
			}

			// Delegate cache for the single-int setContainerPaddingPx overload.
			static Delegate cb_setContainerPaddingPx_I;
			static Delegate GetSetContainerPaddingPx_IHandler ()
			{
				if (cb_setContainerPaddingPx_I == null)
					cb_setContainerPaddingPx_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetContainerPaddingPx_I);
				return cb_setContainerPaddingPx_I;
			}

			static IntPtr n_SetContainerPaddingPx_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetContainerPaddingPx (p0));
			}

			// Delegate cache for the four-int setContainerPaddingPx overload; no object arguments,
			// so no handle conversion is needed.
			static Delegate cb_setContainerPaddingPx_IIII;
			static Delegate GetSetContainerPaddingPx_IIIIHandler ()
			{
				if (cb_setContainerPaddingPx_IIII == null)
					cb_setContainerPaddingPx_IIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, int, IntPtr>) n_SetContainerPaddingPx_IIII);
				return cb_setContainerPaddingPx_IIII;
			}

			static IntPtr n_SetContainerPaddingPx_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
			{
				var __this = GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetContainerPaddingPx (p0, p1, p2, p3));
			}

			// Delegate cache for setCustomDraweeHierarchyBuilder, which takes a Fresco
			// GenericDraweeHierarchyBuilder.
			static Delegate cb_setCustomDraweeHierarchyBuilder_Lcom_facebook_drawee_generic_GenericDraweeHierarchyBuilder_;
			static Delegate GetSetCustomDraweeHierarchyBuilder_Lcom_facebook_drawee_generic_GenericDraweeHierarchyBuilder_Handler ()
			{
				if (cb_setCustomDraweeHierarchyBuilder_Lcom_facebook_drawee_generic_GenericDraweeHierarchyBuilder_ == null)
					cb_setCustomDraweeHierarchyBuilder_Lcom_facebook_drawee_generic_GenericDraweeHierarchyBuilder_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCustomDraweeHierarchyBuilder_Lcom_facebook_drawee_generic_GenericDraweeHierarchyBuilder_);
				return cb_setCustomDraweeHierarchyBuilder_Lcom_facebook_drawee_generic_GenericDraweeHierarchyBuilder_;
			}

			// Wraps the Fresco hierarchy builder handle as a managed object before calling the
			// managed setter.
			static IntPtr n_SetCustomDraweeHierarchyBuilder_Lcom_facebook_drawee_generic_GenericDraweeHierarchyBuilder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Drawee.Generic.GenericDraweeHierarchyBuilder> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetCustomDraweeHierarchyBuilder (p0));
			}

			// Delegate cache for setCustomImageRequestBuilder, which takes a Fresco
			// ImageRequestBuilder.
			static Delegate cb_setCustomImageRequestBuilder_Lcom_facebook_imagepipeline_request_ImageRequestBuilder_;
			static Delegate GetSetCustomImageRequestBuilder_Lcom_facebook_imagepipeline_request_ImageRequestBuilder_Handler ()
			{
				if (cb_setCustomImageRequestBuilder_Lcom_facebook_imagepipeline_request_ImageRequestBuilder_ == null)
					cb_setCustomImageRequestBuilder_Lcom_facebook_imagepipeline_request_ImageRequestBuilder_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCustomImageRequestBuilder_Lcom_facebook_imagepipeline_request_ImageRequestBuilder_);
				return cb_setCustomImageRequestBuilder_Lcom_facebook_imagepipeline_request_ImageRequestBuilder_;
			}

			// Maps the ImageRequestBuilder handle to its managed wrapper and returns the resulting
			// Builder reference to Java.
			static IntPtr n_SetCustomImageRequestBuilder_Lcom_facebook_imagepipeline_request_ImageRequestBuilder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetCustomImageRequestBuilder (p0));
			}

			// Delegate cache for setFormatter, whose argument is the Formatter interface.
			static Delegate cb_setFormatter_Lcom_talmelix_frescoimageviewer_ImageViewer_Formatter_;
			static Delegate GetSetFormatter_Lcom_talmelix_frescoimageviewer_ImageViewer_Formatter_Handler ()
			{
				if (cb_setFormatter_Lcom_talmelix_frescoimageviewer_ImageViewer_Formatter_ == null)
					cb_setFormatter_Lcom_talmelix_frescoimageviewer_ImageViewer_Formatter_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetFormatter_Lcom_talmelix_frescoimageviewer_ImageViewer_Formatter_);
				return cb_setFormatter_Lcom_talmelix_frescoimageviewer_ImageViewer_Formatter_;
			}

			// The formatter handle is looked up as IFormatter, which gives either an existing
			// managed implementation or an IFormatterInvoker around a Java one.
			static IntPtr n_SetFormatter_Lcom_talmelix_frescoimageviewer_ImageViewer_Formatter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Interface-typed lookup: GetObject picks the managed peer or an invoker depending
				// on how the Java object was created.
				var p0 = global::Java.Lang.Object.GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.IFormatter> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetFormatter (p0));
			}

			// Delegate cache for setImageChangeListener.
			static Delegate cb_setImageChangeListener_Lcom_talmelix_frescoimageviewer_ImageViewer_OnImageChangeListener_;
			static Delegate GetSetImageChangeListener_Lcom_talmelix_frescoimageviewer_ImageViewer_OnImageChangeListener_Handler ()
			{
				if (cb_setImageChangeListener_Lcom_talmelix_frescoimageviewer_ImageViewer_OnImageChangeListener_ == null)
					cb_setImageChangeListener_Lcom_talmelix_frescoimageviewer_ImageViewer_OnImageChangeListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetImageChangeListener_Lcom_talmelix_frescoimageviewer_ImageViewer_OnImageChangeListener_);
				return cb_setImageChangeListener_Lcom_talmelix_frescoimageviewer_ImageViewer_OnImageChangeListener_;
			}

			// Resolves the listener handle to IOnImageChangeListener, an implementor, a user class
			// or an invoker, before calling the managed setter.
			static IntPtr n_SetImageChangeListener_Lcom_talmelix_frescoimageviewer_ImageViewer_OnImageChangeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = global::Java.Lang.Object.GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.IOnImageChangeListener> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetImageChangeListener (p0));
			}

			// Delegate cache for setImageMargin with a Context and an int.
			static Delegate cb_setImageMargin_Landroid_content_Context_I;
			static Delegate GetSetImageMargin_Landroid_content_Context_IHandler ()
			{
				if (cb_setImageMargin_Landroid_content_Context_I == null)
					cb_setImageMargin_Landroid_content_Context_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_SetImageMargin_Landroid_content_Context_I);
				return cb_setImageMargin_Landroid_content_Context_I;
			}

			// Context handle wrapped without ownership, int passed through, Builder result
			// returned as a local reference.
			static IntPtr n_SetImageMargin_Landroid_content_Context_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				var __this = GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetImageMargin (p0, p1));
			}

			// Delegate cache for setImageMarginPx with a single int.
			static Delegate cb_setImageMarginPx_I;
			static Delegate GetSetImageMarginPx_IHandler ()
			{
				if (cb_setImageMarginPx_I == null)
					cb_setImageMarginPx_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetImageMarginPx_I);
				return cb_setImageMarginPx_I;
			}

			static IntPtr n_SetImageMarginPx_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetImageMarginPx (p0));
			}

			// Delegate cache for setOnDismissListener.
			static Delegate cb_setOnDismissListener_Lcom_talmelix_frescoimageviewer_ImageViewer_OnDismissListener_;
			static Delegate GetSetOnDismissListener_Lcom_talmelix_frescoimageviewer_ImageViewer_OnDismissListener_Handler ()
			{
				if (cb_setOnDismissListener_Lcom_talmelix_frescoimageviewer_ImageViewer_OnDismissListener_ == null)
					cb_setOnDismissListener_Lcom_talmelix_frescoimageviewer_ImageViewer_OnDismissListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetOnDismissListener_Lcom_talmelix_frescoimageviewer_ImageViewer_OnDismissListener_);
				return cb_setOnDismissListener_Lcom_talmelix_frescoimageviewer_ImageViewer_OnDismissListener_;
			}

			// Resolves the dismiss listener handle to IOnDismissListener and forwards it to the
			// managed setter.
			static IntPtr n_SetOnDismissListener_Lcom_talmelix_frescoimageviewer_ImageViewer_OnDismissListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = global::Java.Lang.Object.GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.IOnDismissListener> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetOnDismissListener (p0));
			}

			// Delegate cache for setOverlayView, which takes an Android View.
			static Delegate cb_setOverlayView_Landroid_view_View_;
			static Delegate GetSetOverlayView_Landroid_view_View_Handler ()
			{
				if (cb_setOverlayView_Landroid_view_View_ == null)
					cb_setOverlayView_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetOverlayView_Landroid_view_View_);
				return cb_setOverlayView_Landroid_view_View_;
			}

			// Wraps the View handle without taking ownership before calling the managed
			// SetOverlayView.
			static IntPtr n_SetOverlayView_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetOverlayView (p0));
			}

			// Delegate cache for setStartPosition with a single int.
			static Delegate cb_setStartPosition_I;
			static Delegate GetSetStartPosition_IHandler ()
			{
				if (cb_setStartPosition_I == null)
					cb_setStartPosition_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetStartPosition_I);
				return cb_setStartPosition_I;
			}

			static IntPtr n_SetStartPosition_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetStartPosition (p0));
			}

			// Delegate cache for Builder.show(), which returns an ImageViewer reference rather
			// than a Builder.
			static Delegate cb_show;
			static Delegate GetShowHandler ()
			{
				if (cb_show == null)
					cb_show = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Show);
				return cb_show;
			}

			// Java-side show() on a managed subclass's peer: the managed Show result goes back as
			// a local ImageViewer reference.
			static IntPtr n_Show (IntPtr jnienv, IntPtr native__this)
			{
				var __this = GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Show ());
			}

			// Method ID for allowSwipeToDismiss, shared by all Builders and resolved on the first
			// exact-type call.
			static IntPtr id_allowSwipeToDismiss_Z;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.talmelix.frescoimageviewer']/class[@name='ImageViewer']/class[@name='ImageViewer.Builder']/method[@name='allowSwipeToDismiss' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("allowSwipeToDismiss", "(Z)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;", "GetAllowSwipeToDismiss_ZHandler")]
			public virtual unsafe Com.Talmelix.Frescoimageviewer.ImageViewer.Builder AllowSwipeToDismiss (bool p0)
			{
				// Every fluent setter below follows this pattern: cache the ID, fill stack
				// argument slots, dispatch by threshold, and wrap the returned Java Builder.
				if (id_allowSwipeToDismiss_Z == IntPtr.Zero)
					id_allowSwipeToDismiss_Z = JNIEnv.GetMethodID (class_ref, "allowSwipeToDismiss", "(Z)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;");
				// The bool is stored in a JValue slot, which holds the JNI boolean form of the
				// value.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// GetObject maps the returned Java Builder to a managed wrapper, reusing an
				// existing peer when one is registered, and releases the local reference through
				// TransferLocalRef.
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallObjectMethod  (Handle, id_allowSwipeToDismiss_Z, __args), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "allowSwipeToDismiss", "(Z)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			// Method ID for allowZooming, cached after the first exact-type call.
			static IntPtr id_allowZooming_Z;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.talmelix.frescoimageviewer']/class[@name='ImageViewer']/class[@name='ImageViewer.Builder']/method[@name='allowZooming' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("allowZooming", "(Z)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;", "GetAllowZooming_ZHandler")]
			public virtual unsafe global::Com.Talmelix.Frescoimageviewer.ImageViewer.Builder AllowZooming (bool p0)
			{
				if (id_allowZooming_Z == IntPtr.Zero)
					id_allowZooming_Z = JNIEnv.GetMethodID (class_ref, "allowZooming", "(Z)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<global::Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallObjectMethod  (Handle, id_allowZooming_Z, __args), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<global::Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "allowZooming", "(Z)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			// Method ID for build(), whose Java signature returns an ImageViewer.
			static IntPtr id_build;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.talmelix.frescoimageviewer']/class[@name='ImageViewer']/class[@name='ImageViewer.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/talmelix/frescoimageviewer/ImageViewer;", "GetBuildHandler")]
			public virtual unsafe global::Com.Talmelix.Frescoimageviewer.ImageViewer Build ()
			{
				// Looked up once; subclasses do not use this cached ID but resolve build on
				// ThresholdClass each time.
				if (id_build == IntPtr.Zero)
					id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/talmelix/frescoimageviewer/ImageViewer;");
				// The returned Java ImageViewer is wrapped through GetObject, which uses the
				// protected handle constructor when no peer exists yet.
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<global::Com.Talmelix.Frescoimageviewer.ImageViewer> (JNIEnv.CallObjectMethod  (Handle, id_build), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<global::Com.Talmelix.Frescoimageviewer.ImageViewer> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "build", "()Lcom/talmelix/frescoimageviewer/ImageViewer;")), JniHandleOwnership.TransferLocalRef);
			}

			// Method ID for hideStatusBar, cached after the first exact-type call.
			static IntPtr id_hideStatusBar_Z;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.talmelix.frescoimageviewer']/class[@name='ImageViewer']/class[@name='ImageViewer.Builder']/method[@name='hideStatusBar' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("hideStatusBar", "(Z)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;", "GetHideStatusBar_ZHandler")]
			public virtual unsafe global::Com.Talmelix.Frescoimageviewer.ImageViewer.Builder HideStatusBar (bool p0)
			{
				if (id_hideStatusBar_Z == IntPtr.Zero)
					id_hideStatusBar_Z = JNIEnv.GetMethodID (class_ref, "hideStatusBar", "(Z)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<global::Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallObjectMethod  (Handle, id_hideStatusBar_Z, __args), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<global::Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hideStatusBar", "(Z)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			// Method ID for setBackgroundColor taking one int.
			static IntPtr id_setBackgroundColor_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.talmelix.frescoimageviewer']/class[@name='ImageViewer']/class[@name='ImageViewer.Builder']/method[@name='setBackgroundColor' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setBackgroundColor", "(I)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;", "GetSetBackgroundColor_IHandler")]
			public virtual unsafe Com.Talmelix.Frescoimageviewer.ImageViewer.Builder SetBackgroundColor (int p0)
			{
				if (id_setBackgroundColor_I == IntPtr.Zero)
					id_setBackgroundColor_I = JNIEnv.GetMethodID (class_ref, "setBackgroundColor", "(I)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setBackgroundColor_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBackgroundColor", "(I)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			// Method ID for setBackgroundColorRes taking one int.
			static IntPtr id_setBackgroundColorRes_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.talmelix.frescoimageviewer']/class[@name='ImageViewer']/class[@name='ImageViewer.Builder']/method[@name='setBackgroundColorRes' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setBackgroundColorRes", "(I)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;", "GetSetBackgroundColorRes_IHandler")]
			public virtual unsafe Com.Talmelix.Frescoimageviewer.ImageViewer.Builder SetBackgroundColorRes (int p0)
			{
				if (id_setBackgroundColorRes_I == IntPtr.Zero)
					id_setBackgroundColorRes_I = JNIEnv.GetMethodID (class_ref, "setBackgroundColorRes", "(I)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setBackgroundColorRes_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBackgroundColorRes", "(I)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			// Method ID for setContainerPadding with a Context and one int.
			static IntPtr id_setContainerPadding_Landroid_content_Context_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.talmelix.frescoimageviewer']/class[@name='ImageViewer']/class[@name='ImageViewer.Builder']/method[@name='setContainerPadding' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
			[Register ("setContainerPadding", "(Landroid/content/Context;I)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;", "GetSetContainerPadding_Landroid_content_Context_IHandler")]
			public virtual unsafe Com.Talmelix.Frescoimageviewer.ImageViewer.Builder SetContainerPadding (global::Android.Content.Context p0, int p1)
			{
				if (id_setContainerPadding_Landroid_content_Context_I == IntPtr.Zero)
					id_setContainerPadding_Landroid_content_Context_I = JNIEnv.GetMethodID (class_ref, "setContainerPadding", "(Landroid/content/Context;I)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// The result is held in __ret so p0 can be kept alive after the JNI call on either
				// branch; setters that take only ints return directly because they have no
				// reference argument to protect.
				global::Com.Talmelix.Frescoimageviewer.ImageViewer.Builder __ret;
				if (GetType () == ThresholdType)
					__ret = Java.Lang.Object.GetObject<global::Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setContainerPadding_Landroid_content_Context_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = Java.Lang.Object.GetObject<global::Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setContainerPadding", "(Landroid/content/Context;I)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				// The Context was passed only as a handle, so its wrapper must stay reachable
				// until the Java call has returned.
				GC.KeepAlive (p0);
				return __ret;
			}

			// Method ID for the five-argument setContainerPadding overload.
			static IntPtr id_setContainerPadding_Landroid_content_Context_IIII;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.talmelix.frescoimageviewer']/class[@name='ImageViewer']/class[@name='ImageViewer.Builder']/method[@name='setContainerPadding' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
			[Register ("setContainerPadding", "(Landroid/content/Context;IIII)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;", "GetSetContainerPadding_Landroid_content_Context_IIIIHandler")]
			public virtual unsafe Com.Talmelix.Frescoimageviewer.ImageViewer.Builder SetContainerPadding (global::Android.Content.Context p0, int p1, int p2, int p3, int p4)
			{
				if (id_setContainerPadding_Landroid_content_Context_IIII == IntPtr.Zero)
					id_setContainerPadding_Landroid_content_Context_IIII = JNIEnv.GetMethodID (class_ref, "setContainerPadding", "(Landroid/content/Context;IIII)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;");
				// Five stack slots: the Context handle, then the four ints in the order given.
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				__args [4] = new JValue (p4);
				global::Com.Talmelix.Frescoimageviewer.ImageViewer.Builder __ret;
				if (GetType () == ThresholdType)
					__ret = Java.Lang.Object.GetObject<global::Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setContainerPadding_Landroid_content_Context_IIII, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = Java.Lang.Object.GetObject<global::Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setContainerPadding", "(Landroid/content/Context;IIII)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				// Same reason as the two-argument overload: the Context wrapper must outlive the
				// Java call.
				GC.KeepAlive (p0);
				return __ret;
			}

			// Method ID for the one-int setContainerPaddingPx overload.
			static IntPtr id_setContainerPaddingPx_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.talmelix.frescoimageviewer']/class[@name='ImageViewer']/class[@name='ImageViewer.Builder']/method[@name='setContainerPaddingPx' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setContainerPaddingPx", "(I)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;", "GetSetContainerPaddingPx_IHandler")]
			public virtual unsafe Com.Talmelix.Frescoimageviewer.ImageViewer.Builder SetContainerPaddingPx (int p0)
			{
				if (id_setContainerPaddingPx_I == IntPtr.Zero)
					id_setContainerPaddingPx_I = JNIEnv.GetMethodID (class_ref, "setContainerPaddingPx", "(I)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setContainerPaddingPx_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setContainerPaddingPx", "(I)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			// Method ID for the four-int setContainerPaddingPx overload.
			static IntPtr id_setContainerPaddingPx_IIII;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.talmelix.frescoimageviewer']/class[@name='ImageViewer']/class[@name='ImageViewer.Builder']/method[@name='setContainerPaddingPx' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
			[Register ("setContainerPaddingPx", "(IIII)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;", "GetSetContainerPaddingPx_IIIIHandler")]
			public virtual unsafe Com.Talmelix.Frescoimageviewer.ImageViewer.Builder SetContainerPaddingPx (int p0, int p1, int p2, int p3)
			{
				if (id_setContainerPaddingPx_IIII == IntPtr.Zero)
					id_setContainerPaddingPx_IIII = JNIEnv.GetMethodID (class_ref, "setContainerPaddingPx", "(IIII)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;");
				// Four int slots in Java parameter order; no references are passed, so no
				// KeepAlive follows.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setContainerPaddingPx_IIII, __args), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setContainerPaddingPx", "(IIII)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			// Method ID for setCustomDraweeHierarchyBuilder.
			static IntPtr id_setCustomDraweeHierarchyBuilder_Lcom_facebook_drawee_generic_GenericDraweeHierarchyBuilder_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.talmelix.frescoimageviewer']/class[@name='ImageViewer']/class[@name='ImageViewer.Builder']/method[@name='setCustomDraweeHierarchyBuilder' and count(parameter)=1 and parameter[1][@type='com.facebook.drawee.generic.GenericDraweeHierarchyBuilder']]"
			[Register ("setCustomDraweeHierarchyBuilder", "(Lcom/facebook/drawee/generic/GenericDraweeHierarchyBuilder;)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;", "GetSetCustomDraweeHierarchyBuilder_Lcom_facebook_drawee_generic_GenericDraweeHierarchyBuilder_Handler")]
			public virtual unsafe Com.Talmelix.Frescoimageviewer.ImageViewer.Builder SetCustomDraweeHierarchyBuilder (global::Com.Facebook.Drawee.Generic.GenericDraweeHierarchyBuilder p0)
			{
				if (id_setCustomDraweeHierarchyBuilder_Lcom_facebook_drawee_generic_GenericDraweeHierarchyBuilder_ == IntPtr.Zero)
					id_setCustomDraweeHierarchyBuilder_Lcom_facebook_drawee_generic_GenericDraweeHierarchyBuilder_ = JNIEnv.GetMethodID (class_ref, "setCustomDraweeHierarchyBuilder", "(Lcom/facebook/drawee/generic/GenericDraweeHierarchyBuilder;)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				global::Com.Talmelix.Frescoimageviewer.ImageViewer.Builder __ret;
				if (GetType () == ThresholdType)
					__ret = Java.Lang.Object.GetObject<global::Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setCustomDraweeHierarchyBuilder_Lcom_facebook_drawee_generic_GenericDraweeHierarchyBuilder_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = Java.Lang.Object.GetObject<global::Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCustomDraweeHierarchyBuilder", "(Lcom/facebook/drawee/generic/GenericDraweeHierarchyBuilder;)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				// Keeps the Fresco hierarchy builder wrapper reachable until the Java setter has
				// returned.
				GC.KeepAlive (p0);
				return __ret;
			}

			// Method ID for setCustomImageRequestBuilder.
			static IntPtr id_setCustomImageRequestBuilder_Lcom_facebook_imagepipeline_request_ImageRequestBuilder_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.talmelix.frescoimageviewer']/class[@name='ImageViewer']/class[@name='ImageViewer.Builder']/method[@name='setCustomImageRequestBuilder' and count(parameter)=1 and parameter[1][@type='com.facebook.imagepipeline.request.ImageRequestBuilder']]"
			[Register ("setCustomImageRequestBuilder", "(Lcom/facebook/imagepipeline/request/ImageRequestBuilder;)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;", "GetSetCustomImageRequestBuilder_Lcom_facebook_imagepipeline_request_ImageRequestBuilder_Handler")]
			public virtual unsafe Com.Talmelix.Frescoimageviewer.ImageViewer.Builder SetCustomImageRequestBuilder (global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder p0)
			{
				if (id_setCustomImageRequestBuilder_Lcom_facebook_imagepipeline_request_ImageRequestBuilder_ == IntPtr.Zero)
					id_setCustomImageRequestBuilder_Lcom_facebook_imagepipeline_request_ImageRequestBuilder_ = JNIEnv.GetMethodID (class_ref, "setCustomImageRequestBuilder", "(Lcom/facebook/imagepipeline/request/ImageRequestBuilder;)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				global::Com.Talmelix.Frescoimageviewer.ImageViewer.Builder __ret;
				if (GetType () == ThresholdType)
					__ret = Java.Lang.Object.GetObject<global::Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setCustomImageRequestBuilder_Lcom_facebook_imagepipeline_request_ImageRequestBuilder_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = Java.Lang.Object.GetObject<global::Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCustomImageRequestBuilder", "(Lcom/facebook/imagepipeline/request/ImageRequestBuilder;)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				GC.KeepAlive (p0);
				return __ret;
			}

			// Method ID for setFormatter.
			static IntPtr id_setFormatter_Lcom_talmelix_frescoimageviewer_ImageViewer_Formatter_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.talmelix.frescoimageviewer']/class[@name='ImageViewer']/class[@name='ImageViewer.Builder']/method[@name='setFormatter' and count(parameter)=1 and parameter[1][@type='com.talmelix.frescoimageviewer.ImageViewer.Formatter']]"
			[Register ("setFormatter", "(Lcom/talmelix/frescoimageviewer/ImageViewer$Formatter;)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;", "GetSetFormatter_Lcom_talmelix_frescoimageviewer_ImageViewer_Formatter_Handler")]
			public virtual unsafe Com.Talmelix.Frescoimageviewer.ImageViewer.Builder SetFormatter (Com.Talmelix.Frescoimageviewer.ImageViewer.IFormatter p0)
			{
				if (id_setFormatter_Lcom_talmelix_frescoimageviewer_ImageViewer_Formatter_ == IntPtr.Zero)
					id_setFormatter_Lcom_talmelix_frescoimageviewer_ImageViewer_Formatter_ = JNIEnv.GetMethodID (class_ref, "setFormatter", "(Lcom/talmelix/frescoimageviewer/ImageViewer$Formatter;)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				global::Com.Talmelix.Frescoimageviewer.ImageViewer.Builder __ret;
				if (GetType () == ThresholdType)
					__ret = Java.Lang.Object.GetObject<global::Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setFormatter_Lcom_talmelix_frescoimageviewer_ImageViewer_Formatter_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = Java.Lang.Object.GetObject<global::Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFormatter", "(Lcom/talmelix/frescoimageviewer/ImageViewer$Formatter;)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				GC.KeepAlive (p0);
				return __ret;
			}

			// Method ID for setImageChangeListener.
			static IntPtr id_setImageChangeListener_Lcom_talmelix_frescoimageviewer_ImageViewer_OnImageChangeListener_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.talmelix.frescoimageviewer']/class[@name='ImageViewer']/class[@name='ImageViewer.Builder']/method[@name='setImageChangeListener' and count(parameter)=1 and parameter[1][@type='com.talmelix.frescoimageviewer.ImageViewer.OnImageChangeListener']]"
			[Register ("setImageChangeListener", "(Lcom/talmelix/frescoimageviewer/ImageViewer$OnImageChangeListener;)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;", "GetSetImageChangeListener_Lcom_talmelix_frescoimageviewer_ImageViewer_OnImageChangeListener_Handler")]
			public virtual unsafe Com.Talmelix.Frescoimageviewer.ImageViewer.Builder SetImageChangeListener (Com.Talmelix.Frescoimageviewer.ImageViewer.IOnImageChangeListener p0)
			{
				if (id_setImageChangeListener_Lcom_talmelix_frescoimageviewer_ImageViewer_OnImageChangeListener_ == IntPtr.Zero)
					id_setImageChangeListener_Lcom_talmelix_frescoimageviewer_ImageViewer_OnImageChangeListener_ = JNIEnv.GetMethodID (class_ref, "setImageChangeListener", "(Lcom/talmelix/frescoimageviewer/ImageViewer$OnImageChangeListener;)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				global::Com.Talmelix.Frescoimageviewer.ImageViewer.Builder __ret;
				if (GetType () == ThresholdType)
					__ret = Java.Lang.Object.GetObject<global::Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setImageChangeListener_Lcom_talmelix_frescoimageviewer_ImageViewer_OnImageChangeListener_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = Java.Lang.Object.GetObject<global::Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setImageChangeListener", "(Lcom/talmelix/frescoimageviewer/ImageViewer$OnImageChangeListener;)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				GC.KeepAlive (p0);
				return __ret;
			}

			// Method ID for setImageMargin with a Context and an int.
			static IntPtr id_setImageMargin_Landroid_content_Context_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.talmelix.frescoimageviewer']/class[@name='ImageViewer']/class[@name='ImageViewer.Builder']/method[@name='setImageMargin' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
			[Register ("setImageMargin", "(Landroid/content/Context;I)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;", "GetSetImageMargin_Landroid_content_Context_IHandler")]
			public virtual unsafe Com.Talmelix.Frescoimageviewer.ImageViewer.Builder SetImageMargin (global::Android.Content.Context p0, int p1)
			{
				if (id_setImageMargin_Landroid_content_Context_I == IntPtr.Zero)
					id_setImageMargin_Landroid_content_Context_I = JNIEnv.GetMethodID (class_ref, "setImageMargin", "(Landroid/content/Context;I)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				global::Com.Talmelix.Frescoimageviewer.ImageViewer.Builder __ret;
				if (GetType () == ThresholdType)
					__ret = Java.Lang.Object.GetObject<global::Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setImageMargin_Landroid_content_Context_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = Java.Lang.Object.GetObject<global::Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setImageMargin", "(Landroid/content/Context;I)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				GC.KeepAlive (p0);
				return __ret;
			}

			// Method ID for setImageMarginPx.
			static IntPtr id_setImageMarginPx_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.talmelix.frescoimageviewer']/class[@name='ImageViewer']/class[@name='ImageViewer.Builder']/method[@name='setImageMarginPx' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setImageMarginPx", "(I)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;", "GetSetImageMarginPx_IHandler")]
			public virtual unsafe Com.Talmelix.Frescoimageviewer.ImageViewer.Builder SetImageMarginPx (int p0)
			{
				if (id_setImageMarginPx_I == IntPtr.Zero)
					id_setImageMarginPx_I = JNIEnv.GetMethodID (class_ref, "setImageMarginPx", "(I)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setImageMarginPx_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setImageMarginPx", "(I)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			// Method ID for setOnDismissListener.
			static IntPtr id_setOnDismissListener_Lcom_talmelix_frescoimageviewer_ImageViewer_OnDismissListener_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.talmelix.frescoimageviewer']/class[@name='ImageViewer']/class[@name='ImageViewer.Builder']/method[@name='setOnDismissListener' and count(parameter)=1 and parameter[1][@type='com.talmelix.frescoimageviewer.ImageViewer.OnDismissListener']]"
			[Register ("setOnDismissListener", "(Lcom/talmelix/frescoimageviewer/ImageViewer$OnDismissListener;)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;", "GetSetOnDismissListener_Lcom_talmelix_frescoimageviewer_ImageViewer_OnDismissListener_Handler")]
			public virtual unsafe Com.Talmelix.Frescoimageviewer.ImageViewer.Builder SetOnDismissListener (Com.Talmelix.Frescoimageviewer.ImageViewer.IOnDismissListener p0)
			{
				if (id_setOnDismissListener_Lcom_talmelix_frescoimageviewer_ImageViewer_OnDismissListener_ == IntPtr.Zero)
					id_setOnDismissListener_Lcom_talmelix_frescoimageviewer_ImageViewer_OnDismissListener_ = JNIEnv.GetMethodID (class_ref, "setOnDismissListener", "(Lcom/talmelix/frescoimageviewer/ImageViewer$OnDismissListener;)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				global::Com.Talmelix.Frescoimageviewer.ImageViewer.Builder __ret;
				if (GetType () == ThresholdType)
					__ret = Java.Lang.Object.GetObject<global::Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setOnDismissListener_Lcom_talmelix_frescoimageviewer_ImageViewer_OnDismissListener_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = Java.Lang.Object.GetObject<global::Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnDismissListener", "(Lcom/talmelix/frescoimageviewer/ImageViewer$OnDismissListener;)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				GC.KeepAlive (p0);
				return __ret;
			}

			// Method ID for setOverlayView.
			static IntPtr id_setOverlayView_Landroid_view_View_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.talmelix.frescoimageviewer']/class[@name='ImageViewer']/class[@name='ImageViewer.Builder']/method[@name='setOverlayView' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
			[Register ("setOverlayView", "(Landroid/view/View;)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;", "GetSetOverlayView_Landroid_view_View_Handler")]
			public virtual unsafe Com.Talmelix.Frescoimageviewer.ImageViewer.Builder SetOverlayView (global::Android.Views.View p0)
			{
				if (id_setOverlayView_Landroid_view_View_ == IntPtr.Zero)
					id_setOverlayView_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "setOverlayView", "(Landroid/view/View;)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				global::Com.Talmelix.Frescoimageviewer.ImageViewer.Builder __ret;
				if (GetType () == ThresholdType)
					__ret = Java.Lang.Object.GetObject<global::Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setOverlayView_Landroid_view_View_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = Java.Lang.Object.GetObject<global::Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOverlayView", "(Landroid/view/View;)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				GC.KeepAlive (p0);
				return __ret;
			}

			// Method ID for setStartPosition.
			static IntPtr id_setStartPosition_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.talmelix.frescoimageviewer']/class[@name='ImageViewer']/class[@name='ImageViewer.Builder']/method[@name='setStartPosition' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setStartPosition", "(I)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;", "GetSetStartPosition_IHandler")]
			public virtual unsafe Com.Talmelix.Frescoimageviewer.ImageViewer.Builder SetStartPosition (int p0)
			{
				if (id_setStartPosition_I == IntPtr.Zero)
					id_setStartPosition_I = JNIEnv.GetMethodID (class_ref, "setStartPosition", "(I)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setStartPosition_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStartPosition", "(I)Lcom/talmelix/frescoimageviewer/ImageViewer$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			// Method ID for Builder.show(), which returns the Java ImageViewer it displays.
			static IntPtr id_show;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.talmelix.frescoimageviewer']/class[@name='ImageViewer']/class[@name='ImageViewer.Builder']/method[@name='show' and count(parameter)=0]"
			[Register ("show", "()Lcom/talmelix/frescoimageviewer/ImageViewer;", "GetShowHandler")]
			public virtual unsafe Com.Talmelix.Frescoimageviewer.ImageViewer Show ()
			{
				if (id_show == IntPtr.Zero)
					id_show = JNIEnv.GetMethodID (class_ref, "show", "()Lcom/talmelix/frescoimageviewer/ImageViewer;");
				// The returned Java ImageViewer reference is wrapped as a managed ImageViewer and
				// the local reference is released.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer> (JNIEnv.CallObjectMethod  (Handle, id_show), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "show", "()Lcom/talmelix/frescoimageviewer/ImageViewer;")), JniHandleOwnership.TransferLocalRef);
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.talmelix.frescoimageviewer']/class[@name='ImageViewer']/class[@name='ImageViewer.DataSet']"
		[Register ("com/talmelix/frescoimageviewer/ImageViewer$DataSet", DoNotGenerateAcw = true)]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public class DataSet : Java.Lang.Object {
			// Cache slot for the DataSet Java class reference, filled on the first read of
			// class_ref. DataSet is generic in T on the Java side, so its data surfaces here as an
			// untyped IList.
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/talmelix/frescoimageviewer/ImageViewer$DataSet", ref java_class_handle);
				}
			}

			// Concrete Java class used for non-virtual calls when a managed subclass of DataSet is
			// in use.
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (DataSet); }
			}

			// The only constructor wraps an existing Java reference; there is no constructor here
			// that creates a new Java DataSet.
			protected DataSet(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Delegate cache for the getData callback used by managed subclasses.
			static Delegate cb_getData;
			static Delegate GetGetDataHandler ()
			{
				if (cb_getData == null)
					cb_getData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetData);
				return cb_getData;
			}

			// Java calls getData on a managed subclass's peer through this method; it reads the
			// managed Data property and hands it back to Java.
			static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
			{
				var __this = GetObject<Com.Talmelix.Frescoimageviewer.ImageViewer.DataSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Converts the managed IList to a Java List local reference so the Java caller
				// receives a java.util.List.
				return global::Android.Runtime.JavaList.ToLocalJniHandle (__this.Data);
			}

			// Method ID for getData, resolved once against the base DataSet class.
			static IntPtr id_getData;
			public virtual unsafe global::System.Collections.IList Data {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.talmelix.frescoimageviewer']/class[@name='ImageViewer']/class[@name='ImageViewer.DataSet']/method[@name='getData' and count(parameter)=0]"
				[Register ("getData", "()Ljava/util/List;", "GetGetDataHandler")]
				get {
					// Caches the getData ID; a subclass path looks the method up again on
					// ThresholdClass each call and calls it non-virtually.
					if (id_getData == IntPtr.Zero)
						id_getData = JNIEnv.GetMethodID (class_ref, "getData", "()Ljava/util/List;");
					// JavaList.FromJniHandle takes over the local list reference, and the result
					// comes back as an IList.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaList.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getData), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaList.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getData", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				}
			}

		}
	}
}
