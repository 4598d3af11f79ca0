/*
 * Declares an asynchronous pick that yields a string for the chosen video file.
 */
using System;
using System.Threading.Tasks;

namespace NORTAVEL.FormsLibrary.FormsVideoLibrary
{
    public interface IVideoPicker
    {
        Task<String> GetVideoFileAsync();
    }
}
