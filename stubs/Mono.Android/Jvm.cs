// Stand-in for the Java VM (ART) that Mono.Android talks to through JNI. Java objects are managed objects here
// (JObject), reached through numbered local and global references in a counted handle table; classes are
// registered by their JNI names (the JDK/Android pieces below, the SDK replacements from the class path);
// methods and fields are keyed "name.signature". A managed subclass or interface implementation gets a
// generated Java class whose methods call the connector named in its [Register], as a Java callable wrapper does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using Android.Runtime;
using Java.Interop;

namespace Jni {
	public delegate object JBody (JObject self, object[] args);

	public sealed class JClass {
		public readonly string Name;
		public readonly JClass Super;
		public readonly JClass[] Interfaces;
		public bool IsInterface;
		internal bool Generated;
		internal JObject ClassObject;
		internal readonly Dictionary<string, JBody> Methods = new (), Statics = new ();
		internal readonly Dictionary<string, object> StaticValues = new ();
		internal readonly List<string> Fields = new ();

		public JClass (string name, JClass super, params JClass[] interfaces)
		{
			Name = name; Super = super; Interfaces = interfaces;
		}

		public JClass Ctor (string signature, Action<JObject, object[]> body) => Method ("<init>." + signature, (o, a) => { body (o, a); return null; });
		public JClass Method (string key, JBody body) { Methods [key] = body; return this; }
		public JClass Abstract (params string[] keys) { foreach (var k in keys) Methods [k] = null; return this; }
		public JClass Static (string key, Func<object[], object> body) { Statics [key] = (_, a) => body (a); return this; }
		public JClass StaticField (string key, object value) { StaticValues [key] = value; return this; }
		public JClass Field (params string[] keys) { Fields.AddRange (keys); return this; }

		public bool Is (JClass other) => this == other || (Super?.Is (other) ?? false) || Interfaces.Any (i => i.Is (other));
		internal bool Declares (string key) => Methods.ContainsKey (key) || (Super?.Declares (key) ?? false) || Interfaces.Any (i => i.Declares (key));
		internal JBody Find (string key)
		{
			for (var c = this; c != null; c = c.Super)
				if (c.Methods.TryGetValue (key, out var b) && b != null)
					return b;
			return null;
		}
	}

	public sealed class JObject {
		public readonly JClass Class;
		/// <summary>What a JDK object holds: a String's text, an Integer's int, an array, a HashMap's entries, a File's path.</summary>
		public object Value;
		internal object Peer;
		readonly Dictionary<string, object> fields = new ();

		public JObject (JClass c, object value = null)
		{
			Class = c; Value = value;
			for (var k = c; k != null; k = k.Super)
				foreach (var f in k.Fields)
					fields [f] = Vm.Default (f [f.IndexOf ('.') + 1]);
		}

		public object this [string key] {
			get => fields.TryGetValue (key, out var v) ? v : throw Vm.Error ("java.lang.NoSuchFieldError", Class.Name + "." + key);
			set => fields [fields.ContainsKey (key) ? key : throw Vm.Error ("java.lang.NoSuchFieldError", Class.Name + "." + key)] = value;
		}

		public override string ToString () => Value is string or int ? Value.ToString () : Class.Name.Replace ('/', '.') + "@" + RuntimeHelpers.GetHashCode (this).ToString ("x");
	}

	public static class Vm {
		/// <summary>Assemblies holding the Java-side classes, loaded (module initializer run) on the first unknown class.</summary>
		public static string[] ClassPath = { "JavaSdk" };
		static bool classPathLoaded;
		static readonly object gate = new ();
		static readonly Dictionary<string, JClass> classes = new ();
		static readonly Dictionary<IntPtr, (JObject o, bool global)> refs = new ();
		static long next;
		static readonly Dictionary<Type, JClass> acw = new ();
		static readonly Dictionary<string, (char[] args, char ret)> sigs = new ();
		static Dictionary<string, Type> bound;
		static int boundAssemblies;

		public static int LocalRefs { get; private set; }
		public static int GlobalRefs { get; private set; }

