// Stand-in for the loader's log: each line goes to the console under the plug-in's name.
namespace BepInEx.Logging;

public class ManualLogSource(string sourceName)
{
    public void LogInfo(object data) => Console.WriteLine($"[Info: {sourceName}] {data}");
}
