/*
 * Sets the wooden portal activation range from a config value and registers this module with the
 * shared core. Awake binds the integer setting, then applies the Harmony patches, so the setting
 * exists before any patched portal reads it. The prefix then overwrites each portal's range as the
 * portal initialises. Once vanilla prefabs are available, the module count is incremented.
 */
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using Jotunn.Configs;
using Jotunn.Entities;
using Jotunn.Extensions;
using Jotunn.Managers;
using Jotunn.Utils;
using Shared;
using UnityEngine;

namespace ValEx
{
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]
    [BepInDependency(Jotunn.Main.ModGuid)]
    [BepInDependency("TorraVex.ValEx", BepInDependency.DependencyFlags.HardDependency)]
    [NetworkCompatibility(CompatibilityLevel.EveryoneMustHaveMod, VersionStrictness.Minor)]
    public class Mechanics : BaseUnityPlugin
    {
        public const string PluginGUID = "TorraVex.ValExMechanics";
        public const string PluginName = "ValheimExpanded: + Mechanics Module";
        public const string PluginVersion = "0.6.0";

        public static ConfigEntry<int> CE_TeleRange;

        public static readonly Harmony patch_PortalRange = new Harmony("TorraVex.ValEx.TeleportRangeFix");

        private void Awake()
        {
            CE_TeleRange = API.New.ConfigBind("-1_Mechanics", "Teleport Range of Wooden Portals, in meters", 5, "Setting");

            // Patch Wooden Portal Teelport Range
            Content.Patch_PortalRange();

            // Counting waits for this event rather than happening in Awake.
            PrefabManager.OnVanillaPrefabsAvailable += CountModule;

        }

        private void CountModule()
        {
            Core.ModuleCount++;
            // Unsubscribing means a later firing of the event cannot count the module twice.
            PrefabManager.OnVanillaPrefabsAvailable -= CountModule;
        }

        #region Called funcitons


        private static class Content
        {

            #region TeleportRange

            public static void Patch_PortalRange()
            {
                // PatchAll with no arguments scans the calling assembly for HarmonyPatch classes,
                // which picks up TeleportRangeFix.
                Mechanics.patch_PortalRange.PatchAll();
            }

            #endregion
        }
        #endregion


        #region Fixes

        [HarmonyPatch(typeof(TeleportWorld), "Awake")]
        private class TeleportRangeFix
        {

            /// <summary>
            /// The triple-underscore parameter gives Harmony write access to the private field, and
            /// as a prefix it runs before the game's own Awake body.
            /// </summary>
            static void Prefix(ref float ___m_activationRange)
            {
                // The integer setting widens to float, so the default of 5 becomes 5.0 metres.
                ___m_activationRange = CE_TeleRange.Value;
                Jotunn.Logger.LogInfo("Current Portal Range:  " + ___m_activationRange.ToString());
            }

        }

        #endregion

    }
}
