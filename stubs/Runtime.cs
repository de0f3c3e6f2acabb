// Stand-in for the Xamarin.Android runtime (Mono.Android: Android.Runtime, Java.Lang, Java.Interop) and for the
// Java VM behind JNIEnv. Java objects are plain C# objects on the Java side (string, object[], List<object>, boxed
// numbers, the stub classes marked [Register]); handles index a table of local and global references; calls run
// on the Java side or, when a managed peer implements the method, through the binding's n_… handlers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector)
		{
			Name = name;
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class GeneratedEnumAttribute : Attribute
	{
	}

	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	[StructLayout (LayoutKind.Explicit)]
	public struct JValue
	{
		[FieldOffset (0)] internal bool z;
		[FieldOffset (0)] internal int i;
		[FieldOffset (0)] internal IntPtr l;

		public JValue (bool value) : this ()
		{
			z = value;
		}

		public JValue (int value) : this ()
		{
			i = value;
		}

		public JValue (IntPtr value) : this ()
		{
			l = value;
		}

		public JValue (IJavaObject value) : this (value == null ? IntPtr.Zero : value.Handle)
		{
		}
	}

	public static class JNINativeWrapper
	{
		public static Delegate CreateDelegate (Delegate dlg)
		{
			return dlg;
		}
	}

	public static class JavaList
	{
		public static IntPtr ToLocalJniHandle (IList items)
		{
			return items == null ? IntPtr.Zero : JNIEnv.NewLocalRef (items.Cast<object> ().Select (JNIEnv.ToJava).ToList ());
		}

		public static IList FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			var items = ((List<object>) JNIEnv.GetJavaObject (handle)).Select (JNIEnv.FromJava).ToList ();
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JNIEnv.DeleteLocalRef (handle);
			return items;
		}
	}

	/// <summary>
	/// A class entry: the Java class name and the C# type that is that class (a stub class or a managed type
	/// registered without DoNotGenerateAcw), or null for an interface.
	/// </summary>
	sealed class JavaClass
	{
		public JavaClass (string name, Type type)
		{
			Name = name;
			Type = type;
		}

		public string Name { get; }
		public Type Type { get; }
	}

	public static unsafe class JNIEnv
	{
		static readonly object gate = new object ();
		static readonly Dictionary<IntPtr, object> refs = new Dictionary<IntPtr, object> ();
		static readonly Dictionary<object, Java.Lang.Object> peers = new Dictionary<object, Java.Lang.Object> (ReferenceEqualityComparer.Instance);
		static readonly Dictionary<string, JavaClass> classes = new Dictionary<string, JavaClass> ();
		static readonly List<(JavaClass type, string name, string signature)> methods = new List<(JavaClass, string, string)> ();
		static long next_ref;

		const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

		/// <summary>
		/// The Java object behind a local or global reference; null for 0. A handle not in the table throws.
		/// </summary>
		public static object GetJavaObject (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (gate) {
				if (!refs.TryGetValue (handle, out var value))
					throw new ArgumentException ($"JNI reference 0x{handle:x} is not valid: it was never made or was already deleted.");
				return value;
			}
		}

		/// <summary>
		/// A new local reference to a Java object; 0 for null.
		/// </summary>
		public static IntPtr NewLocalRef (object value)
		{
			if (value == null)
				return IntPtr.Zero;
			lock (gate) {
				var handle = (IntPtr) (++next_ref * 8);
				refs.Add (handle, value);
				return handle;
			}
		}

		public static IntPtr NewGlobalRef (IntPtr handle)
		{
			return NewLocalRef (GetJavaObject (handle));
		}

		public static void DeleteLocalRef (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return;
			GetJavaObject (handle);
			lock (gate)
				refs.Remove (handle);
		}

		public static void DeleteGlobalRef (IntPtr handle)
		{
			DeleteLocalRef (handle);
		}

		internal static Java.Lang.Object PeerOf (object value)
		{
			lock (gate)
				return value != null && peers.TryGetValue (value, out var peer) ? peer : null;
		}

		internal static void SetPeer (object value, Java.Lang.Object peer)
		{
			lock (gate)
				peers.TryAdd (value, peer);
		}

		internal static void RemovePeer (object value, Java.Lang.Object peer)
		{
			lock (gate) {
				if (PeerOf (value) == peer)
					peers.Remove (value);
			}
		}

		/// <summary>
		/// The Java value of a C# value: the Java object behind a wrapper; strings and numbers stay as they are.
		/// </summary>
		internal static object ToJava (object value)
		{
			return value is IJavaObject o ? GetJavaObject (o.Handle) : value;
		}

		internal static object FromJava (object value)
		{
			return value == null || value is string || value.GetType ().IsPrimitive ? value : Java.Lang.Object.GetObject<Java.Lang.Object> (NewLocalRef (value), JniHandleOwnership.TransferLocalRef);
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value)
		{
			return value == null ? IntPtr.Zero : NewLocalRef (GetJavaObject (value.Handle));
		}

		public static IntPtr NewString (string value)
		{
			return NewLocalRef (value);
		}

		public static string GetString (IntPtr handle, JniHandleOwnership transfer)
		{
			var value = (string) GetJavaObject (handle);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteLocalRef (handle);
			return value;
		}

		public static IntPtr NewArray (Java.Lang.Object[] items)
		{
			return items == null ? IntPtr.Zero : NewLocalRef (items.Select (ToJava).ToArray ());
		}

		public static void CopyArray (IntPtr source, Java.Lang.Object[] destination)
		{
			var items = (object[]) GetJavaObject (source);
			for (int i = 0; i < destination.Length; i++)
				destination [i] = Java.Lang.Object.GetObject<Java.Lang.Object> (NewLocalRef (items [i]), JniHandleOwnership.TransferLocalRef);
		}

		// Classes

		static bool IsBound (Type type)
		{
			return !typeof (Java.Lang.Object).IsAssignableFrom (type) || type.GetCustomAttribute<RegisterAttribute> (false)?.DoNotGenerateAcw == true;
		}

		static JavaClass ClassEntry (string name)
		{
			lock (gate) {
				if (classes.TryGetValue (name, out var entry))
					return entry;
				var stubs = typeof (JNIEnv).Assembly;
				var type = AppDomain.CurrentDomain.GetAssemblies ()
					.Where (a => a == stubs || a.GetReferencedAssemblies ().Any (r => r.Name == stubs.GetName ().Name))
					.SelectMany (a => a.GetTypes ())
					.FirstOrDefault (t => !t.IsInterface && t.GetCustomAttribute<RegisterAttribute> (false) is { DoNotGenerateAcw: false } r && r.Name == name);
				return classes [name] = new JavaClass (name, type);
			}
		}

		/// <summary>
		/// The class of a Java object: its managed peer's type when that type is its own Java class, else the
		/// object's stub class.
		/// </summary>
		static JavaClass ClassOf (object value)
		{
			var peer = PeerOf (value)?.GetType ();
			var type = peer != null && !IsBound (peer) ? peer : value.GetType ();
			var name = type.GetCustomAttribute<RegisterAttribute> (false)?.Name ?? (value is string ? "java/lang/String" : type.FullName.Replace ('.', '/'));
			lock (gate) {
				if (!classes.TryGetValue (name, out var entry))
					classes [name] = entry = new JavaClass (name, type);
				return entry;
			}
		}

		static IEnumerable<string> NamesOf (Type type)
		{
			var types = new List<Type> ();
			for (var t = type; t != null; t = t.BaseType)
				types.Add (t);
			return types.Concat (type?.GetInterfaces () ?? Type.EmptyTypes).Select (t => t.GetCustomAttribute<RegisterAttribute> (false)?.Name);
		}

		public static IntPtr FindClass (string name)
		{
			return NewLocalRef (ClassEntry (name));
		}

		public static IntPtr FindClass (string name, ref IntPtr cache)
		{
			if (cache == IntPtr.Zero)
				cache = FindClass (name);
			return cache;
		}

		public static IntPtr GetObjectClass (IntPtr handle)
		{
			return NewLocalRef (ClassOf (GetJavaObject (handle)));
		}

		public static string GetClassNameFromInstance (IntPtr handle)
		{
			return ClassOf (GetJavaObject (handle)).Name.Replace ('/', '.');
		}

		public static bool IsInstanceOf (IntPtr handle, IntPtr jclass)
		{
			var value = GetJavaObject (handle);
			var name = ((JavaClass) GetJavaObject (jclass)).Name;
			return NamesOf (value.GetType ()).Concat (NamesOf (PeerOf (value)?.GetType ())).Contains (name);
		}

		// Objects

		/// <summary>
		/// Allocates a Java object of a class without running a constructor. A managed type is an instance of the
		/// stub class of its nearest base registered with DoNotGenerateAcw, or a bare object where there is none.
		/// </summary>
		static object Allocate (Type type)
		{
			while (type != null && typeof (Java.Lang.Object).IsAssignableFrom (type)) {
				while (!IsBound (type))
					type = type.BaseType;
				type = ClassEntry (type.GetCustomAttribute<RegisterAttribute> (false).Name).Type;
			}
			return type == null ? new object () : RuntimeHelpers.GetUninitializedObject (type);
		}

		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructor, JValue* args = null)
		{
			return NewLocalRef (Allocate (((JavaClass) GetJavaObject (jclass)).Type));
		}

		public static IntPtr StartCreateInstance (Type type, string signature, JValue* args)
		{
			return StartCreateInstance (type, signature);
		}

		public static IntPtr StartCreateInstance (Type type, string signature, params JValue[] args)
		{
			return NewLocalRef (Allocate (type));
		}

		public static IntPtr StartCreateInstance (string className, string signature, params JValue[] args)
		{
			return NewLocalRef (Allocate (ClassEntry (className).Type));
		}

		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructor, JValue* args = null)
		{
			var value = GetJavaObject (instance);
			Construct (value, ((JavaClass) GetJavaObject (jclass)).Type, methods [(int) constructor - 1].signature, args);
		}

		public static void FinishCreateInstance (IntPtr instance, string signature, JValue* args)
		{
			var value = GetJavaObject (instance);
			Construct (value, value.GetType (), signature, args);
		}

		public static void FinishCreateInstance (IntPtr instance, string signature, params JValue[] args)
		{
			fixed (JValue* p = args)
				FinishCreateInstance (instance, signature, p);
		}

		static void Construct (object value, Type type, string signature, JValue* args)
		{
			// A bare object is a java.lang.Object: its only constructor does nothing.
			if (type == typeof (object) && signature == "()V")
				return;
			JavaMethod (type, "<init>", signature).Invoke (value, BindingFlags.DoNotWrapExceptions, null, ReadArgs (signature, args), null);
		}

		// Methods

		public static IntPtr GetMethodID (IntPtr jclass, string name, string signature)
		{
			var type = (JavaClass) GetJavaObject (jclass);
			lock (gate) {
				var id = methods.IndexOf ((type, name, signature));
				if (id < 0) {
					methods.Add ((type, name, signature));
					id = methods.Count - 1;
				}
				return (IntPtr) (id + 1);
			}
		}

		public static IntPtr GetStaticMethodID (IntPtr jclass, string name, string signature)
		{
			return GetMethodID (jclass, name, signature);
		}

		/// <summary>
		/// The parameter kinds of a JNI signature ('I', 'Z', 'L' for references and arrays) and, last, the
		/// return kind.
		/// </summary>
		static List<char> Kinds (string signature)
		{
			var kinds = new List<char> ();
			for (int i = 1; i < signature.Length; i++) {
				if (signature [i] == ')')
					continue;
				int start = i;
				while (signature [i] == '[')
					i++;
				if (signature [i] == 'L')
					i = signature.IndexOf (';', i);
				kinds.Add (signature [start] == '[' ? 'L' : signature [start]);
			}
			return kinds;
		}

		static object[] ReadArgs (string signature, JValue* args)
		{
			var kinds = Kinds (signature);
			var values = new object [kinds.Count - 1];
			for (int i = 0; i < values.Length; i++)
				values [i] = kinds [i] == 'I' ? args [i].i : kinds [i] == 'Z' ? args [i].z : GetJavaObject (args [i].l);
			return values;
		}

		static MethodBase JavaMethod (Type type, string name, string signature)
		{
			var candidates = name == "<init>" ? (MethodBase[]) type.GetConstructors (Members) : type.GetMethods (Members | BindingFlags.FlattenHierarchy);
			return candidates.FirstOrDefault (m => m.GetCustomAttribute<RegisterAttribute> () is { } r && r.Signature == signature && (r.Name == name || name == "<init>"));
		}

		/// <summary>
		/// Runs a class's Java-side method. java.lang.Object's toString serves every object that has none.
		/// </summary>
		static object CallJava (Type type, object target, string name, string signature, object[] args)
		{
			var method = type == null ? null : JavaMethod (type, name, signature);
			if (method != null)
				return method.Invoke (target, BindingFlags.DoNotWrapExceptions, null, args, null);
			if (name == "toString" && signature == "()Ljava/lang/String;")
				return Convert.ToString (target, CultureInfo.InvariantCulture);
			throw new MissingMethodException ($"No Java method {name}{signature} in {type?.Name ?? "an interface"}.");
		}

		/// <summary>
		/// The n_… handler delegate of the C# member of a peer type that implements a Java method: a member of an
		/// interface it implements, or a bound virtual member it overrides (ToString too), below its nearest bound base.
		/// </summary>
		static Delegate ManagedHandler (Type peer, string name, string signature)
		{
			var implementations = peer.GetInterfaces ().SelectMany (i => {
				var map = peer.GetInterfaceMap (i);
				return map.InterfaceMethods.Zip (map.TargetMethods, (declared, target) => (declared, target));
			}).Concat (peer.GetMethods (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
				.Where (m => m.GetBaseDefinition () != m).Select (m => (declared: m.GetBaseDefinition (), target: m)));
			foreach (var (declared, target) in implementations) {
				// ToString overrides System.Object's; its [Register] is on Java.Lang.Object's override.
				var r = declared.DeclaringType == typeof (object) ? target.GetCustomAttribute<RegisterAttribute> () : declared.GetCustomAttribute<RegisterAttribute> ();
				if (IsBound (target.DeclaringType) || r == null || r.Name != name || r.Signature != signature || string.IsNullOrEmpty (r.Connector))
					continue;
				var connector = r.Connector.Split (':');
				var type = connector.Length > 1 ? Type.GetType (connector [1].Replace ('/', '+'), true) : declared.DeclaringType;
				return (Delegate) type.GetMethod (connector [0], Members).Invoke (null, null);
			}
			return null;
		}

		/// <summary>
		/// Invokes an n_… handler the way Android does: env, this and reference arguments as new local handles,
		/// ints and bools as they are; a returned handle is read and deleted.
		/// </summary>
		static object CallManaged (Delegate handler, object target, string signature, object[] args)
		{
			var kinds = Kinds (signature);
			var locals = new List<IntPtr> { NewLocalRef (target) };
			var values = new object [args.Length + 2];
			values [0] = IntPtr.Zero;
			values [1] = locals [0];
			for (int i = 0; i < args.Length; i++) {
				if (kinds [i] == 'L')
					locals.Add (NewLocalRef (args [i]));
				values [i + 2] = kinds [i] == 'L' ? locals [locals.Count - 1] : args [i];
			}
			try {
				var result = handler.Method.Invoke (handler.Target, BindingFlags.DoNotWrapExceptions, null, values, null);
				if (kinds [kinds.Count - 1] != 'L')
					return result;
				var value = GetJavaObject ((IntPtr) result);
				DeleteLocalRef ((IntPtr) result);
				return value;
			} finally {
				foreach (var local in locals)
					DeleteLocalRef (local);
			}
		}

		/// <summary>
		/// A virtual call, as Java-side code makes it: to C# when the object's peer implements the method there,
		/// else to the Java-side method of the object's class.
		/// </summary>
		internal static object Call (object target, string name, string signature, params object[] args)
		{
			var peer = PeerOf (target);
			var handler = peer == null ? null : ManagedHandler (peer.GetType (), name, signature);
			return handler != null ? CallManaged (handler, target, signature, args) : CallJava (target.GetType (), target, name, signature, args);
		}

		static object Invoke (IntPtr handle, IntPtr jclass, IntPtr id, JValue* args, bool nonvirtual)
		{
			var method = methods [(int) id - 1];
			var values = ReadArgs (method.signature, args);
			if (nonvirtual)
				return CallJava (((JavaClass) GetJavaObject (jclass)).Type, GetJavaObject (handle), method.name, method.signature, values);
			return Call (GetJavaObject (handle), method.name, method.signature, values);
		}

		public static IntPtr CallObjectMethod (IntPtr handle, IntPtr id, JValue* args = null)
		{
			return NewLocalRef (Invoke (handle, IntPtr.Zero, id, args, false));
		}

		public static IntPtr CallNonvirtualObjectMethod (IntPtr handle, IntPtr jclass, IntPtr id, JValue* args = null)
		{
			return NewLocalRef (Invoke (handle, jclass, id, args, true));
		}

		public static void CallVoidMethod (IntPtr handle, IntPtr id, JValue* args = null)
		{
			Invoke (handle, IntPtr.Zero, id, args, false);
		}

		public static void CallNonvirtualVoidMethod (IntPtr handle, IntPtr jclass, IntPtr id, JValue* args = null)
		{
			Invoke (handle, jclass, id, args, true);
		}

		public static bool CallBooleanMethod (IntPtr handle, IntPtr id, JValue* args = null)
		{
			return (bool) Invoke (handle, IntPtr.Zero, id, args, false);
		}

		public static bool CallNonvirtualBooleanMethod (IntPtr handle, IntPtr jclass, IntPtr id, JValue* args = null)
		{
			return (bool) Invoke (handle, jclass, id, args, true);
		}

		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr id, JValue* args = null)
		{
			return NewLocalRef (Invoke (IntPtr.Zero, jclass, id, args, true));
		}
	}
}