		static Vm ()
		{
			var obj = Define (new JClass ("java/lang/Object", null).Ctor ("()V", (o, a) => { }));
			Define (new JClass ("java/lang/Class", obj));
			Define (new JClass ("java/lang/String", obj).Ctor ("(Ljava/lang/String;)V", (o, a) => o.Value = Str (a [0])));
			Define (new JClass ("java/lang/Integer", obj).Ctor ("(I)V", (o, a) => o.Value = a [0]));
			Define (new JClass ("java/lang/Thread", obj));
			Define (new JClass ("java/lang/Throwable", obj));
			var serializable = Define (new JClass ("java/io/Serializable", null) { IsInterface = true });
			Define (new JClass ("java/io/File", obj, serializable).Ctor ("(Ljava/lang/String;)V", (o, a) => o.Value = Str (a [0])));
			var map = Define (new JClass ("java/util/Map", null) { IsInterface = true });
			Define (new JClass ("java/util/HashMap", obj, map).Ctor ("()V", (o, a) => o.Value = new Dictionary<JObject, JObject> (JavaEquality.Instance)));
			Define (new JClass ("java/util/ArrayList", obj).Ctor ("()V", (o, a) => o.Value = new List<JObject> ()));
			Define (new JClass ("android/content/Context", obj).Ctor ("()V", (o, a) => { }));
			Define (new JClass ("android/app/Dialog", obj).Field ("context.Landroid/content/Context;", "theme.I")
				.Ctor ("(Landroid/content/Context;I)V", (o, a) => { o ["context.Landroid/content/Context;"] = a [0]; o ["theme.I"] = a [1]; }));
			Define (new JClass ("android/webkit/WebChromeClient", obj).Ctor ("()V", (o, a) => { }));
		}

		public static Exception Error (string kind, string message) => new Java.Lang.Throwable (kind + ": " + message);

		// ---- classes

		public static JClass Define (JClass c) { lock (gate) classes [c.Name] = c; return c; }

		public static JClass TryFindClass (string name)
		{
			lock (gate) {
				if (classes.TryGetValue (name, out var c))
					return c;
				if (name [0] == '[')
					return Define (new JClass (name, classes ["java/lang/Object"]));
				if (classPathLoaded)
					return null;
				classPathLoaded = true;
				foreach (var a in ClassPath)
					try { RuntimeHelpers.RunModuleConstructor (Assembly.Load (a).ManifestModule.ModuleHandle); } catch (FileNotFoundException) { }
				return TryFindClass (name);
			}
		}

		public static JClass FindClass (string name) => TryFindClass (name) ?? throw Error ("java.lang.NoClassDefFoundError", name);

		public static JObject ClassOf (JClass c) { lock (gate) return c.ClassObject ??= new JObject (classes ["java/lang/Class"], c); }

		// ---- references

		public static IntPtr NewRef (JObject o, bool global)
		{
			if (o == null)
				return IntPtr.Zero;
			lock (gate) {
				var h = (IntPtr) (next += 8);
				refs [h] = (o, global);
				if (global) GlobalRefs++; else LocalRefs++;
				return h;
			}
		}

		public static JObject Deref (IntPtr h)
		{
			if (h == IntPtr.Zero)
				return null;
			lock (gate)
				return refs.TryGetValue (h, out var r) ? r.o : throw Error ("JNI", $"use of a deleted or unknown reference 0x{h:x}");
		}

		public static void DeleteRef (IntPtr h, bool global)
		{
			if (h == IntPtr.Zero)
				return;
			lock (gate) {
				if (!refs.TryGetValue (h, out var r) || r.global != global)
					throw Error ("JNI", $"Delete{(global ? "Global" : "Local")}Ref of a deleted or other kind of reference 0x{h:x}");
				refs.Remove (h);
				if (global) GlobalRefs--; else LocalRefs--;
			}
		}

		// ---- values

		internal static object Default (char t) => t switch {
			'Z' => false, 'B' => (sbyte) 0, 'C' => '\0', 'S' => (short) 0, 'I' => 0, 'J' => 0L, 'F' => 0f, 'D' => 0d, _ => null,
		};

		public static string Str (object o) => (string) ((JObject) o)?.Value;
		public static JObject NewString (string s) => s == null ? null : new JObject (FindClass ("java/lang/String"), s);
		public static JObject NewArray (string jniName, Array items) => new JObject (FindClass (jniName), items);

		/// <summary>A managed value as Java sees it: strings and ints boxed as java.lang objects, peers as their Java object.</summary>
		public static JObject ToJava (object v) => v switch {
			null => null,
			JObject o => o,
			string s => NewString (s),
			int i => New (FindClass ("java/lang/Integer"), "(I)V", i),
			IJavaObject j => Deref (j.Handle),
			_ => throw new ArgumentException ("no Java form for " + v.GetType ()),
		};

