// Stand-in for the Java.Interop types of Mono.Android that the binding libraries use: object references, argument
// slots, the per-class member tables (JniPeerMembers) that find methods and fields by "name.signature", and the
// type-mapping registry. They work on the handle table and classes of Jvm.cs.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Android.Runtime;
using Jni;

namespace Java.Interop {
	public enum JniObjectReferenceType { Invalid, Local, Global, WeakGlobal }

	public readonly struct JniObjectReference {
		public JniObjectReference (IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Invalid)
		{
			Handle = handle; Type = type;
		}
		public IntPtr Handle { get; }
		public JniObjectReferenceType Type { get; }
	}

	/// <summary>One JNI argument slot (jvalue): 8 bytes read as the descriptor's type says.</summary>
	[StructLayout (LayoutKind.Explicit, Size = 8)]
	public struct JniArgumentValue {
		[FieldOffset (0)] internal byte z;
		[FieldOffset (0)] internal sbyte b;
		[FieldOffset (0)] internal char c;
		[FieldOffset (0)] internal short s;
		[FieldOffset (0)] internal int i;
		[FieldOffset (0)] internal long j;
		[FieldOffset (0)] internal float f;
		[FieldOffset (0)] internal double d;
		[FieldOffset (0)] internal IntPtr l;

		/// <summary>
		/// Only bool, int, long and IntPtr constructors exist in this stub, though every field is
		/// present; Java.Interop's JniArgumentValue also has constructors for sbyte, char, short,
		/// float, double and object references.
		/// </summary>
		public JniArgumentValue (bool value) : this () { z = value ? (byte) 1 : (byte) 0; }
		public JniArgumentValue (int value) : this () { i = value; }
		public JniArgumentValue (long value) : this () { j = value; }
		public JniArgumentValue (IntPtr value) : this () { l = value; }
	}

	public interface IJavaPeerable : IDisposable {
		JniObjectReference PeerReference { get; }
		JniPeerMembers JniPeerMembers { get; }
	}

	public sealed class JniType {
		readonly string name;
		JClass c;
		IntPtr global;

		public JniType (string classname) { name = classname; }
		internal JClass Class => c ??= Vm.FindClass (name);
		public JniObjectReference PeerReference {
			get {
				if (global == IntPtr.Zero)
					global = Vm.NewRef (Vm.ClassOf (Class), true);
				return new JniObjectReference (global, JniObjectReferenceType.Global);
			}
		}
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
	public sealed class JavaTypeParametersAttribute : Attribute {
		public JavaTypeParametersAttribute (string[] typeParameters) { TypeParameters = typeParameters; }
		public string[] TypeParameters { get; }
	}

	public class JniPeerMembers {
		readonly string name;
		JniType type;

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			name = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
			InstanceFields = new JniInstanceFields ();
			StaticFields = new JniStaticFields (this);
		}

		public JniType JniPeerType => type ??= new JniType (name);
		public Type ManagedPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniInstanceFields InstanceFields { get; }
		public JniStaticFields StaticFields { get; }
		JClass Class => JniPeerType.Class;

		static JObject Self (IJavaPeerable self) => Vm.Deref (self.PeerReference.Handle);
		static JniObjectReference Local (object o) => new JniObjectReference (Vm.NewRef ((JObject) o, false), JniObjectReferenceType.Local);

		public sealed unsafe class JniInstanceMethods {
			readonly JniPeerMembers m;
			internal JniInstanceMethods (JniPeerMembers members) { m = members; }

			/// <summary>Allocates the Java object: of the bound class, or of the generated class of a managed subclass.</summary>
			public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
				=> Local (new JObject (declaringType == m.ManagedPeerType ? m.Class : Vm.ClassFor (declaringType)));

			public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
				=> Vm.Construct (m.Class, constructorSignature, Self (self), Vm.Args (constructorSignature, parameters));

			// Virtual for the bound type itself; a managed subclass calls the bound class's own code, so an
			// override that calls base does not come back to itself.
			object Call (string key, IJavaPeerable self, JniArgumentValue* p, bool? virtually = null)
				=> Vm.Invoke (Self (self), key, Vm.Args (key, p), (virtually ?? self.GetType () == m.ManagedPeerType) ? null : m.Class);

