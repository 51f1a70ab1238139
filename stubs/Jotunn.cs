// Stand-in for the modding library's main plug-in: the GUID that plug-ins depend on.
namespace Jotunn;

public class Main
{
    public const string ModGuid = "com.jotunn.jotunn";
}
