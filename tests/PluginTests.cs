using System.Reflection;

namespace SeaSight.Tests;

// The game's state is static, so all cases stay in this one class and run one at a time.
public sealed class PluginTests : IDisposable
{
    private static readonly StringWriter Log = new();
    private readonly GameCamera camera = new();
    private readonly Minimap minimap = new();
    /// <summary>
    /// Read when each case's instance is made, after the static constructor has bound the settings.
    /// </summary>
    private readonly (bool, float, float, float) bound = (Plugin.Enabled.Value, Plugin.ShipMultiplier.Value,
        Plugin.CameraMaxDistanceOnShip.Value, Plugin.CameraMaxDistanceOnFoot.Value);

    // As the loader does, once for the run: a second Awake would patch the game twice.
    static PluginTests()
    {
        // Redirected before Awake so the load message lands in Log for LoadBindsTheDefaultsAndLogs
        // to read.
        Console.SetOut(Log);
        typeof(Plugin).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(new Plugin(), null);
    }

    public void Dispose()
    {
        (Plugin.Enabled.Value, Plugin.ShipMultiplier.Value, Plugin.CameraMaxDistanceOnShip.Value,
            Plugin.CameraMaxDistanceOnFoot.Value) = bound;
        Player.m_localPlayer = null;
        Ship.s_localShip = null;
    }

    private float Explore()
    {
        minimap.Explore(default, 100f);
        return minimap.m_lastRadius;
    }

    private (float, float) UpdateCamera()
    {
        camera.UpdateCamera();
        return (camera.m_maxDistance, camera.m_maxDistanceBoat);
    }

    [Fact]
    public void LoadBindsTheDefaultsAndLogs()
    {
        Assert.Equal((true, 1.5f, 24f, 6f), bound);
        Assert.StartsWith("[Info: Sea Sight] Sea Sight 0.2.0 загружен", Log.ToString());
    }

    [Fact]
    public void MapRevealsWiderOnlyOnAShipWhileEnabled()
    {
        Player.m_localPlayer = new Player();
        Assert.Equal(100f, Explore());
        Player.m_localPlayer.m_attachedToShip = true;
        // Being attached to a ship or having a local ship both count as on a ship: 100 × 1.5 =
        // 150.
        Assert.Equal(150f, Explore());
        Player.m_localPlayer.m_attachedToShip = false;
        Ship.s_localShip = new Ship();
        Assert.Equal(150f, Explore());
        Plugin.ShipMultiplier.Value = 5f;
        // A multiplier of 5 would give 500, but the radius stays at 200.
        Assert.Equal(200f, Explore());
        Plugin.Enabled.Value = false;
        Assert.Equal(100f, Explore());
    }

    [Fact]
    public void CameraLimitFollowsTheShipWithinSixToThirty()
    {
        // A local ship without a local player still counts as on foot.
        Ship.s_localShip = new Ship();
        Assert.Equal((6f, 24f), UpdateCamera());
        Player.m_localPlayer = new Player();
        Assert.Equal((24f, 24f), UpdateCamera());
        Plugin.CameraMaxDistanceOnShip.Value = 100f;
        Plugin.CameraMaxDistanceOnFoot.Value = 1f;
        // Settings of 100 and 1 are clamped, so both limits become 30.
        Assert.Equal((30f, 30f), UpdateCamera());
        Ship.s_localShip = null;
        // Back on foot the setting of 1 is raised to the lower bound of 6.
        Assert.Equal((6f, 30f), UpdateCamera());
    }
}
