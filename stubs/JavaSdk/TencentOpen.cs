// Stands in for the Tencent Open SDK Java classes that 005_ComTencentOpen binds: the dialog com/tencent/open/b that
// hands the messages its page posts to its subclass, the log file writer com/tencent/open/log/b (files per time
// period named tag.yyyyMMddHHmm+suffix in one folder, at most `limit` of them, older ones moved into an archive
// file) and the log line formatter com/tencent/open/log/g. Times are UTC.
using System;
using System.IO;
using System.Linq;
using Android.Runtime;
using Jni;

namespace JavaSdk {
	public static class TencentOpen {
		const string Dialog = "com/tencent/open/b", Writer = "com/tencent/open/log/b";

		internal static void Define ()
		{
			var obj = Vm.FindClass ("java/lang/Object");
			var dialog = Vm.FindClass ("android/app/Dialog");
			Vm.Define (new JClass (Dialog, dialog).Field ("b.Landroid/webkit/WebChromeClient;").Abstract ("a.(Ljava/lang/String;)V")
				.Ctor ("(Landroid/content/Context;I)V", (o, a) => {
					Vm.Construct (dialog, "(Landroid/content/Context;I)V", o, a);
					o ["b.Landroid/webkit/WebChromeClient;"] = Vm.New (Vm.FindClass ("android/webkit/WebChromeClient"), "()V");
				}));

			var w = new JClass (Writer, obj).Field ("file.Ljava/io/File;", "level.I", "bufferSize.I", "priority.I", "tag.Ljava/lang/String;",
				"timestamp.J", "limit.I", "suffix.Ljava/lang/String;", "interval.J", "version.I");
			// The constructor goes through the (overridable) setters, in its parameters' order.
			w.Ctor ("(Ljava/io/File;IIILjava/lang/String;JILjava/lang/String;J)V", (o, a) => {
				string[] setters = { "a.(Ljava/io/File;)V", "a.(I)V", "b.(I)V", "c.(I)V", "a.(Ljava/lang/String;)V", "a.(J)V", "d.(I)V", "b.(Ljava/lang/String;)V", "b.(J)V" };
				for (int i = 0; i < setters.Length; i++)
					Vm.Call (o, setters [i], a [i]);
			});
			foreach (var (key, field) in new [] { ("a.(Ljava/io/File;)V", "file.Ljava/io/File;"), ("a.(I)V", "level.I"), ("b.(I)V", "bufferSize.I"),
					("c.(I)V", "priority.I"), ("a.(Ljava/lang/String;)V", "tag.Ljava/lang/String;"), ("a.(J)V", "timestamp.J"), ("d.(I)V", "limit.I"),
					("b.(Ljava/lang/String;)V", "suffix.Ljava/lang/String;"), ("b.(J)V", "interval.J") })
				w.Method (key, (o, a) => { o [field] = a [0]; return null; });
			Vm.Define (w
				.Method ("a.()[Ljava/io/File;", (o, a) => Vm.NewArray ("[Ljava/io/File;", Files (o).Select (NewFile).ToArray ()))
				.Method ("b.()Ljava/io/File;", (o, a) => NewFile (Current (o)))
				.Method ("c.()Ljava/lang/String;", (o, a) => Vm.NewString (Name (o)))
				.Method ("d.()I", (o, a) => Files (o).Length)
				.Method ("e.()Ljava/io/File;", (o, a) => NewFile (Archive (o)))
				.Method ("f.()I", (o, a) => o ["version.I"]));

			Vm.Define (new JClass ("com/tencent/open/log/g", obj).Ctor ("()V", (o, a) => { })
				.Method ("a.(I)Ljava/lang/String;", (o, a) => Vm.NewString (Letter ((int) a [0])))
				.Method ("a.(ILjava/lang/Thread;JLjava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)Ljava/lang/String;",
					(o, a) => Vm.NewString (Format ((int) a [0], (long) a [2], Vm.Str (a [3]), Vm.Str (a [4]), (JObject) a [5]))));
		}

		/// <summary>The page shown in the dialog posts a message (percent-encoded, as its bridge URL carries it);
		/// the dialog decodes it and hands it to a(String), which the managed subclass implements.</summary>
		public static void Post (IJavaObject dialog, string encodedMessage)
			=> Vm.Call (Vm.Deref (dialog.Handle), "a.(Ljava/lang/String;)V", Vm.NewString (Uri.UnescapeDataString (encodedMessage.Replace ('+', ' '))));

		static string Folder (JObject o) => (string) ((JObject) o ["file.Ljava/io/File;"]).Value;
		static string Tag (JObject o) => Vm.Str (o ["tag.Ljava/lang/String;"]);
		static string Suffix (JObject o) => Vm.Str (o ["suffix.Ljava/lang/String;"]) ?? "";
		static JObject NewFile (string path) => Vm.New (Vm.FindClass ("java/io/File"), "(Ljava/lang/String;)V", Vm.NewString (path));
		static string Archive (JObject o) => Path.Combine (Folder (o), Tag (o) + "-archive" + Suffix (o));

		// The current period's file name: the period starts at the timestamp rounded down to the interval.
		static string Name (JObject o)
		{
			long t = (long) o ["timestamp.J"], i = (long) o ["interval.J"];
			var start = DateTimeOffset.FromUnixTimeMilliseconds (i > 0 ? t - t % i : t).UtcDateTime;
			return Tag (o) + "." + start.ToString ("yyyyMMddHHmm") + Suffix (o);
		}

		static string[] Files (JObject o) => !Directory.Exists (Folder (o)) ? Array.Empty<string> () : Directory.GetFiles (Folder (o), Tag (o) + ".*" + Suffix (o))
			.Where (f => Path.GetFileName (f).EndsWith (Suffix (o), StringComparison.Ordinal)).OrderBy (f => f, StringComparer.Ordinal).ToArray ();

		// Opens the period's file (a new one gets an INFO header when the level takes INFO, and a new version);
		// beyond the limit, the oldest files are appended to the archive file and removed.
		static string Current (JObject o)
		{
			var path = Path.Combine (Folder (o), Name (o));
			if (File.Exists (path))
				return path;
			Directory.CreateDirectory (Folder (o));
			File.WriteAllText (path, ((int) o ["level.I"] & 4) != 0
				? Format (4, (long) o ["timestamp.J"], Tag (o), $"opened, buffer {o ["bufferSize.I"]}, priority {o ["priority.I"]}", null) + "\n" : "");
			o ["version.I"] = (int) o ["version.I"] + 1;
			var files = Files (o);
			foreach (var old in files.Take (Math.Max (0, files.Length - Math.Max (1, (int) o ["limit.I"])))) {
				File.AppendAllText (Archive (o), "== " + Path.GetFileName (old) + "\n" + File.ReadAllText (old));
				File.Delete (old);
			}
			return path;
		}

		static string Letter (int level) => level switch { 1 => "V", 2 => "D", 4 => "I", 8 => "W", 16 => "E", 32 => "A", _ => "-" };

		static string Format (int level, long time, string tag, string message, JObject error)
			=> $"{Letter (level)}/{DateTimeOffset.FromUnixTimeMilliseconds (time).UtcDateTime:yyyy-MM-dd HH:mm:ss.fff} [{tag}] {message}"
				+ (error != null ? "\n" + error.Value : "");
	}
}
