/*
 * Tests the Mechanics module against the stub hosts. The static constructor writes a config file
 * into a fresh temporary config folder and wakes the module once, so every test sees the bound
 * settings and the handler it adds to the shared prefab event. The tests then check the portal's
 * configured range, the module count and bundle loading.
 */
using System;
using System.IO;
using System.Reflection;
using BepInEx;
using Jotunn.Managers;
using Shared;
using ValEx;
using Xunit;

public class JobTests
{
    // The game wakes the plugin once, after BepInEx has set the config path.
    static JobTests()
    {
        Paths.ConfigPath = Directory.CreateTempSubdirectory().FullName;
        // Written before Wake because the shared config file is opened on the first bind and then
        // kept, so a file written later would not be read.
        File.WriteAllText(Path.Combine(Paths.ConfigPath, "TorraVex.ValEx.cfg"),
            "[-1_Mechanics]\nTeleport Range of Wooden Portals, in meters = 12\n");
        Wake(new Mechanics());
    }

    static void Wake(object o) =>
        o.GetType().GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, null);

    [Fact]
    public void WokenPortalTakesConfiguredRange()
    {
        var portal = new TeleportWorld();
        Wake(portal);
        Assert.Equal(12f, portal.m_activationRange);
    }

    [Fact]
    public void ModuleIsCountedOnce()
    {
        var before = Core.ModuleCount;
        PrefabManager.OnVanillaPrefabsAvailable?.Invoke();
        PrefabManager.OnVanillaPrefabsAvailable?.Invoke();
        Assert.Equal(before + 1, Core.ModuleCount);
    }

    [Fact]
    public void LoadsOnlyAnEmbeddedBundle()
    {
        Assert.Equal("bundle"u8.ToArray(), AssetBundleHelper.GetAssetBundleFromResources("bundle.bin").Bytes);
        Assert.Throws<InvalidOperationException>(() => AssetBundleHelper.GetAssetBundleFromResources("missing.bin"));
    }
}
