/*
 * Describes the running app and device: the version as text and as Version, and the device and OS
 * names.
 */
namespace RENBEVIA.Foundation.General
{
    public interface IApplicationInfo
    {
        string GetAppVersion();

        string GetDeviceName();

        string GetOsName();

        string GetOsVersion();

        System.Version GetVersion();
    }
}
