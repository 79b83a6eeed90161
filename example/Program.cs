// Does the host's part: BepInEx wakes the plugins, Jotunn announces the prefabs, the game builds a portal.
using System;
using System.Reflection;
using Jotunn.Managers;
using ValEx;

new Core();
Wake(new Mechanics());
PrefabManager.OnVanillaPrefabsAvailable?.Invoke();
var portal = new TeleportWorld();
Wake(portal);
Console.WriteLine($"Portal range: {portal.m_activationRange} m; modules: {Core.ModuleCount}");

static void Wake(object plugin) =>
    plugin.GetType().GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(plugin, null);