			public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Local (Call (encodedMember, self, parameters));
			public void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call (encodedMember, self, parameters);
			public int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int) Call (encodedMember, self, parameters);
			public JniObjectReference InvokeNonvirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Local (Call (encodedMember, self, parameters, false));
			public JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Local (Call (encodedMember, self, parameters, true));
		}

		public sealed unsafe class JniStaticMethods {
			readonly JniPeerMembers m;
			internal JniStaticMethods (JniPeerMembers members) { m = members; }

			public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) => Local (Vm.CallStatic (m.Class, encodedMember, Vm.Args (encodedMember, parameters)));
			public void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) => Vm.CallStatic (m.Class, encodedMember, Vm.Args (encodedMember, parameters));
		}

		public sealed class JniInstanceFields {
			internal JniInstanceFields () { }
			public JniObjectReference GetObjectValue (string encodedMember, IJavaPeerable self) => Local (Self (self) [encodedMember]);
			public bool GetBooleanValue (string encodedMember, IJavaPeerable self) => (bool) Self (self) [encodedMember];
			public sbyte GetSByteValue (string encodedMember, IJavaPeerable self) => (sbyte) Self (self) [encodedMember];
			public int GetInt32Value (string encodedMember, IJavaPeerable self) => (int) Self (self) [encodedMember];
			public long GetInt64Value (string encodedMember, IJavaPeerable self) => (long) Self (self) [encodedMember];
			public float GetSingleValue (string encodedMember, IJavaPeerable self) => (float) Self (self) [encodedMember];
			public double GetDoubleValue (string encodedMember, IJavaPeerable self) => (double) Self (self) [encodedMember];
			public void SetValue (string encodedMember, IJavaPeerable self, JniObjectReference value) => Self (self) [encodedMember] = Vm.Deref (value.Handle);
			public void SetValue (string encodedMember, IJavaPeerable self, bool value) => Self (self) [encodedMember] = value;
			public void SetValue (string encodedMember, IJavaPeerable self, sbyte value) => Self (self) [encodedMember] = value;
			public void SetValue (string encodedMember, IJavaPeerable self, int value) => Self (self) [encodedMember] = value;
			public void SetValue (string encodedMember, IJavaPeerable self, long value) => Self (self) [encodedMember] = value;
			public void SetValue (string encodedMember, IJavaPeerable self, float value) => Self (self) [encodedMember] = value;
			public void SetValue (string encodedMember, IJavaPeerable self, double value) => Self (self) [encodedMember] = value;
		}

		public sealed class JniStaticFields {
			readonly JniPeerMembers m;
			internal JniStaticFields (JniPeerMembers members) { m = members; }
			/// <summary>
			/// In this stub the static fields can only be read, and only as booleans;
			/// Java.Interop's JniStaticFields also reads and writes values of the other types.
			/// </summary>
			public bool GetBooleanValue (string encodedMember) => (bool) Vm.GetStatic (m.Class, encodedMember);
		}
	}

	/// <summary>Java-name to managed-type mappings that generated code registers per package.</summary>
	public static class TypeManager {
		static readonly List<(string prefix, Converter<string, Type> lookup)> packages = new ();

		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
			lock (TypeManager.packages)
				for (int i = 0; i < packages.Length; i++)
					TypeManager.packages.Add ((packages [i], lookups [i]));
		}

		/// <summary>Finds "javaType:Managed.Type, Assembly" in a mapping table and returns the managed name.</summary>
		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			var e = Array.Find (mappings, m => m.StartsWith (javaType + ":", StringComparison.Ordinal));
			return e?.Substring (javaType.Length + 1);
		}

		internal static Type Lookup (string javaType)
		{
			lock (packages)
				foreach (var (prefix, lookup) in packages)
					if (javaType.StartsWith (prefix + "/", StringComparison.Ordinal) && lookup (javaType) is Type t)
						return t;
			return null;
		}
	}
}
