// Stand-in for the plug-in loader: the attributes it reads and the base class it builds a plug-in on.
using System.Reflection;
using BepInEx.Configuration;
using BepInEx.Logging;
using UnityEngine;

namespace BepInEx;

public class BepInPlugin(string GUID, string Name, string Version) : Attribute
{
    public string GUID { get; } = GUID;
    public string Name { get; } = Name;
    public string Version { get; } = Version;
}

public class BepInDependency : Attribute
{
    public enum DependencyFlags { HardDependency = 1 }

    public BepInDependency(string guid, DependencyFlags flags) { }
}

public abstract class BaseUnityPlugin : MonoBehaviour
{
    // As the loader does: a log named after the plug-in, settings in a file named by its GUID.
    protected BaseUnityPlugin()
    {
        var info = GetType().GetCustomAttribute<BepInPlugin>();
        Logger = new ManualLogSource(info.Name);
        Config = new ConfigFile(Path.Combine("BepInEx", "config", info.GUID + ".cfg"));
    }

    protected ManualLogSource Logger { get; }
    public ConfigFile Config { get; }
}
