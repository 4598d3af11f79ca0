/*
 * Exercises Bugly's Java classes through their .NET bindings. A temporary trace file holding two
 * process blocks is parsed into objects and also read through a managed listener, and a
 * native-crash reporter created on the Java side is driven with a managed handler. The listener
 * records every callback and can end the read early by answering false. The handler records its
 * calls along with the bytes and signal it is handed, and the reporter is wrapped under three
 * interfaces that share one JNI handle.
 */
using System.Text;
using Android.Runtime;
using Com.Tencent.Bugly.Crashreport;
using Com.Tencent.Bugly.Crashreport.Crash;
using Com.Tencent.Bugly.Crashreport.Crash.Anr;
using Com.Tencent.Bugly.Crashreport.Crash.Jni;
using Com.Tencent.Bugly.Proguard;

public class BuglyTests {
	static string TraceFile ()
	{
		var path = Path.GetTempFileName ();
		// The file has two blocks, each opened by a "----- pid N" line and closed by a "----- end
		// N" line, with threads separated by blank lines; the first block holds two threads and
		// the second holds one.
		File.WriteAllText (path, "----- pid 100 at 2024-05-01 10:00:00 -----\nCmd line: com.a\n\n\"main\" prio=5 tid=1 Blocked\n  at a.Main.run(Main.java:1)\n\n"
			+ "\"Worker\" daemon prio=5 tid=9 Runnable\n  at a.Work.run(Work.java:2)\n\n----- end 100 -----\n\n"
			+ "----- pid 200 at 2024-05-01 11:00:00 -----\nCmd line: com.b\n\n\"main\" prio=5 tid=1 Native\n  at b.Main.run(Main.java:3)\n\n----- end 200 -----\n");
		return path;
	}

	[Fact]
	public void TraceFile_IsReadIntoDumpInfo_FirstOrOfTheNamedProcess ()
	{
		var path = TraceFile ();
		var first = TraceFileHelper.ReadFirstDumpInfo (path, false);
		Assert.Equal ((100L, "com.a", 1714557600000L), (first.LittleA, first.B, first.C));
		Assert.Equal ("at a.Main.run(Main.java:1)", first.D ["main"]);
		Assert.Equal (2, first.D.Count);
		Assert.Equal (new [] { "main" }, TraceFileHelper.ReadFirstDumpInfo (path, true).D.Keys.Cast<string> ());
		Assert.Equal (200L, TraceFileHelper.ReadTargetDumpInfo (path, "com.b", false).LittleA);
		// An unknown process name and a missing file both give null rather than an exception.
		Assert.Null (TraceFileHelper.ReadTargetDumpInfo (path, "com.c", false));
		Assert.Null (TraceFileHelper.ReadFirstDumpInfo (path + ".missing", false));
	}

	class Listener : Java.Lang.Object, TraceFileHelper.IB {
		public readonly List<string> Calls = new ();
		public string StopAt;
		/// <summary>
		/// Every call is recorded before the answer is decided, and only the call equal to StopAt
		/// answers false.
		/// </summary>
		bool Log (string call) { Calls.Add (call); return call != StopAt; }
		public bool A (long pid, long time, string process) => Log ($"begin {pid} {process}");
		public bool A (string name, int tid, string state, string stack) => Log ($"thread {name} {tid} {state}");
		public bool A (long pid) => Log ($"end {pid}");
	}

	[Fact]
	public void TraceFile_CallsTheManagedListener_UntilItAnswersFalse ()
	{
		var all = new Listener ();
		TraceFileHelper.ReadTraceFile (TraceFile (), all);
		Assert.Equal (new [] { "begin 100 com.a", "thread main 1 Blocked", "thread Worker 9 Runnable", "end 100", "begin 200 com.b", "thread main 1 Native", "end 200" }, all.Calls);
		var stopped = new Listener { StopAt = "end 100" };
		TraceFileHelper.ReadTraceFile (TraceFile (), stopped);
		// Reading stops right after the false answer, so "begin 200 com.b" is never recorded.
		Assert.Equal ("end 100", stopped.Calls.Last ());
	}

