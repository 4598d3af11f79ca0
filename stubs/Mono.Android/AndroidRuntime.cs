// Stand-in for Mono.Android's Android.Runtime namespace as the binding libraries use it: [Register], the JNIEnv
// calls (method IDs, calls, strings, arrays, references) over the handle table of Jvm.cs, JValue argument slots,
// and JavaArray / JavaDictionary / JavaList as live views over Java arrays, HashMaps and ArrayLists.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Java.Interop;
using Jni;

namespace Android.Runtime {
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) : this (name) { Signature = signature; Connector = connector; }
		public string Name { get; }
		public string Signature { get; }
		/// <summary>For a method, "Handler[:Type, Assembly]"; for an interface, its invoker type.</summary>
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

	public interface IJavaObject : IDisposable {
		IntPtr Handle { get; }
	}

	[StructLayout (LayoutKind.Explicit, Size = 8)]
	public struct JValue {
		[FieldOffset (0)] byte z;
		[FieldOffset (0)] int i;
		[FieldOffset (0)] long j;
		[FieldOffset (0)] IntPtr l;

		public JValue (bool value) : this () { z = value ? (byte) 1 : (byte) 0; }
		public JValue (int value) : this () { i = value; }
		public JValue (long value) : this () { j = value; }
		public JValue (IntPtr value) : this () { l = value; }
		public JValue (IJavaObject value) : this () { l = value?.Handle ?? IntPtr.Zero; }
	}

	public class XAPeerMembers : JniPeerMembers {
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) { }
	}

	public static class JNINativeWrapper {
		/// <summary>
		/// Returns the delegate itself, unlike Mono.Android, which wraps it so that a managed
		/// exception thrown in a callback from Java is handled before control goes back to Java.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg ?? throw new ArgumentNullException (nameof (dlg));
	}

	public static unsafe class JNIEnv {
		static readonly List<string> methods = new ();

		static void Release (IntPtr h, JniHandleOwnership transfer)
		{
			if (transfer != JniHandleOwnership.DoNotTransfer)
				Vm.DeleteRef (h, transfer == JniHandleOwnership.TransferGlobalRef);
		}

		/// <summary>
		/// IDs here are 1-based indexes into one list keyed by name and signature only, so a method
		/// with that name and signature on two classes gets the same ID, and each call resolves it
		/// against the target object's class; a real JNI method ID stands for the method of one
		/// class.
		/// </summary>
		public static IntPtr GetMethodID (IntPtr kls, string name, string signature)
		{
			var c = (JClass) Vm.Deref (kls).Value;
			var key = name + "." + signature;
			if (!c.Declares (key))
				throw Vm.Error ("java.lang.NoSuchMethodError", c.Name + "." + key);
			lock (methods) {
				var i = methods.IndexOf (key);
				if (i < 0) {
					methods.Add (key);
					i = methods.Count - 1;
				}
				return (IntPtr) (i + 1);
			}
		}

		static object Call (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			string key;
			lock (methods)
				key = methods [(int) jmethod - 1];
			return Vm.Invoke (Vm.Deref (jobject), key, Vm.Args (key, (JniArgumentValue*) parms));
		}

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Call (jobject, jmethod, parms);
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Vm.NewRef ((JObject) Call (jobject, jmethod, parms), false);
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) => CallObjectMethod (jobject, jmethod, null);
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => (bool) Call (jobject, jmethod, parms);
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) => CallBooleanMethod (jobject, jmethod, null);

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			var s = Vm.Str (Vm.Deref (value));
			Release (value, transfer);
			return s;
		}

		public static IntPtr NewString (string text) => Vm.NewRef (Vm.NewString (text), false);
		public static IntPtr NewArray (byte[] array) => array == null ? IntPtr.Zero : Vm.NewRef (Vm.NewArray ("[B", (byte[]) array.Clone ()), false);

		public static IntPtr NewArray<T> (T[] array)
		{
			if (array == null)
				return IntPtr.Zero;
			// The element type must carry [Register], or the attribute lookup gives null and this
			// line throws NullReferenceException; Mono.Android also builds arrays of primitives
			// and strings here.
			var name = typeof (T).GetCustomAttribute<RegisterAttribute> (false).Name;
			return Vm.NewRef (Vm.NewArray ("[L" + name + ";", array.Select (e => Vm.ToJava (e)).ToArray ()), false);
		}

		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			var o = Vm.Deref (array_ptr);
			if (o == null)
				return null;
			Array r;
			if (o.Value is byte[] b)
				r = (byte[]) b.Clone ();
			else {
				var items = (JObject[]) o.Value;
				r = Array.CreateInstance (element_type, items.Length);
				for (int i = 0; i < items.Length; i++)
					r.SetValue (Vm.FromJava (items [i], element_type), i);
			}
			Release (array_ptr, transfer);
			return r;
		}

		public static void CopyArray (IntPtr src, byte[] dest) => ((byte[]) Vm.Deref (src).Value).CopyTo (dest, 0);
		public static void DeleteLocalRef (IntPtr jobject) => Vm.DeleteRef (jobject, false);
		public static void DeleteGlobalRef (IntPtr jobject) => Vm.DeleteRef (jobject, true);
		public static IntPtr NewGlobalRef (IntPtr jobject) => Vm.NewRef (Vm.Deref (jobject), true);
		public static IntPtr GetObjectClass (IntPtr jobject) => Vm.NewRef (Vm.ClassOf (Vm.Deref (jobject).Class), false);
		/// <summary>
		/// A null object gives false in this stub, whereas JNI's IsInstanceOf returns true for
		/// null, as null can be cast to any class.
		/// </summary>
		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) => obj != IntPtr.Zero && Vm.Deref (obj).Class.Is ((JClass) Vm.Deref (clazz).Value);
		public static string GetClassNameFromInstance (IntPtr jobject) => Vm.Deref (jobject).Class.Name.Replace ('/', '.');
		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : Vm.NewRef (Vm.Deref (value.Handle), false);
	}

	public sealed class JavaArray<T> : Java.Lang.Object, IEnumerable<T> {
		public JavaArray (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public IEnumerator<T> GetEnumerator () => ((JObject[]) Vm.Deref (Handle).Value).Select (e => (T) Vm.FromJava (e, typeof (T))).ToList ().GetEnumerator ();
		IEnumerator IEnumerable.GetEnumerator () => GetEnumerator ();
	}

	/// <summary>A live view over a java.util.Map: reads and writes go to the Java object.</summary>
	public class JavaDictionary : Java.Lang.Object, IDictionary {
		public JavaDictionary (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		internal Dictionary<JObject, JObject> Map => (Dictionary<JObject, JObject>) Vm.Deref (Handle).Value;

		object IDictionary.this [object key] {
			get => Vm.FromJava (Map.GetValueOrDefault (Vm.ToJava (key)), typeof (object));
			set => Map [Vm.ToJava (key)] = Vm.ToJava (value);
		}
		ICollection IDictionary.Keys => Map.Keys.Select (k => Vm.FromJava (k, typeof (object))).ToList ();
		ICollection IDictionary.Values => Map.Values.Select (v => Vm.FromJava (v, typeof (object))).ToList ();
		bool IDictionary.Contains (object key) => Map.ContainsKey (Vm.ToJava (key));
		void IDictionary.Add (object key, object value) => Map.Add (Vm.ToJava (key), Vm.ToJava (value));
		void IDictionary.Remove (object key) => Map.Remove (Vm.ToJava (key));
		public void Clear () => Map.Clear ();
		public bool IsReadOnly => false;
		bool IDictionary.IsFixedSize => false;
		public int Count => Map.Count;
		object ICollection.SyncRoot => this;
		bool ICollection.IsSynchronized => false;
		void ICollection.CopyTo (Array array, int index) { foreach (DictionaryEntry e in (IDictionary) this) array.SetValue (e, index++); }
		IDictionaryEnumerator IDictionary.GetEnumerator ()
		{
			var d = new OrderedDictionary ();
			foreach (var e in Map)
				d.Add (Vm.FromJava (e.Key, typeof (object)), Vm.FromJava (e.Value, typeof (object)));
			return d.GetEnumerator ();
		}
		IEnumerator IEnumerable.GetEnumerator () => ((IDictionary) this).GetEnumerator ();

		public static IDictionary FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => handle == IntPtr.Zero ? null : new JavaDictionary (handle, transfer);
		public static IntPtr ToLocalJniHandle (IDictionary dictionary) => dictionary == null ? IntPtr.Zero : NewMap (dictionary.Cast<DictionaryEntry> ().Select (e => (e.Key, e.Value)));

		internal static IntPtr NewMap (IEnumerable<(object key, object value)> entries)
		{
			var m = Vm.New (Vm.FindClass ("java/util/HashMap"), "()V");
			foreach (var (k, v) in entries)
				((Dictionary<JObject, JObject>) m.Value) [Vm.ToJava (k)] = Vm.ToJava (v);
			return Vm.NewRef (m, false);
		}
	}

	public class JavaDictionary<K, V> : JavaDictionary, IDictionary<K, V> {
		public JavaDictionary (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		static K Key (JObject o) => (K) Vm.FromJava (o, typeof (K));
		static V Val (JObject o) => (V) Vm.FromJava (o, typeof (V));

		public V this [K key] {
			get => TryGetValue (key, out var v) ? v : throw new KeyNotFoundException (key?.ToString ());
			set => Map [Vm.ToJava (key)] = Vm.ToJava (value);
		}
		public ICollection<K> Keys => Map.Keys.Select (Key).ToList ();
		public ICollection<V> Values => Map.Values.Select (Val).ToList ();
		public bool ContainsKey (K key) => Map.ContainsKey (Vm.ToJava (key));
		public void Add (K key, V value) => Map.Add (Vm.ToJava (key), Vm.ToJava (value));
		public bool Remove (K key) => Map.Remove (Vm.ToJava (key));
		public bool TryGetValue (K key, out V value)
		{
			var found = Map.TryGetValue (Vm.ToJava (key), out var o);
			value = found ? Val (o) : default;
			return found;
		}
		public void Add (KeyValuePair<K, V> item) => Add (item.Key, item.Value);
		public bool Contains (KeyValuePair<K, V> item) => TryGetValue (item.Key, out var v) && Equals (v, item.Value);
		public bool Remove (KeyValuePair<K, V> item) => Contains (item) && Remove (item.Key);
		public void CopyTo (KeyValuePair<K, V>[] array, int index) { foreach (var e in this) array [index++] = e; }
		public IEnumerator<KeyValuePair<K, V>> GetEnumerator () => Map.Select (e => new KeyValuePair<K, V> (Key (e.Key), Val (e.Value))).ToList ().GetEnumerator ();
		IEnumerator IEnumerable.GetEnumerator () => GetEnumerator ();

		public static new IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => handle == IntPtr.Zero ? null : new JavaDictionary<K, V> (handle, transfer);
		public static IntPtr ToLocalJniHandle (IDictionary<K, V> dictionary) => dictionary == null ? IntPtr.Zero : NewMap (dictionary.Select (e => ((object) e.Key, (object) e.Value)));
	}

	/// <summary>A live view over a java.util.ArrayList.</summary>
	public class JavaList : Java.Lang.Object, IList {
		public JavaList (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		List<JObject> L => (List<JObject>) Vm.Deref (Handle).Value;

		public object this [int index] { get => Vm.FromJava (L [index], typeof (object)); set => L [index] = Vm.ToJava (value); }
		public int Add (object value) { L.Add (Vm.ToJava (value)); return L.Count - 1; }
		public bool Contains (object value) => IndexOf (value) >= 0;
		public int IndexOf (object value) { var j = Vm.ToJava (value); return L.FindIndex (e => Vm.JavaEquals (e, j)); }
		public void Insert (int index, object value) => L.Insert (index, Vm.ToJava (value));
		public void Remove (object value) { var i = IndexOf (value); if (i >= 0) L.RemoveAt (i); }
		public void RemoveAt (int index) => L.RemoveAt (index);
		public void Clear () => L.Clear ();
		public bool IsReadOnly => false;
		public bool IsFixedSize => false;
		public int Count => L.Count;
		public object SyncRoot => this;
		public bool IsSynchronized => false;
		public void CopyTo (Array array, int index) { foreach (var e in this) array.SetValue (e, index++); }
		public IEnumerator GetEnumerator () => L.Select (e => Vm.FromJava (e, typeof (object))).ToList ().GetEnumerator ();

		public static IList FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => handle == IntPtr.Zero ? null : new JavaList (handle, transfer);
		public static IntPtr ToLocalJniHandle (IList list)
		{
			if (list == null)
				return IntPtr.Zero;
			var o = Vm.New (Vm.FindClass ("java/util/ArrayList"), "()V");
			foreach (var e in list)
				((List<JObject>) o.Value).Add (Vm.ToJava (e));
			return Vm.NewRef (o, false);
		}
	}
}
