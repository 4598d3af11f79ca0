/*
 * Declares three boolean checks: any network connection, a Wi-Fi connection or a mobile
 * connection.
 */
namespace NORTAVEL.FormsLibrary
{
    public interface IJudgeNetWork
    {
        bool IsNetworkConnected();
        bool IsWifiConnected();
        bool IsMobileConnected();
    }
}
