// Stand-in for the modding library's markers; no networking or config syncing.
namespace Jotunn.Utils;

public enum CompatibilityLevel { NotEnforced }

public enum VersionStrictness { None }

public class NetworkCompatibilityAttribute : Attribute
{
    public NetworkCompatibilityAttribute(CompatibilityLevel level, VersionStrictness strictness) { }
}

public class ConfigurationManagerAttributes
{
    public bool IsAdminOnly;
}
