/*
 * Exposes an integer version code and an Update call that takes an apkurl string.
 */
namespace NORTAVEL
{
    public interface IVersionManager
    {
        int VersionCode
        {
            get;
        }

        void Update(string apkurl);
    }
}
