/*
 * Mirrors a Java build-configuration class. The string and int values are C# constants compiled
 * into this binding, while Debug is read from the Java static field on each access through the
 * shared _members table. The constructor creates a Java instance the same way as the other bound
 * classes in this package.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Alipay.Sdk.Pay.Demo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.alipay.sdk.pay.demo']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("com/alipay/sdk/pay/demo/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.alipay.sdk.pay.demo']/class[@name='BuildConfig']/field[@name='APPLICATION_ID']"
		[Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("APPLICATION_ID")]
		public const string ApplicationId = "com.alipay.sdk.pay.demo";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.alipay.sdk.pay.demo']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[global::Android.Runtime.Register ("BUILD_TYPE")]
		public const string BuildType = "debug";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.alipay.sdk.pay.demo']/class[@name='BuildConfig']/field[@name='FLAVOR']"
		[global::Android.Runtime.Register ("FLAVOR")]
		public const string Flavor = "";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.alipay.sdk.pay.demo']/class[@name='BuildConfig']/field[@name='LIBRARY_PACKAGE_NAME']"
		[global::Android.Runtime.Register ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = "com.alipay.sdk.pay.demo";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.alipay.sdk.pay.demo']/class[@name='BuildConfig']/field[@name='VERSION_CODE']"
		[global::Android.Runtime.Register ("VERSION_CODE")]
		public const int VersionCode = 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.alipay.sdk.pay.demo']/class[@name='BuildConfig']/field[@name='VERSION_NAME']"
		[global::Android.Runtime.Register ("VERSION_NAME")]
		public const string VersionName = "1.0";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.alipay.sdk.pay.demo']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[global::Android.Runtime.Register ("DEBUG")]
		public static bool Debug {
			get {
				// The key is the Java field name followed by its JNI type descriptor, where Z
				// means boolean; both parts must match the Java field or the lookup fails.
				const string __id = "DEBUG.Z";

				// Unlike the constants above, this value is fetched over JNI on every read, so it
				// reflects the Java class that is actually loaded rather than a value compiled
				// into this assembly.
				return _members.StaticFields.GetBooleanValue (__id);
			}
		}
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Cached per class; it resolves the Java class by its slash-separated JNI name, which must
		/// match the Register attribute on the class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/alipay/sdk/pay/demo/BuildConfig", typeof (BuildConfig));

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether this wrapper
		/// takes over the given reference.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.alipay.sdk.pay.demo']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The ()V descriptor selects the Java no-argument constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// SetHandle takes ownership of the new local reference before FinishCreateInstance
				// completes construction, so the Java object is already tied to this wrapper when
				// that step runs.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}
}