	class Handler : Java.Lang.Object, INativeExceptionHandler {
		public readonly List<string> Calls = new ();
		public byte[] Record;
		public string Signal;
		public void HandleNativeException (int i, int i2, long j, long j2, Java.Lang.String str, Java.Lang.String str2, Java.Lang.String str3, Java.Lang.String str4, int i3, Java.Lang.String str5, int i4, int i5, int i6, Java.Lang.String str6, Java.Lang.String str7)
			=> Calls.Add ("handleNativeException");
		public void HandleNativeException2 (int i, int i2, long j, long j2, Java.Lang.String str, Java.Lang.String str2, Java.Lang.String str3, Java.Lang.String str4, int i3, Java.Lang.String str5, int i4, int i5, int i6, Java.Lang.String str6, Java.Lang.String str7, Java.Lang.String[] strArr)
			=> Calls.Add ($"{str3} {i3} in {str}/{str2} at 0x{j2:x}: {string.Join (" ", strArr.Select (s => s.ToString ()))}" + (str4 == null ? " (no message)" : ""));
		public CrashDetailBean PackageCrashDatas (Java.Lang.String str, Java.Lang.String str2, long j, Java.Lang.String str3, Java.Lang.String str4, Java.Lang.String str5, Java.Lang.String str6, Java.Lang.String str7, Java.Lang.String str8, Java.Lang.String str9, Java.Lang.String str10, Java.Lang.String str11, byte[] bArr, Java.Util.IMap map, bool z, bool z2)
		{
			Calls.Add ($"package {str3} foreground={z} native={z2}");
			Record = bArr;
			// The Java map is read through a JavaDictionary wrapper with DoNotTransfer, so its
			// reference stays with the caller.
			Signal = (string) JavaDictionary.FromJniHandle (map.Handle, JniHandleOwnership.DoNotTransfer) ["signal"];
			return new CrashDetailBean ();
		}
	}

	[Fact]
	public void NativeCrash_ReachesTheManagedHandler_AndIsReadBackThroughTheInvokers ()
	{
		var handler = new Handler ();
		// The reporter's local reference is handed to this first wrapper with TransferLocalRef;
		// the next two wrap the same handle with DoNotTransfer, so only this one owns it.
		var record = Java.Lang.Object.GetObject<IO> (JavaSdk.Bugly.NewNativeCrashReporter (handler), JniHandleOwnership.TransferLocalRef);
		var app = Java.Lang.Object.GetObject<IA> (record.Handle, JniHandleOwnership.DoNotTransfer);
		var onOff = Java.Lang.Object.GetObject<IT> (record.Handle, JniHandleOwnership.DoNotTransfer);
		Assert.False (record.C ());
		Assert.True (app.SetNativeIsAppForeground (true));

		Assert.True (JavaSdk.Bugly.NativeCrash (record, "com.shop", "main", 11, "SIGSEGV", "bad access", 0x10, new [] { "#00 libshop.so", "#01 libc.so" }));
		// One crash yields exactly two entries in this order, the formatted crash line and then
		// the packaging call; HandleNativeException is never reached.
		Assert.Equal (new [] { "SIGSEGV 11 in com.shop/main at 0x10: #00 libshop.so #01 libc.so", "package SIGSEGV foreground=True native=True" }, handler.Calls);
		Assert.Equal ("11", handler.Signal);
		Assert.Equal (handler.Record, record.A ());
		Assert.Contains ("foreground True", Encoding.UTF8.GetString (record.A ()));
		Assert.Equal ("SIGSEGV in com.shop/main", record.B ());
		Assert.True (record.C ());

		// a crash without a message hands the handler null
		Assert.True (JavaSdk.Bugly.NativeCrash (record, "com.shop", "main", 6, "SIGABRT", null, 0, new [] { "#00 libc.so" }));
		Assert.Equal ("SIGABRT 6 in com.shop/main at 0x0: #00 libc.so (no message)", handler.Calls [2]);

		onOff.A (false);
		Assert.False (JavaSdk.Bugly.NativeCrash (record, "com.shop", "main", 6, "SIGABRT", "abort", 0, new [] { "#00 libc.so" }));
		// After the call on onOff, NativeCrash answers false and the handler gains nothing, so
		// Calls keeps the four entries from the two earlier crashes.
		Assert.Equal (4, handler.Calls.Count);
	}
}
