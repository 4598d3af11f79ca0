/*
 * Defines three playback states and a controller contract that exposes a settable status and
 * duration.
 */
using System;

namespace NORTAVEL.FormsLibrary.FormsVideoLibrary
{
    public enum VideoStatus
    {
        NotReady,
        Playing,
        Paused
    }

    public interface IVideoPlayerController
    {
        VideoStatus Status { get; set; }
        TimeSpan Duration { get; set; }

    }
}
