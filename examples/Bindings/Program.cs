// One short run of each binding library on the runtime stand-in (stubs/Mono.Android) and the Java-side SDK
// replacements (stubs/JavaSdk).
using System.Security.Cryptography;
using Android.Runtime;
using CN.Jpush.Android.Notifications;
using CN.Jpush.Android.Ups;
using Com.Alipay.Sdk.Pay.Demo;
using Com.Alipay.Sdk.Pay.Demo.Util;
using Com.Tencent.Bugly.Crashreport.Crash.Anr;
using Com.Tencent.Open;
using Com.Tencent.Open.Log;

// A fresh, uniquely named temporary directory for the trace file and the log folder below; it is
// not removed at the end.
var dir = Directory.CreateTempSubdirectory ("bindings").FullName;

Console.WriteLine ("== 003 Alipay: an order signed with RSA2");
// A new 2048-bit key per run, so the printed signature differs each time; GetSign receives the
// base64 of its PKCS#8 export as the key text.
using (var rsa = RSA.Create (2048)) {
	var key = Convert.ToBase64String (rsa.ExportPkcs8PrivateKey ());
	var order = OrderInfoUtil2_0.BuildOrderParamMap ("2021000000000000", true);
	Console.WriteLine (OrderInfoUtil2_0.BuildOrderParam (order) + "&" + OrderInfoUtil2_0.GetSign (order, key, true));
	Console.WriteLine ($"Base64 of \"pay\": {Base64.Encode ("pay"u8.ToArray ())}, debug build: {BuildConfig.Debug}");
}

Console.WriteLine ("\n== 002 Bugly: an ANR trace file");
var trace = Path.Combine (dir, "traces.txt");
// One dump with two threads, main (tid 1) and Worker (tid 12), between its start and end markers.
File.WriteAllText (trace, "----- pid 4242 at 2024-05-01 10:20:30 -----\nCmd line: com.example.shop\n\n\"main\" prio=5 tid=1 Blocked\n"
	+ "  at com.example.shop.Cart.save(Cart.java:42)\n  - waiting to lock <0x0a1b> held by thread 12\n\n\"Worker\" prio=5 tid=12 Runnable\n"
	+ "  at com.example.shop.Sync.run(Sync.java:7)\n\n----- end 4242 -----\n");
var dump = TraceFileHelper.ReadFirstDumpInfo (trace, false);
Console.WriteLine ($"pid {dump.LittleA}, {dump.B}, at {DateTimeOffset.FromUnixTimeMilliseconds (dump.C):u}, threads: {string.Join (", ", dump.D.Keys.Cast<string> ())}");
// Reads the same file through callbacks: TraceListener prints the dump header, each thread with
// only the first line of its stack, and the end marker.
TraceFileHelper.ReadTraceFile (trace, new TraceListener ());

Console.WriteLine ("\n== 004 JPush: a message and a delivered push");
var message = PushMessage.CreateTimed ("订单已发货", "您的订单 1024 已发货", "{\"order\":1024}", 1714558830000);
message.Category = "shipping";
message.Priority = 2;
Console.WriteLine ($"{message.Describe ()} | start {message.StartTime}, priority {message.Priority}");
// PushCallback casts the delivered result to PushMessage, so Deliver must pass one or the callback
// throws InvalidCastException.
JavaSdk.JPush.Deliver (new PushCallback (), "{\"title\":\"优惠券\",\"content\":\"满100减10\",\"extras\":\"coupon=10\"}");

Console.WriteLine ("\n== 005 Tencent Open: a log writer's files and a dialog message");
var hour = 3600_000L;
var writer = new LogFileWriter (new Java.IO.File (Path.Combine (dir, "logs")), TraceLevel.All, 8192, 1, "qq", 1714558830000, 2, ".log", hour);
// Moves the writer's clock forward by hour, 3,600,000 per pass, from 1714558830000 to
// 1714566030000, asking for the current file at each step.
for (int i = 0; i < 3; i++) {
	writer.SetTimestamp (1714558830000 + i * hour);
	writer.GetCurrentFile ();
}
// Prints only file names, without their directories.
Console.WriteLine ($"files: {string.Join (", ", writer.ListFiles ().Select (f => Path.GetFileName (f.Path)))} (version {writer.GetVersion ()})");
Console.Write ("archive: " + File.ReadAllText (writer.GetArchiveFile ().Path));
JavaSdk.TencentOpen.Post (new ShareDialog (new Android.Content.Context ()), "share%3Aok+%E5%88%86%E4%BA%AB%E6%88%90%E5%8A%9F");
// Reports how many JNI local and global references are still open after all the runs above.
Console.WriteLine ($"\nJNI references left: local {Jni.Vm.LocalRefs}, global {Jni.Vm.GlobalRefs}");

class TraceListener : Java.Lang.Object, TraceFileHelper.IB {
	public bool A (long pid, long time, string process) { Console.WriteLine ($"dump of {process} (pid {pid})"); return true; }
	public bool A (string name, int tid, string state, string stack) { Console.WriteLine ($"  thread {name} tid {tid} {state}: {stack.Split ('\n') [0]}"); return true; }
	public bool A (long pid) { Console.WriteLine ($"end of {pid}"); return true; }
}

class PushCallback : Java.Lang.Object, ICallbackResult {
	public void OnResult (Java.Lang.Object result) => Console.WriteLine ($"push received: {((PushMessage) result).Describe ()}");
}

class ShareDialog : OpenHandler {
	public ShareDialog (Android.Content.Context context) : base (context, 0) { }
	protected override void HandleMessage (string message) => Console.WriteLine ($"dialog message: {message}");
}
