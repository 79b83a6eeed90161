/*
 * The shared core plugin that every module declares as its hard dependency. Each module adds one
 * to ModuleCount once the vanilla prefabs are available.
 */
using BepInEx;

namespace ValEx
{
    [BepInPlugin("TorraVex.ValEx", "ValheimExpanded", "0.6.0")]
    public class Core : BaseUnityPlugin
    {
        public static int ModuleCount;
    }
}
