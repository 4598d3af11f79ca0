// Stands in for the Bugly crash SDK Java classes that 002_ComTencentBugly binds: TraceFileHelper (reads an ANR
// trace file, "----- pid N at yyyy-MM-dd HH:mm:ss -----" / "Cmd line:" / "\"name\" prio=N tid=N State" blocks /
// "----- end N -----", into TraceFileHelper$a or through a TraceFileHelper$b listener), CrashDetailBean, the
// interfaces a, t, o and NativeExceptionHandler, and a native crash reporter implementing a, t and o that hands a
// native crash to its NativeExceptionHandler (the argument meanings are this stand-in's reading of the signatures).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Android.Runtime;
using Jni;

namespace JavaSdk {
	public static class Bugly {
		const string Anr = "com/tencent/bugly/crashreport/crash/anr/TraceFileHelper", Info = Anr + "$a", Listener = Anr + "$b";
		const string Handler = "com/tencent/bugly/crashreport/crash/jni/NativeExceptionHandler", Reporter = "standin/bugly/NativeCrashReporter";
		const string S = "Ljava/lang/String;";
		static readonly string Handle2 = "handleNativeException2.(IIJJ" + S + S + S + S + "I" + S + "III" + S + S + "[" + S + ")V";
		static readonly string Package = "packageCrashDatas.(" + S + S + "J" + string.Concat (Enumerable.Repeat (S, 9)) + "[BLjava/util/Map;ZZ)Lcom/tencent/bugly/crashreport/crash/CrashDetailBean;";
		static readonly Regex Start = new (@"^----- pid (\d+) at (\d{4}-\d\d-\d\d \d\d:\d\d:\d\d) -----"), End = new (@"^----- end (\d+) -----"),
			Thread = new (@"^""(.*)""(?: daemon)? prio=\d+ tid=(\d+) (\w+)");

		static JClass Interface (string name, params string[] methods) => Vm.Define (new JClass (name, null) { IsInterface = true }.Abstract (methods));

		internal static void Define ()
		{
			var obj = Vm.FindClass ("java/lang/Object");
			var a = Interface ("com/tencent/bugly/crashreport/a", "setNativeIsAppForeground.(Z)Z");
			var t = Interface ("com/tencent/bugly/proguard/t", "a.(Z)V");
			var o = Interface ("com/tencent/bugly/proguard/o", "a.()[B", "b.()Ljava/lang/String;", "c.()Z");
			Interface (Handler, "handleNativeException.(IIJJ" + S + S + S + S + "I" + S + "III" + S + S + ")V", Handle2, Package);
			Interface (Listener, "a.(" + S + "I" + S + S + ")Z", "a.(J)Z", "a.(JJ" + S + ")Z");
			Vm.Define (new JClass ("com/tencent/bugly/crashreport/crash/CrashDetailBean", obj).Ctor ("()V", (x, y) => { }));
			Vm.Define (new JClass (Info, obj).Field ("a.J", "b.Ljava/lang/String;", "c.J", "d.Ljava/util/Map;").Ctor ("()V", (x, y) => { }));
			Vm.Define (new JClass (Anr, obj).Ctor ("()V", (x, y) => { })
				.Static ("readFirstDumpInfo.(" + S + "Z)L" + Info + ";", p => Dump (Vm.Str (p [0]), null, (bool) p [1]))
				.Static ("readTargetDumpInfo.(" + S + S + "Z)L" + Info + ";", p => Dump (Vm.Str (p [0]), Vm.Str (p [1]), (bool) p [2]))
				.Static ("readTraceFile.(" + S + "L" + Listener + ";)V", p => {
					var l = (JObject) p [1];
					Parse (Vm.Str (p [0]), (pid, time, cmd) => (bool) Vm.Call (l, "a.(JJ" + S + ")Z", pid, time, Vm.NewString (cmd)),
						(name, tid, state, stack) => (bool) Vm.Call (l, "a.(" + S + "I" + S + S + ")Z", Vm.NewString (name), tid, Vm.NewString (state), Vm.NewString (stack)),
						pid => (bool) Vm.Call (l, "a.(J)Z", pid));
					return null;
				}));

			// The reporter: a(Z) switches it on or off, setNativeIsAppForeground records the app state (answering whether
			// the reporter is on), o reads the last crash record: a() its bytes, b() its summary, c() whether there is one.
			Vm.Define (new JClass (Reporter, obj, a, t, o).Field ("handler.L" + Handler + ";", "on.Z", "foreground.Z", "record.[B", "summary.Ljava/lang/String;", "bean.Ljava/lang/Object;")
				.Ctor ("(L" + Handler + ";)V", (x, y) => { x ["handler.L" + Handler + ";"] = y [0]; x ["on.Z"] = true; })
				.Method ("setNativeIsAppForeground.(Z)Z", (x, y) => { x ["foreground.Z"] = y [0]; return x ["on.Z"]; })
				.Method ("a.(Z)V", (x, y) => { x ["on.Z"] = y [0]; return null; })
				.Method ("a.()[B", (x, y) => x ["record.[B"])
				.Method ("b.()Ljava/lang/String;", (x, y) => x ["summary.Ljava/lang/String;"])
				.Method ("c.()Z", (x, y) => x ["record.[B"] != null));
		}

