/*
 * Gives access to the shared default settings instance, through which stored values such as the
 * login history are read and saved.
 */
namespace CourseletEditor.Utils
{
    class PropertiesHelper
    {
        public static WebWeaverConnect.Properties.Settings getSettings()
        {
            return WebWeaverConnect.Properties.Settings.Default;
        }
    }
}
