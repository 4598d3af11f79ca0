// Stand-in for the MediaElement of the Xamarin.CommunityToolkit package (a video player view; not served here):
// it keeps the source and the playback state; no media is decoded or played.
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;

[assembly: XmlnsDefinition("http://xamarin.com/schemas/2014/forms", "Xamarin.CommunityToolkit.UI.Views")]

namespace Xamarin.CommunityToolkit.UI.Views
{
    public enum MediaElementState { Closed, Playing, Paused, Stopped }

    public class MediaElement : View
    {
        public static readonly BindableProperty BufferingProgressProperty = BindableProperty.Create(nameof(BufferingProgress), typeof(double), typeof(MediaElement), 0d);

        public string Source { get; set; }
        public bool AutoPlay { get; set; }
        public Aspect Aspect { get; set; }
        public bool ShowsPlaybackControls { get; set; }
        public bool IsLooping { get; set; }
        public double BufferingProgress => (double)GetValue(BufferingProgressProperty);
        public MediaElementState CurrentState { get; private set; }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            if (Parent != null && AutoPlay && CurrentState == MediaElementState.Closed) CurrentState = MediaElementState.Playing;
        }

        public void Pause() => CurrentState = MediaElementState.Paused;
    }
}
