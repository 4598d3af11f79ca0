/*
 * Declares binding an alias string, reporting success or failure as a bool.
 */
namespace NORTAVEL.FormsLibrary.FormsVideoLibrary
{
    public interface IJpushBind
    {
        bool Bind(string alias);
    }
}