namespace Java.Interop
{
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface)]
	public sealed class JavaTypeParametersAttribute : Attribute
	{
		public JavaTypeParametersAttribute (string[] typeParameters)
		{
		}
	}
}

namespace Java.Lang
{
	using Android.Runtime;

	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject
	{
		IntPtr handle;

		/// <summary>
		/// A managed Java.Lang.Object subclass gets a Java object of its own.
		/// </summary>
		public Object ()
		{
			SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, "()V");
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public IntPtr Handle {
			get { return handle; }
		}

		protected virtual IntPtr ThresholdClass {
			get { return JNIEnv.FindClass ("java/lang/Object", ref java_class_handle); }
		}

		protected virtual System.Type ThresholdType {
			get { return typeof (Object); }
		}

		/// <summary>
		/// Keeps a global reference to the Java object and records this wrapper as its peer, unless it has one.
		/// </summary>
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = JNIEnv.NewGlobalRef (value);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JNIEnv.DeleteLocalRef (value);
			JNIEnv.SetPeer (JNIEnv.GetJavaObject (handle), this);
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}

		/// <summary>
		/// The recorded peer of the Java object when it is a T, else a new wrapper: for an interface, its
		/// invoker (named by the interface's [Register]); for a class, T.
		/// </summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero)
				return null;
			if (JNIEnv.PeerOf (JNIEnv.GetJavaObject (handle)) is T peer) {
				if (transfer == JniHandleOwnership.TransferLocalRef)
					JNIEnv.DeleteLocalRef (handle);
				return peer;
			}
			var type = typeof (T);
			if (type.IsInterface)
				type = type.Assembly.GetType (type.GetCustomAttribute<RegisterAttribute> ().Connector.Replace ('/', '+'), true);
			var constructor = type.GetConstructor (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, new [] { typeof (IntPtr), typeof (JniHandleOwnership) });
			return (T) constructor.Invoke (BindingFlags.DoNotWrapExceptions, null, new object [] { handle, transfer }, null);
		}

		static Delegate cb_toString;
		static IntPtr id_toString;
		static IntPtr java_class_handle;

		static Delegate GetToStringHandler ()
		{
			if (cb_toString == null)
				cb_toString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToString);
			return cb_toString;
		}

		/// <summary>
		/// Java's toString on the Java object of a C# type that overrides ToString.
		/// </summary>
		static IntPtr n_ToString (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (GetObject<Object> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ToString ());
		}

		[Register ("toString", "()Ljava/lang/String;", "GetToStringHandler:Java.Lang.Object, Mono.Android")]
		public override unsafe string ToString ()
		{
			if (id_toString == IntPtr.Zero)
				id_toString = JNIEnv.GetMethodID (JNIEnv.FindClass ("java/lang/Object", ref java_class_handle), "toString", "()Ljava/lang/String;");
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_toString), JniHandleOwnership.TransferLocalRef);
			return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "toString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		public void Dispose ()
		{
			Dispose (true);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (handle == IntPtr.Zero)
				return;
			JNIEnv.RemovePeer (JNIEnv.GetJavaObject (handle), this);
			JNIEnv.DeleteGlobalRef (handle);
			handle = IntPtr.Zero;
		}
	}

	[Register ("java/lang/String", DoNotGenerateAcw = true)]
	public sealed class String : Object
	{
		public String (string value) : base (JNIEnv.NewString (value), JniHandleOwnership.TransferLocalRef)
		{
		}
	}
}
