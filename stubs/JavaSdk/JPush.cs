// Stands in for the JPush Java classes that 004_CNJpushAndroid binds: the push message class cn/jpush/android/d/d
// (every field with its JNI type, its methods and factories), its receiver and notification classes, and the
// ICallbackResult interface with the push arrival that calls it back with the message.
using System;
using System.Linq;
using System.Text.Json;
using Android.Runtime;
using Jni;

namespace JavaSdk {
	public static class JPush {
		const string Message = "cn/jpush/android/d/d";
		const string Context = "context.Landroid/content/Context;";

		// The message's fields by JNI type, as PushMessage reads and writes them.
		static readonly (string type, string names)[] Fields = {
			("Ljava/lang/String;", "D E F G H I K L O P T U V aD aI aJ aK aa ab ae ag am an ao ap aq ar as at au"),
			("I", "J M N Q W X Y aA aB aC aE aG aH aL aM aN aO av aw ax ay az d"),
			("Z", "R S ah ai"), ("J", "aF af aj"), ("F", "aP aQ"), ("D", "ak al"), ("B", "ac"),
			("Ljava/lang/Integer;", "ad"), ("Ljava/util/ArrayList;", "Z"),
		};

		internal static void Define ()
		{
			var obj = Vm.FindClass ("java/lang/Object");
			var receiver = Vm.Define (new JClass ("cn/jpush/android/d/a", obj).Field ("message.Lcn/jpush/android/d/d;").Ctor ("()V", (o, a) => { }));
			var notification = Vm.Define (new JClass ("cn/jpush/android/api/NotificationMessage", obj)
				.Field ("title.Ljava/lang/String;", "text.Ljava/lang/String;").Ctor ("()V", (o, a) => { }));
			Vm.Define (new JClass ("cn/jpush/android/ups/ICallbackResult", null) { IsInterface = true }.Abstract ("onResult.(Ljava/lang/Object;)V"));
			var keys = Fields.SelectMany (f => f.names.Split (' ').Select (n => n + "." + f.type)).ToArray ();
			var message = new JClass (Message, obj, Vm.FindClass ("java/io/Serializable")).Field (keys).Field (Context).Ctor ("()V", (o, a) => { });
			Vm.Define (message
				// The receiver that handles this message.
				.Method ("a.()Lcn/jpush/android/d/a;", (o, a) => { var r = Vm.New (receiver, "()V"); r ["message.Lcn/jpush/android/d/d;"] = o; return r; })
				// Attaching keeps the context and stamps the time (field aj, Timestamp).
				.Method ("a.(Landroid/content/Context;)V", (o, a) => { o [Context] = a [0]; o ["aj.J"] = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds (); return null; })
				// The notification shows the title and the message's description (c(), which a subclass may override).
				.Method ("b.()Lcn/jpush/android/api/NotificationMessage;", (o, a) => {
					var n = Vm.New (notification, "()V");
					n ["title.Ljava/lang/String;"] = o ["D.Ljava/lang/String;"];
					n ["text.Ljava/lang/String;"] = Vm.Call (o, "c.()Ljava/lang/String;");
					return n;
				})
				.Method ("c.()Ljava/lang/String;", (o, a) => Vm.NewString (Describe (o)))
				.Static ("a.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Lcn/jpush/android/d/d;", a => {
					var m = Create (a [1], a [2]);
					Vm.Call (m, "a.(Landroid/content/Context;)V", a [0]);
					return m;
				})
				.Static ("a.(Ljava/lang/String;)Lcn/jpush/android/d/d;", a => Create (a [0], null))
				.Static ("a.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;J)Lcn/jpush/android/d/d;", a => {
					var m = Create (a [0], a [1]);
					m ["F.Ljava/lang/String;"] = a [2];
					m ["aF.J"] = a [3];
					return m;
				}));
		}

		static JObject Create (object title, object content)
		{
			var m = Vm.New (Vm.FindClass (Message), "()V");
			m ["D.Ljava/lang/String;"] = title;
			m ["E.Ljava/lang/String;"] = content;
			return m;
		}

		// "[category] title: content {extras}", leaving out what is not set.
		static string Describe (JObject o)
		{
			string S (string f) => Vm.Str (o [f + ".Ljava/lang/String;"]);
			return (S ("H") is string c ? "[" + c + "] " : "") + S ("D") + (S ("E") is string e ? ": " + e : "") + (S ("F") is string x ? " " + x : "");
		}

		/// <summary>A push arrives (what the push service would deliver): the JSON payload {"title","content","extras"}
		/// becomes a message, stamped with its arrival time, and the callback gets it through onResult.</summary>
		public static void Deliver (IJavaObject callback, string payload)
		{
			var json = JsonDocument.Parse (payload).RootElement;
			string P (string name) => json.TryGetProperty (name, out var v) ? (v.ValueKind == JsonValueKind.String ? v.GetString () : v.GetRawText ()) : null;
			var m = Vm.CallStatic (Vm.FindClass (Message), "a.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;J)Lcn/jpush/android/d/d;",
				Vm.NewString (P ("title")), Vm.NewString (P ("content")), Vm.NewString (P ("extras")), DateTimeOffset.UtcNow.ToUnixTimeMilliseconds ());
			Vm.Call (Vm.Deref (callback.Handle), "onResult.(Ljava/lang/Object;)V", m);
		}
	}
}
