/*
 * Compile-time constants giving the plugin's identifier, display name and version string.
 */
namespace norleRix
{
    public static class PluginInfo
    {
        public const string PLUGIN_GUID = "norleRix";
        public const string PLUGIN_NAME = "norleRix";
        public const string PLUGIN_VERSION = "1.0.0";
    }
}
