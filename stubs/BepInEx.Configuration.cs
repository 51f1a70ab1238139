// Stand-in for the loader's settings: reads "[Section]" and "Key = value" lines, writes nothing.
using System.Globalization;

namespace BepInEx.Configuration;

public class ConfigFile(string path)
{
    private readonly string[] lines = File.Exists(path) ? File.ReadAllLines(path) : [];

    // The file's value where it has one, else the default.
    public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, ConfigDescription description)
    {
        // The acceptable range in the description is ignored, so out-of-range values pass through,
        // unlike BepInEx, which clamps them.
        var entry = new ConfigEntry<T> { Value = defaultValue };
        string current = null;
        foreach (var line in lines.Select(l => l.Trim()))
        {
            if (line.StartsWith('['))
                current = line.Trim('[', ']');
            else if (current == section && line.Split('=', 2) is [var name, var value] && name.Trim() == key)
                entry.Value = (T)Convert.ChangeType(value.Trim(), typeof(T), CultureInfo.InvariantCulture);
        }
        return entry;
    }
}

public class ConfigEntry<T>
{
    public T Value { get; set; }
}

public record ConfigDescription(string Description, AcceptableValueBase AcceptableValues, params object[] Tags);

public abstract record AcceptableValueBase;

public record AcceptableValueRange<T>(T MinValue, T MaxValue) : AcceptableValueBase;