		/// <summary>A Java object as the managed type asks for it: a string, or a peer (the existing one or a new wrapper).</summary>
		public static object FromJava (JObject o, Type t)
		{
			if (o == null)
				return null;
			if (t == typeof (string) || (t == typeof (object) && o.Value is string))
				return (string) o.Value;
			return Java.Lang.Object.GetObject (NewRef (o, false), JniHandleOwnership.TransferLocalRef, t == typeof (object) ? typeof (Java.Lang.Object) : t);
		}

		// ---- signatures and calls

		public static (char[] args, char ret) Parse (string signature)
		{
			lock (sigs) {
				if (sigs.TryGetValue (signature, out var r))
					return r;
				var a = new List<char> ();
				int i = signature.IndexOf ('(') + 1;
				if (i > 0) {
					while (signature [i] != ')')
						a.Add (Next (signature, ref i));
					i++;
				}
				return sigs [signature] = (a.ToArray (), Next (signature, ref i));
			}
		}

		// One type from a descriptor; references and arrays are both 'L'.
		static char Next (string s, ref int i)
		{
			char c = s [i];
			if (c != 'L' && c != '[') {
				i++;
				return c;
			}
			while (s [i] == '[')
				i++;
			i = s [i] == 'L' ? s.IndexOf (';', i) + 1 : i + 1;
			return 'L';
		}

		/// <summary>Reads the argument slots for the member key "name.signature" (or a bare signature).</summary>
		public static unsafe object[] Args (string key, JniArgumentValue* p)
		{
			var t = Parse (key.Substring (key.IndexOf ('.') + 1)).args;
			var a = new object [t.Length];
			for (int i = 0; i < t.Length; i++)
				a [i] = t [i] switch {
					'Z' => p [i].z != 0, 'B' => p [i].b, 'C' => p [i].c, 'S' => p [i].s, 'I' => p [i].i,
					'J' => p [i].j, 'F' => p [i].f, 'D' => p [i].d, _ => Deref (p [i].l),
				};
			return a;
		}

		/// <summary>Calls an instance method: virtually from the object's class, or (nonvirtual) from the given class.</summary>
		public static object Invoke (JObject self, string key, object[] args, JClass from = null)
		{
			if (self == null)
				throw Error ("java.lang.NullPointerException", "calling " + key);
			var b = (from ?? self.Class).Find (key) ?? throw Error ("java.lang.AbstractMethodError", self.Class.Name + "." + key);
			return b (self, args);
		}

		public static object Call (JObject self, string key, params object[] args) => Invoke (self, key, args);

		public static object CallStatic (JClass c, string key, params object[] args)
		{
			for (var k = c; k != null; k = k.Super)
				if (k.Statics.TryGetValue (key, out var b))
					return b (null, args);
			throw Error ("java.lang.NoSuchMethodError", c.Name + "." + key);
		}

		public static object GetStatic (JClass c, string key) => c.StaticValues.TryGetValue (key, out var v) ? v : throw Error ("java.lang.NoSuchFieldError", c.Name + "." + key);

		public static JObject New (JClass c, string signature, params object[] args)
		{
			var o = new JObject (c);
			Construct (c, signature, o, args);
			return o;
		}

		/// <summary>Runs the constructor; a generated class runs its bound base's constructor of that signature.</summary>
		public static void Construct (JClass c, string signature, JObject o, object[] args)
		{
			var k = c;
			while (k.Generated && !k.Methods.ContainsKey ("<init>." + signature))
				k = k.Super;
			if (!k.Methods.TryGetValue ("<init>." + signature, out var b))
				throw Error ("java.lang.NoSuchMethodError", c.Name + ".<init>" + signature);
			b (o, args);
		}

		// ---- managed types

		/// <summary>The Java class of a managed type: its bound class, or a generated one (a Java callable wrapper).</summary>
		public static JClass ClassFor (Type t)
		{
			var r = t.GetCustomAttribute<RegisterAttribute> (false);
			if (r != null && r.DoNotGenerateAcw)
				return FindClass (r.Name);
			lock (gate) {
				if (acw.TryGetValue (t, out var c))
					return c;
				var ifaces = t.GetInterfaces ().Select (i => i.GetCustomAttribute<RegisterAttribute> (false)?.Name).Where (n => n != null)
					.Select (TryFindClass).Where (i => i != null).ToArray ();
				c = new JClass ("acw/" + t.FullName.Replace ('.', '/').Replace ('+', '$'), ClassFor (t.BaseType), ifaces) { Generated = true };
				foreach (var i in t.GetInterfaces ())
					foreach (var m in i.GetMethods ())
						Connect (c, m, i);
				foreach (var m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.GetBaseDefinition () != m)
						Connect (c, m.GetBaseDefinition (), m.GetBaseDefinition ().DeclaringType);
				return acw [t] = c;
			}
		}