		/// <summary>A Java-side native crash reporter that reports to the given NativeExceptionHandler (a local reference).</summary>
		public static IntPtr NewNativeCrashReporter (IJavaObject handler)
			=> Vm.NewRef (Vm.New (Vm.FindClass (Reporter), "(L" + Handler + ";)V", Vm.Deref (handler.Handle)), false);

		/// <summary>A native crash (a signal) in the app, as the native layer catches it: when the reporter is on, its
		/// handler gets handleNativeException2 and then packageCrashDatas with the crash record; answers whether it was reported.</summary>
		public static bool NativeCrash (IJavaObject reporter, string process, string thread, int signal, string signalName, string message, long faultAddress, string[] stack)
		{
			var r = Vm.Deref (reporter.Handle);
			if (!(bool) r ["on.Z"])
				return false;
			var h = (JObject) r ["handler.L" + Handler + ";"];
			long time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds ();
			bool foreground = (bool) r ["foreground.Z"];
			// A missing string (no message) reaches the handler as null, as from the native side.
			var frames = Vm.NewArray ("[" + S, stack.Select (Vm.NewString).ToArray ());
			Vm.Call (h, Handle2, Environment.ProcessId, Environment.CurrentManagedThreadId, time, faultAddress, Vm.NewString (process), Vm.NewString (thread), Vm.NewString (signalName),
				Vm.NewString (message), signal, Vm.NewString (string.Join ("\n", stack)), 0, 0, 0, Vm.NewString (""), Vm.NewString (""), frames);
			var record = Encoding.UTF8.GetBytes ($"signal {signal} ({signalName}), fault addr 0x{faultAddress:x}: {message}\nprocess {process}, thread {thread}, foreground {foreground}\n"
				+ string.Concat (stack.Select (f => "  " + f + "\n")));
			var extra = Vm.New (Vm.FindClass ("java/util/HashMap"), "()V");
			((Dictionary<JObject, JObject>) extra.Value) [Vm.NewString ("signal")] = Vm.NewString (signal.ToString ());
			r ["record.[B"] = Vm.NewArray ("[B", record);
			r ["summary.Ljava/lang/String;"] = Vm.NewString ($"{signalName} in {process}/{thread}");
			r ["bean.Ljava/lang/Object;"] = Vm.Call (h, Package, Vm.NewString (process), Vm.NewString (thread), time, Vm.NewString (signalName), Vm.NewString (message), Vm.NewString (string.Join ("\n", stack)),
				Vm.NewString (""), Vm.NewString (""), Vm.NewString (""), Vm.NewString (""), Vm.NewString (""), Vm.NewString (""), r ["record.[B"], extra, foreground, true);
			return true;
		}

		// A dump of the file (the first, or the first of the named process): pid, process, time, thread name -> stack.
		static JObject Dump (string path, string process, bool onlyMain)
		{
			JObject info = null, found = null;
			Parse (path, (pid, time, cmd) => {
				info = null;
				if (process == null || cmd == process) {
					info = Vm.New (Vm.FindClass (Info), "()V");
					info ["a.J"] = pid;
					info ["b.Ljava/lang/String;"] = Vm.NewString (cmd);
					info ["c.J"] = time;
					info ["d.Ljava/util/Map;"] = Vm.New (Vm.FindClass ("java/util/HashMap"), "()V");
				}
				return true;
			}, (name, tid, state, stack) => {
				if (info != null && (!onlyMain || name == "main"))
					((Dictionary<JObject, JObject>) ((JObject) info ["d.Ljava/util/Map;"]).Value) [Vm.NewString (name)] = Vm.NewString (stack);
				return true;
			}, pid => (found = info) == null);
			return found;
		}

		// Walks the trace: begin(pid, time, process) at a dump's start, thread(name, tid, state, stack) per thread,
		// end(pid) at its end; stops as soon as one of them answers false. A missing file has no dumps.
		static void Parse (string path, Func<long, long, string, bool> begin, Func<string, int, string, string, bool> thread, Func<long, bool> end)
		{
			var lines = File.Exists (path) ? File.ReadAllLines (path) : Array.Empty<string> ();
			for (int i = 0; i < lines.Length; i++) {
				Match m;
				if ((m = Start.Match (lines [i])).Success) {
					var cmd = i + 1 < lines.Length && lines [i + 1].StartsWith ("Cmd line: ") ? lines [++i].Substring (10).Trim () : null;
					var time = DateTime.ParseExact (m.Groups [2].Value, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
					if (!begin (long.Parse (m.Groups [1].Value), new DateTimeOffset (time).ToUnixTimeMilliseconds (), cmd))
						return;
				} else if ((m = Thread.Match (lines [i])).Success) {
					var stack = new List<string> ();
					while (i + 1 < lines.Length && lines [i + 1].Trim ().Length > 0 && !lines [i + 1].StartsWith ("-----"))
						stack.Add (lines [++i].Trim ());
					if (!thread (m.Groups [1].Value, int.Parse (m.Groups [2].Value), m.Groups [3].Value, string.Join ("\n", stack)))
						return;
				} else if ((m = End.Match (lines [i])).Success && !end (long.Parse (m.Groups [1].Value)))
					return;
			}
		}
	}
}
