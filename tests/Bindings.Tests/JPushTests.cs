/*
 * Checks the bound PushMessage type: each property keeps a value of a different Java type (long,
 * int, boolean, float, double, signed byte, boxed Integer, list). The factories fill in the title,
 * text and time, and calls from the Java side reach a managed ICallbackResult and a managed
 * override of Describe.
 */
using CN.Jpush.Android.Notifications;
using CN.Jpush.Android.Ups;

public class JPushTests {
	[Fact]
	public void PushMessage_KeepsItsFieldsByJniType_AndDescribesItself ()
	{
		var m = PushMessage.CreateTimed ("Sale", "10% off", "id=7", 1714557600000);
		Assert.Equal (("Sale", "10% off", "id=7", 1714557600000L), (m.Title, m.ContentText, m.ExtraData, m.StartTime));
		m.Category = "promo";
		m.Priority = 2;
		m.IsSilent = true;
		m.Ratio = 1.5f;
		m.Latitude = 31.2;
		// Mode reads back as sbyte, so -3 keeps its sign.
		m.Mode = -3;
		m.BoxedCode = new Java.Lang.Integer (404);
		m.Actions = new List<string> { "open", "dismiss" };
		Assert.Equal ((2, true, 1.5f, 31.2, (sbyte) -3, 404), (m.Priority, m.IsSilent, m.Ratio, m.Latitude, m.Mode, m.BoxedCode.IntValue ()));
		Assert.Equal (new object [] { "open", "dismiss" }, m.Actions.Cast<object> ());
		// Describe joins the fields as "[category] title: content extra".
		Assert.Equal ("[promo] Sale: 10% off id=7", m.Describe ());

		var attached = PushMessage.CreateFromContext (new Android.Content.Context (), "Hi", null);
		Assert.Equal (("Hi", null), (attached.Title, attached.ContentText));
		Assert.True (attached.Timestamp > 0);
		Assert.NotNull (attached.LoadReceiver ());
	}

	class Callback : Java.Lang.Object, ICallbackResult {
		public PushMessage Result;
		/// <summary>
		/// The cast throws if the Java side hands back anything but a PushMessage.
		/// </summary>
		public void OnResult (Java.Lang.Object p0) => Result = (PushMessage) p0;
	}

	class Shouting : PushMessage {
		public int Described;
		/// <summary>
		/// Described counts calls, so the check after BuildNotification shows that the Java side
		/// reached this override exactly once.
		/// </summary>
		public override string Describe () { Described++; return base.Describe ().ToUpperInvariant (); }
	}

	[Fact]
	public void Java_ReachesTheManagedCallback_AndOverride ()
	{
		var callback = new Callback ();
		JavaSdk.JPush.Deliver (callback, "{\"title\":\"Coupon\",\"content\":\"-10\",\"extras\":\"c=10\"}");
		Assert.Equal (("Coupon", "-10", "c=10"), (callback.Result.Title, callback.Result.ContentText, callback.Result.ExtraData));
		Assert.True (callback.Result.StartTime > 0);

		var shouting = new Shouting { Title = "x" };
		Assert.NotNull (shouting.BuildNotification ());
		Assert.Equal (1, shouting.Described);
		Assert.Equal ("X", shouting.Describe ());
	}
}