		// A Java method that calls the managed method through the delegate its connector returns, passing
		// (jnienv, this, args) with references as local handles that live for the call, as a native frame's do.
		static void Connect (JClass c, MethodInfo m, Type owner)
		{
			var r = m.GetCustomAttribute<RegisterAttribute> (false);
			if (string.IsNullOrEmpty (r?.Connector))
				return;
			var (types, ret) = Parse (r.Signature);
			Delegate d = null;
			c.Methods [r.Name + "." + r.Signature] = (self, args) => {
				if (d == null) {
					var p = r.Connector.Split (':', 2);
					var type = p.Length > 1 ? Type.GetType (p [1].Replace ('/', '+'), true) : owner;
					var getter = type.GetMethod (p [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
						?? throw Error ("java.lang.UnsatisfiedLinkError", r.Connector);
					d = (Delegate) getter.Invoke (null, null);
				}
				var locals = new List<IntPtr> ();
				IntPtr Local (object o) { var h = NewRef ((JObject) o, false); locals.Add (h); return h; }
				var call = new object [args.Length + 2];
				call [0] = IntPtr.Zero;
				call [1] = Local (self);
				for (int i = 0; i < args.Length; i++)
					call [i + 2] = types [i] == 'L' ? Local (args [i]) : args [i];
				try {
					var res = d.DynamicInvoke (call);
					if (ret != 'L')
						return res;
					var o = Deref ((IntPtr) res);
					DeleteRef ((IntPtr) res, false);
					return o;
				} catch (TargetInvocationException e) {
					ExceptionDispatchInfo.Throw (e.InnerException);
					throw;
				} finally {
					foreach (var h in locals)
						DeleteRef (h, false);
				}
			};
		}

		/// <summary>The managed type to wrap a Java object in: the most derived bound type the caller can take,
		/// else the asked type; an interface or abstract class is wrapped by its invoker.</summary>
		public static Type WrapperType (JClass c, Type want)
		{
			for (var k = c; k != null; k = k.Super) {
				var t = BoundType (k.Name);
				if (t != null && want.IsAssignableFrom (t))
					return Concrete (t);
			}
			return Concrete (want);
		}

		static Type Concrete (Type t)
		{
			if (!t.IsInterface && !t.IsAbstract)
				return t;
			var name = t.IsInterface ? t.GetCustomAttribute<RegisterAttribute> (false)?.Connector?.Replace ('/', '+') : t.FullName + "Invoker";
			return (string.IsNullOrEmpty (name) ? null : t.Assembly.GetType (name)) ?? throw new InvalidCastException ("no invoker for " + t);
		}

		static Type BoundType (string javaName)
		{
			lock (gate) {
				var asms = AppDomain.CurrentDomain.GetAssemblies ();
				if (bound == null || asms.Length != boundAssemblies) {
					bound = new ();
					boundAssemblies = asms.Length;
					var self = typeof (Vm).Assembly;
					foreach (var a in asms.Where (a => a == self || a.GetReferencedAssemblies ().Any (n => n.Name == self.GetName ().Name)))
						foreach (var t in a.GetTypes ()) {
							var r = t.GetCustomAttribute<RegisterAttribute> (false);
							if (r != null && r.DoNotGenerateAcw && !t.IsInterface && !t.IsGenericTypeDefinition && !t.Name.EndsWith ("Invoker") && t.GetCustomAttribute<ObsoleteAttribute> () == null)
								bound.TryAdd (r.Name, t);
						}
				}
				return bound.TryGetValue (javaName, out var bt) ? bt : TypeManager.Lookup (javaName);
			}
		}

		/// <summary>Java's equals/hashCode for map keys: Strings and Integers by value, other objects by identity.</summary>
		sealed class JavaEquality : IEqualityComparer<JObject> {
			public static readonly JavaEquality Instance = new ();
			public bool Equals (JObject a, JObject b) => ReferenceEquals (a, b) || (a?.Value is string or int && Equals (a.Value, b?.Value));
			public int GetHashCode (JObject o) => o.Value is string or int ? o.Value.GetHashCode () : RuntimeHelpers.GetHashCode (o);
		}

		internal static bool JavaEquals (JObject a, JObject b) => JavaEquality.Instance.Equals (a, b);
	}
}
