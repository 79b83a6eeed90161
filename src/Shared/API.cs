/*
 * Binds the modules' settings in the core's config file, which all modules share.
 */
using System.IO;
using BepInEx;
using BepInEx.Configuration;

namespace Shared
{

    internal static class API
    {

        public static class New
        {
            private static ConfigFile config;

            public static ConfigEntry<T> ConfigBind<T>(string section, string key, T value, string description)
            {
                // Opened on the first bind, after BepInEx has set the config path.
                config ??= new ConfigFile(Path.Combine(Paths.ConfigPath, "TorraVex.ValEx.cfg"), true);
                return config.Bind(section, key, value, description);
            }
        }

    }

}
