/*
 * Plain stand-ins for the hosts that load the plugin and are not served here: Unity, Valheim,
 * BepInEx and Jotunn. Only the members that the project calls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public class MonoBehaviour { }

    public class AssetBundle
    {
        public byte[] Bytes;

        /// <summary>
        /// Keeps whatever bytes arrive as the bundle, whereas Unity parses the stream as an asset
        /// bundle and gives null for data it cannot read.
        /// </summary>
        public static AssetBundle LoadFromStream(Stream stream)
        {
            var copy = new MemoryStream();
            stream.CopyTo(copy);
            return new AssetBundle { Bytes = copy.ToArray() };
        }
    }
}

// Valheim's wooden portal.
public class TeleportWorld : UnityEngine.MonoBehaviour
{
    public float m_activationRange;
    private void Awake() { }
}

namespace BepInEx
{
    public class BaseUnityPlugin : UnityEngine.MonoBehaviour { }
    public class BepInPlugin(string guid, string name, string version) : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class BepInDependency(string guid, BepInDependency.DependencyFlags flags = BepInDependency.DependencyFlags.HardDependency) : Attribute
    {
        public enum DependencyFlags { HardDependency = 1 }
    }

    public static class Paths
    {
        public static string ConfigPath = Path.Combine("BepInEx", "config");
    }
}

namespace BepInEx.Configuration
{
    public class ConfigEntry<T> { public T Value; }

    // Reads "[section]" and "key = value" lines of the file at path, if there is one.
    public class ConfigFile
    {
        private readonly Dictionary<string, string> values = new();

        /// <summary>
        /// saveOnInit is ignored and a missing file is not created, unlike BepInEx, which writes
        /// the file when it is constructed.
        /// </summary>
        public ConfigFile(string path, bool saveOnInit)
        {
            if (!File.Exists(path)) return;
            var section = "";
            foreach (var line in File.ReadAllLines(path))
            {
                var pair = line.Split('=', 2);
                if (line.Trim().StartsWith("[")) section = line.Trim().Trim('[', ']');
                else if (pair.Length == 2) values[section + "\n" + pair[0].Trim()] = pair[1].Trim();
            }
        }

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
        {
            var found = values.TryGetValue(section + "\n" + key, out var text);
            return new ConfigEntry<T> { Value = found ? (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture) : defaultValue };
        }
    }
}

namespace Jotunn
{
    public static class Main { public const string ModGuid = "Jotunn"; }

    public static class Logger
    {
        public static void LogInfo(string data) => Console.WriteLine(data);
    }
}

namespace Jotunn.Managers
{
    public static class PrefabManager { public static Action OnVanillaPrefabsAvailable; }
}

namespace Jotunn.Utils
{
    public enum CompatibilityLevel { EveryoneMustHaveMod }
    public enum VersionStrictness { Minor }
    public class NetworkCompatibility(CompatibilityLevel level, VersionStrictness strictness) : Attribute { }
}

namespace Jotunn.Configs { public class Placeholder { } }
namespace Jotunn.Entities { public class Placeholder { } }
namespace Jotunn.Extensions { public class Placeholder { } }
