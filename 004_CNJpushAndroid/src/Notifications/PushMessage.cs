/*
 * Exposes a Java class to .NET code on Android through JNI. Each property reads or writes one
 * instance field of the Java object behind this wrapper, and each method forwards a call to the
 * matching Java method. Every lookup goes through the single static _members table, which is keyed
 * by the Java class name and by strings of the form name.signature, so those strings must match
 * the Java class exactly. Java strings, lists and boxed integers become local JNI references for
 * the length of one call, while primitives pass straight through. The three overridable instance
 * methods also have static handler and callback pairs, so Java can call into overrides in managed
 * subclasses.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace CN.Jpush.Android.Notifications
{
	// Metadata.xml XPath class reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']"
	[global::Android.Runtime.Register("cn/jpush/android/d/d", DoNotGenerateAcw=true)]
	public class PushMessage : global::Java.Lang.Object, global::Java.IO.ISerializable
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='D']"
		[Register ("D")]
		public string Title {
			// The field id joins the Java field name "D" and its JNI type signature, and must
			// agree with the Register attribute above, otherwise the field lookup fails at run
			// time.
			get {
				const string __id = "D.Ljava/lang/String;";
				// GetObjectValue returns a new local reference to the Java string that the field
				// holds, which the next line must take over.
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// With TransferLocalRef, GetString turns the Java string into a .NET string and
				// releases the local reference itself, so nothing is left behind. Every read
				// crosses JNI again, so keep the value in a local when it is used more than once.
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Writing always runs in the same order: make a Java string, store it in the field,
			// then free the local reference. The finally block frees it even when SetValue throws.
			set {
				const string __id = "D.Ljava/lang/String;";
				// NewString makes a new Java string as a local reference. A null value gives a
				// zero handle, so the field ends up holding a Java null.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					// Once stored, the field keeps the Java string reachable on its own, so the
					// local reference is no longer needed after this call.
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					// Local references come from a limited per-thread table. Without this delete,
					// a thread that sets many fields in a loop without returning to Java could
					// fill that table.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='E']"
		[Register ("E")]
		public string ContentText {
			get {
				// Same read pattern as Title, but against field "E". Only the field id differs
				// from one string property to the next.
				const string __id = "E.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "E.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='F']"
		[Register ("F")]
		public string ExtraData {
			get {
				// Field "F", read and written with the same string steps as Title.
				const string __id = "F.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "F.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='G']"
		[Register ("G")]
		public string SoundUri {
			get {
				// Field "G". The string goes through the same NewString, SetValue and
				// DeleteLocalRef order on write.
				const string __id = "G.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "G.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='H']"
		[Register ("H")]
		public string Category {
			get {
				// Field "H", same string pattern. The constant is repeated in the getter and the
				// setter, so a rename must change both.
				const string __id = "H.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "H.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='I']"
		[Register ("I")]
		public string Ticker {
			get {
				// Field "I" of type String. Here "I" is a field name, not the int signature code
				// used elsewhere.
				const string __id = "I.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "I.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='J']"
		[Register ("J")]
		public int Priority {
			// "I" after the dot is the JNI code for a Java int, which is 32-bit signed like a C#
			// int, so the value needs no conversion or range check.
			get {
				const string __id = "J.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			// A primitive goes straight into the JNI call and no local reference is made, which is
			// why this finally block is empty.
			set {
				const string __id = "J.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='K']"
		[Register ("K")]
		public string Tag {
			get {
				// Field "K", same string pattern as Title.
				const string __id = "K.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "K.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='L']"
		[Register ("L")]
		public string Channel {
			get {
				// Field "L", same string pattern. Reading it twice makes two separate JNI calls
				// and two .NET strings.
				const string __id = "L.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "L.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='M']"
		[Register ("M")]
		public int Flags {
			get {
				// Same int field pattern. Any 32-bit value, negative ones included, goes to Java
				// and back unchanged.
				const string __id = "M.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "M.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='N']"
		[Register ("N")]
		public int Icon {
			get {
				// Int field "N". Whatever int the Java field holds is returned as is, with no
				// check here.
				const string __id = "N.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "N.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='O']"
		[Register ("O")]
		public string Url {
			get {
				// Field "O", same string pattern as Title.
				const string __id = "O.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "O.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='P']"
		[Register ("P")]
		public string Group {
			get {
				// Field "P", same string pattern.
				const string __id = "P.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "P.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='Q']"
		[Register ("Q")]
		public int Badge {
			get {
				// Int field "Q". Zero is returned both for a stored zero and for a field Java
				// never set, since Java ints default to 0.
				const string __id = "Q.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "Q.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='R']"
		[Register ("R")]
		public bool IsSilent {
			// "Z" is the JNI code for a Java boolean, which GetBooleanValue maps to a C# bool.
			get {
				const string __id = "R.Z";
				return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			// Boolean writes, like int writes, pass the value directly, so there is nothing to
			// release.
			set {
				const string __id = "R.Z";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='S']"
		[Register ("S")]
		public bool IsOngoing {
			get {
				// Boolean field "S". Like every Java boolean it reads false until something sets
				// it.
				const string __id = "S.Z";
				return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			set {
				const string __id = "S.Z";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='T']"
		[Register ("T")]
		public string Action {
			get {
				// Field "T", same string pattern as Title.
				const string __id = "T.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "T.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='U']"
		[Register ("U")]
		public string Package {
			get {
				// Field "U", same string pattern.
				const string __id = "U.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "U.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='V']"
		[Register ("V")]
		public string Token {
			get {
				// Field "V", same string pattern. On write, the Java string reference is freed in
				// finally once the field holds it.
				const string __id = "V.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "V.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='W']"
		[Register ("W")]
		public int Sequence {
			get {
				// Int field "W", read and written directly with no conversion.
				const string __id = "W.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "W.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='X']"
		[Register ("X")]
		public int Timeout {
			get {
				// Int field "X". No unit or bound is enforced by this wrapper.
				const string __id = "X.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "X.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='Y']"
		[Register ("Y")]
		public int Retry {
			get {
				// Int field "Y". A value set from C# is visible to Java code at once, because the
				// property writes the Java field directly and keeps no managed copy.
				const string __id = "Y.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "Y.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='Z']"
		[Register ("Z")]
		public global::System.Collections.IList Actions {
			get {
				// The field is typed in Java as java.util.ArrayList, so the property uses the
				// non-generic IList through JavaList.
				const string __id = "Z.Ljava/util/ArrayList;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// FromJniHandle takes over the local reference from GetObjectValue because of
				// TransferLocalRef, and turns it into the IList this property returns.
				return global::Android.Runtime.JavaList.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "Z.Ljava/util/ArrayList;";
				// ToLocalJniHandle makes a local JNI reference for value. The finally block
				// releases it once the field holds the list.
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='aA']"
		[Register ("aA")]
		public int Duration {
			get {
				// Java field names such as "aA" are case-sensitive in JNI, so "aA" and the later
				// "aa" are different fields.
				const string __id = "aA.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "aA.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='aB']"
		[Register ("aB")]
		public int Width {
			get {
				// Int field "aB", same direct int pattern.
				const string __id = "aB.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "aB.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='aC']"
		[Register ("aC")]
		public int Height {
			get {
				// Int field "aC", same direct int pattern.
				const string __id = "aC.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "aC.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='aD']"
		[Register ("aD")]
		public string Label {
			get {
				// Field "aD", same string pattern as Title.
				const string __id = "aD.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "aD.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='aE']"
		[Register ("aE")]
		public int Level {
			get {
				// Int field "aE", same direct int pattern.
				const string __id = "aE.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "aE.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='aF']"
		[Register ("aF")]
		public long StartTime {
			get {
				// "J" is the JNI code for a Java long, which is 64-bit like a C# long, so the
				// getter uses GetInt64Value and nothing is truncated.
				const string __id = "aF.J";
				return _members.InstanceFields.GetInt64Value (__id, this);
			}
			set {
				const string __id = "aF.J";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='aG']"
		[Register ("aG")]
		public int Color {
			get {
				// Read as a plain Java int. A value with the top bit set, such as 0xFF000000,
				// comes back as the negative C# int -16777216, because no unsigned conversion
				// happens here.
				const string __id = "aG.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "aG.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='aH']"
		[Register ("aH")]
		public int Kind {
			get {
				// Int field "aH", same direct int pattern.
				const string __id = "aH.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "aH.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='aI']"
		[Register ("aI")]
		public string Subtitle {
			get {
				// Field "aI", same string pattern.
				const string __id = "aI.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "aI.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='aJ']"
		[Register ("aJ")]
		public string Summary {
			get {
				// Field "aJ", same string pattern.
				const string __id = "aJ.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "aJ.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='aK']"
		[Register ("aK")]
		public string Sender {
			get {
				// Field "aK", same string pattern.
				const string __id = "aK.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "aK.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='aL']"
		[Register ("aL")]
		public int Status {
			get {
				// Int field "aL", same direct int pattern.
				const string __id = "aL.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "aL.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='aM']"
		[Register ("aM")]
		public int Total {
			get {
				// Int field "aM", same direct int pattern.
				const string __id = "aM.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "aM.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='aN']"
		[Register ("aN")]
		public int Offset {
			get {
				// Int field "aN". This wrapper checks no relation between it and neighbouring int
				// fields.
				const string __id = "aN.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "aN.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='aO']"
		[Register ("aO")]
		public int Limit {
			get {
				// Int field "aO", same direct int pattern.
				const string __id = "aO.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "aO.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='aP']"
		[Register ("aP")]
		public float Scale {
			get {
				// "F" is a Java float, 32-bit IEEE like a C# float, so NaN and infinities pass
				// through unchanged.
				const string __id = "aP.F";
				return _members.InstanceFields.GetSingleValue (__id, this);
			}
			set {
				const string __id = "aP.F";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='aQ']"
		[Register ("aQ")]
		public float Ratio {
			get {
				// Float field "aQ", same pattern as Scale.
				const string __id = "aQ.F";
				return _members.InstanceFields.GetSingleValue (__id, this);
			}
			set {
				const string __id = "aQ.F";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='aa']"
		[Register ("aa")]
		public string Author {
			get {
				// Field "aa", lowercase second letter, not the same field as "aA" read by
				// Duration.
				const string __id = "aa.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "aa.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='ab']"
		[Register ("ab")]
		public string Owner {
			get {
				// Field "ab", same string pattern.
				const string __id = "ab.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "ab.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='ac']"
		[Register ("ac")]
		public sbyte Mode {
			get {
				// "B" is a Java byte, which is signed, hence sbyte. A stored byte with bits 0xFF
				// reads back as -1, and only -128 to 127 can be written.
				const string __id = "ac.B";
				return _members.InstanceFields.GetSByteValue (__id, this);
			}
			set {
				const string __id = "ac.B";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='ad']"
		[Register ("ad")]
		public global::Java.Lang.Integer BoxedCode {
			get {
				// The field holds a boxed java.lang.Integer rather than an int, so it can be null,
				// and the getter returns a Java.Lang.Integer wrapper instead of a C# int.
				const string __id = "ad.Ljava/lang/Integer;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// GetObject wraps the reference as a managed Integer peer and takes ownership of
				// the local reference.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "ad.Ljava/lang/Integer;";
				// ToLocalJniHandle makes a local reference to value's Java object, which the
				// finally block frees after storing. A null value stores a Java null.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='ae']"
		[Register ("ae")]
		public string Locale {
			get {
				// Field "ae", same string pattern.
				const string __id = "ae.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "ae.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='af']"
		[Register ("af")]
		public long ExpireTime {
			get {
				// Long field "af", read with GetInt64Value like StartTime.
				const string __id = "af.J";
				return _members.InstanceFields.GetInt64Value (__id, this);
			}
			set {
				const string __id = "af.J";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='ag']"
		[Register ("ag")]
		public string Region {
			get {
				// Field "ag", same string pattern.
				const string __id = "ag.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "ag.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='ah']"
		[Register ("ah")]
		public bool IsEnabled {
			get {
				// Boolean field "ah", same pattern as IsSilent.
				const string __id = "ah.Z";
				return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			set {
				const string __id = "ah.Z";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='ai']"
		[Register ("ai")]
		public bool IsVisible {
			get {
				// Boolean field "ai", same pattern as IsSilent.
				const string __id = "ai.Z";
				return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			set {
				const string __id = "ai.Z";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='aj']"
		[Register ("aj")]
		public long Timestamp {
			get {
				// Long field "aj", a 64-bit value passed unchanged both ways.
				const string __id = "aj.J";
				return _members.InstanceFields.GetInt64Value (__id, this);
			}
			set {
				const string __id = "aj.J";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='ak']"
		[Register ("ak")]
		public double Latitude {
			get {
				// "D" is a Java double, which matches a C# double bit for bit.
				const string __id = "ak.D";
				return _members.InstanceFields.GetDoubleValue (__id, this);
			}
			set {
				const string __id = "ak.D";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='al']"
		[Register ("al")]
		public double Longitude {
			get {
				// Double field "al", same pattern as Latitude.
				const string __id = "al.D";
				return _members.InstanceFields.GetDoubleValue (__id, this);
			}
			set {
				const string __id = "al.D";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='am']"
		[Register ("am")]
		public string Comment {
			get {
				// Field "am", same string pattern.
				const string __id = "am.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "am.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='an']"
		[Register ("an")]
		public string Reason {
			get {
				// Field "an", same string pattern.
				const string __id = "an.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "an.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='ao']"
		[Register ("ao")]
		public string Detail {
			get {
				// Field "ao", same string pattern.
				const string __id = "ao.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "ao.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='ap']"
		[Register ("ap")]
		public string Hint {
			get {
				// Field "ap", same string pattern.
				const string __id = "ap.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "ap.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='aq']"
		[Register ("aq")]
		public string Body {
			get {
				// Field "aq", same string pattern.
				const string __id = "aq.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "aq.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='ar']"
		[Register ("ar")]
		public string Source {
			get {
				// Field "ar", same string pattern.
				const string __id = "ar.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "ar.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='as']"
		[Register ("as")]
		public string Origin {
			get {
				// Field "as". The word is only a Java field name in the id string and plays no C#
				// keyword role.
				const string __id = "as.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "as.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='at']"
		[Register ("at")]
		public string Target {
			get {
				// Field "at", same string pattern.
				const string __id = "at.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "at.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='au']"
		[Register ("au")]
		public string Payload {
			get {
				// Field "au", same string pattern.
				const string __id = "au.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "au.Ljava/lang/String;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='av']"
		[Register ("av")]
		public int Version {
			get {
				// Int field "av", same direct int pattern.
				const string __id = "av.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "av.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='aw']"
		[Register ("aw")]
		public int Revision {
			get {
				// Int field "aw", same direct int pattern.
				const string __id = "aw.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "aw.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='ax']"
		[Register ("ax")]
		public int Attempts {
			get {
				// Int field "ax", same direct int pattern.
				const string __id = "ax.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "ax.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='ay']"
		[Register ("ay")]
		public int Delay {
			get {
				// Int field "ay", same direct int pattern.
				const string __id = "ay.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "ay.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='az']"
		[Register ("az")]
		public int Window {
			get {
				// Int field "az", the last of the two-letter int fields.
				const string __id = "az.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "az.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/field[@name='d']"
		[Register ("d")]
		public int Index {
			get {
				// Field "d" is a different field from "D" read by Title, because JNI matches field
				// names case-sensitively.
				const string __id = "d.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "d.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Handle of the Java class resolved through _members. It is internal, so only code in this
		/// assembly can reach it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Interop base the same member table, so base-class lookups resolve against
		/// this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type this wrapper
		/// binds. The base Java.Lang.Object uses them to tell this exact type apart from a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the managed type registered in _members, which is PushMessage itself, not a
		/// subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java object, such as those returned by the
		/// static factories below. transfer says whether the new peer owns javaReference.
		/// </summary>
		protected PushMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The class name must match the Register attribute on the class. Every field id and method
		/// signature above is looked up in the class this resolves.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("cn/jpush/android/d/d", typeof (PushMessage));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/constructor[@name='d' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PushMessage () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call with IntPtr.Zero leaves Handle unset in the usual case. A non-zero
			// Handle means this peer is already bound to a Java object, so a second one is not
			// made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// StartCreateInstance receives GetType(), so for a managed subclass it allocates
				// that subclass's Java counterpart instead of the plain Java class.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle is bound before FinishCreateInstance runs the Java no-argument
				// constructor, so any override that constructor reaches through the handlers below
				// already finds this peer.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java method a(), filled on first use by GetAHandler and reused
		/// afterwards.
		/// </summary>
		static Delegate cb_a;
		// Metadata.xml XPath method reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/method[@name='a' and count(parameter)=0]"
		[Register ("a", "()Lcn/jpush/android/d/a;", "GetAHandler")]
		public virtual unsafe global::CN.Jpush.Android.Notifications.PushReceiver LoadReceiver ()
		{
			try {
				// Calls Java method a(). For a managed subclass, Java.Interop makes this call
				// non-virtual, so base.LoadReceiver() inside an override reaches Java and does not
				// loop back.
				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("a.()Lcn/jpush/android/d/a;", this, null);
				// Wraps the result as a PushReceiver and takes ownership of the local reference. A
				// Java null gives null.
				return global::Java.Lang.Object.GetObject<global::CN.Jpush.Android.Notifications.PushReceiver> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for a(Context), filled by the handler below.
		/// </summary>
		static Delegate cb_a_Landroid_content_Context_;

		/// <summary>
		/// This name appears in the Register attribute on Attach, and the runtime calls it when a
		/// managed subclass overrides Attach, so renaming it breaks that link.
		/// </summary>
		static Delegate GetA_Landroid_content_Context_Handler ()
		{
			// The delegate is built once and held in a static field, which keeps it reachable for
			// as long as Java may call it.
			if (cb_a_Landroid_content_Context_ == null)
				cb_a_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_A_Landroid_content_Context_);
			return cb_a_Landroid_content_Context_;
		}

		/// <summary>
		/// Java calls this for a(Context) on a managed subclass. It turns both JNI handles into
		/// managed objects and forwards to the virtual Attach, which reaches the override.
		/// </summary>
		static void n_A_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer because these handles belong to the calling JNI frame, which frees
			// them when the call returns.
			global::CN.Jpush.Android.Notifications.PushMessage __this = global::Java.Lang.Object.GetObject<global::CN.Jpush.Android.Notifications.PushMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Attach (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/method[@name='a' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("a", "(Landroid/content/Context;)V", "GetA_Landroid_content_Context_Handler")]
		public virtual unsafe void Attach (global::Android.Content.Context p0)
		{
			try {
				// One argument slot on the stack. The context handle is passed as is, a null
				// context becomes a Java null, and no local reference is made, so nothing needs
				// freeing.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				// A virtual void call, with the same non-virtual handling for subclasses as
				// LoadReceiver.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("a.(Landroid/content/Context;)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/method[@name='a' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("a", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Lcn/jpush/android/d/d;", "")]
		public static unsafe global::CN.Jpush.Android.Notifications.PushMessage CreateFromContext (global::Android.Content.Context p0, string p1, string p2)
		{
			// Both strings become local references before the try, so the finally block can always
			// release them, whether the call returns or throws.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Slots follow the Java parameter order in the signature: context, then the two
				// strings.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				// A static Java method cannot be overridden, which is why the Register connector
				// is empty and no handler exists.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("a.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Lcn/jpush/android/d/d;", __args);
				// Wraps the returned Java object as a PushMessage peer and takes ownership of the
				// local reference. A Java null gives null.
				return global::Java.Lang.Object.GetObject<global::CN.Jpush.Android.Notifications.PushMessage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The argument strings are freed only after the Java call has returned, since Java
				// reads them during the call.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/method[@name='a' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("a", "(Ljava/lang/String;)Lcn/jpush/android/d/d;", "")]
		public static unsafe global::CN.Jpush.Android.Notifications.PushMessage CreateFromName (string p0)
		{
			// The single string argument is made a local reference first and freed in finally
			// after the static call.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The static call goes to the one-string overload of a, picked by its full
				// signature rather than by name alone.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("a.(Ljava/lang/String;)Lcn/jpush/android/d/d;", __args);
				return global::Java.Lang.Object.GetObject<global::CN.Jpush.Android.Notifications.PushMessage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/method[@name='a' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='long']]"
		[Register ("a", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;J)Lcn/jpush/android/d/d;", "")]
		public static unsafe global::CN.Jpush.Android.Notifications.PushMessage CreateTimed (string p0, string p1, string p2, long p3)
		{
			// Three strings become local references in parameter order, and the finally block
			// releases each of them.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				// p3 is a Java long ("J"), passed by value with no reference to release.
				__args [3] = new JniArgumentValue (p3);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("a.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;J)Lcn/jpush/android/d/d;", __args);
				// The returned object is wrapped as a PushMessage, or null if Java returned null.
				return global::Java.Lang.Object.GetObject<global::CN.Jpush.Android.Notifications.PushMessage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Cached delegate for Java method b(), filled by GetBHandler.
		/// </summary>
		static Delegate cb_b;
		// Metadata.xml XPath method reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/method[@name='b' and count(parameter)=0]"
		[Register ("b", "()Lcn/jpush/android/api/NotificationMessage;", "GetBHandler")]
		public virtual unsafe global::CN.Jpush.Android.Api.NotificationMessage BuildNotification ()
		{
			try {
				// Calls Java method b() virtually, the same way LoadReceiver calls a().
				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("b.()Lcn/jpush/android/api/NotificationMessage;", this, null);
				// Wraps the result as a NotificationMessage peer. A Java null gives null.
				return global::Java.Lang.Object.GetObject<global::CN.Jpush.Android.Api.NotificationMessage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java method c(), filled by GetCHandler.
		/// </summary>
		static Delegate cb_c;
		// Metadata.xml XPath method reference: path="/api/package[@name='cn.jpush.android.d']/class[@name='d']/method[@name='c' and count(parameter)=0]"
		[Register ("c", "()Ljava/lang/String;", "GetCHandler")]
		public virtual unsafe string Describe ()
		{
			try {
				// Calls Java method c(), which returns a Java string as a local reference.
				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("c.()Ljava/lang/String;", this, null);
				// GetString turns that reference into a .NET string and frees it because of
				// TransferLocalRef. A Java null gives null.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// This connector is named in LoadReceiver's Register attribute. It fits n_A to the marshal
		/// delegate type for two pointers in and one handle out.
		/// </summary>
		static Delegate GetAHandler ()
		{
			if (cb_a == null)
				cb_a = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_A);
			return cb_a;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides LoadReceiver. It finds the managed
		/// peer, calls the virtual method, and returns a new local reference that Java then owns.
		/// </summary>
		static IntPtr n_A (IntPtr jnienv, IntPtr native__this)
		{
			global::CN.Jpush.Android.Notifications.PushMessage __this = global::Java.Lang.Object.GetObject<global::CN.Jpush.Android.Notifications.PushMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle on a null result returns a zero handle, which Java sees as null.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.LoadReceiver ());
		}

		/// <summary>
		/// This connector is named in BuildNotification's Register attribute and follows the same
		/// lazy caching as GetAHandler.
		/// </summary>
		static Delegate GetBHandler ()
		{
			if (cb_b == null)
				cb_b = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_B);
			return cb_b;
		}

		/// <summary>
		/// Java calls this for b() on a managed subclass. It forwards to the virtual
		/// BuildNotification and returns its Java object as a local reference.
		/// </summary>
		static IntPtr n_B (IntPtr jnienv, IntPtr native__this)
		{
			global::CN.Jpush.Android.Notifications.PushMessage __this = global::Java.Lang.Object.GetObject<global::CN.Jpush.Android.Notifications.PushMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.BuildNotification ());
		}

		/// <summary>
		/// This connector is named in Describe's Register attribute and follows the same lazy
		/// caching as the others.
		/// </summary>
		static Delegate GetCHandler ()
		{
			if (cb_c == null)
				cb_c = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_C);
			return cb_c;
		}

		/// <summary>
		/// Java calls this for c() on a managed subclass, so an override of Describe supplies the
		/// Java string result.
		/// </summary>
		static IntPtr n_C (IntPtr jnienv, IntPtr native__this)
		{
			global::CN.Jpush.Android.Notifications.PushMessage __this = global::Java.Lang.Object.GetObject<global::CN.Jpush.Android.Notifications.PushMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString gives Java a new local reference for the returned string. A null result
			// from Describe becomes a Java null.
			return global::Android.Runtime.JNIEnv.NewString (__this.Describe ());
		}
	}
}
