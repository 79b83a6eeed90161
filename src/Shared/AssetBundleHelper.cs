/*
 * Loads a Unity AssetBundle embedded as a manifest resource in the executing assembly.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Shared
{

    internal class AssetBundleHelper
    {

        public static AssetBundle GetAssetBundleFromResources(string fileName)
        {
            var execAssembly = Assembly.GetExecutingAssembly();

            // Single throws unless exactly one resource name ends with fileName.
            var resourceName = execAssembly.GetManifestResourceNames().Single(str => str.EndsWith(fileName));

            using (var stream = execAssembly.GetManifestResourceStream(resourceName))
            {
                return AssetBundle.LoadFromStream(stream);
            }
        }

    }

}
