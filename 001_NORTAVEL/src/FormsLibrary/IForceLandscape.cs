/*
 * Declares two calls that switch the screen to landscape or to portrait.
 */
namespace NORTAVEL.FormsLibrary
{
    public interface IForceLandscape
    {
        void Landscape();

        void Portrait();
    }
}
