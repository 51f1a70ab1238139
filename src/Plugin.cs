/*
 * Registers the mod's settings and applies its Harmony patches at load, and the patches read these
 * static entries on every call. The admin-only "Server" entries control whether map exploration
 * widens on a ship and by how much. The "Camera" entries set each client's camera distance caps
 * for ship and foot. OnShip is the shared test that both patches use to choose the ship behaviour.
 */
using BepInEx;
using BepInEx.Configuration;
using BepInEx.Logging;
using HarmonyLib;
using Jotunn.Utils;

namespace SeaSight;

[BepInPlugin(Guid, Name, Version)]
[BepInDependency(Jotunn.Main.ModGuid, BepInDependency.DependencyFlags.HardDependency)]
[NetworkCompatibility(CompatibilityLevel.NotEnforced, VersionStrictness.None)]
public sealed class Plugin : BaseUnityPlugin
{
    public const string Guid = "elralix.SeaSight";
    public const string Name = "Sea Sight";
    public const string Version = "0.2.0";

    /// <summary>
    /// These start as null! and are assigned in Awake, so the patches must not run before Awake.
    /// </summary>
    internal static ManualLogSource Log = null!;
    internal static ConfigEntry<bool> Enabled = null!;
    internal static ConfigEntry<float> ShipMultiplier = null!;
    internal static ConfigEntry<float> CameraMaxDistanceOnShip = null!;
    internal static ConfigEntry<float> CameraMaxDistanceOnFoot = null!;

    /// <summary>
    /// These bounds serve both the config range and the camera patch's Clamp, so a value of 50 in
    /// the config file still ends up as 30.
    /// </summary>
    internal const float CameraMinLimit = 6f;
    internal const float CameraMaxLimit = 30f;

    private void Awake()
    {
        Log = Logger;

        Enabled = Config.Bind("Server", "Enabled", true,
            new ConfigDescription("Шире открывать карту на корабле.",
                null, new ConfigurationManagerAttributes { IsAdminOnly = true }));
        // The patch clamps to the same 1–2 range, and at 1.5 an explore radius of 100 becomes 150.
        ShipMultiplier = Config.Bind("Server", "ShipMultiplier", 1.5f,
            new ConfigDescription(
                "Во сколько раз радиус открытия карты на корабле больше обычного (в игре 100 м)." +
                " 1 — как без мода.",
                new AcceptableValueRange<float>(1f, 2f),
                new ConfigurationManagerAttributes { IsAdminOnly = true }));
        // Дистанция камеры — чисто клиентское удобство: у каждого клиента своя.
        CameraMaxDistanceOnShip = Config.Bind("Camera", "MaxDistanceOnShip", 24f,
            new ConfigDescription(
                "Как далеко можно отодвинуть камеру на корабле (у руля и на палубе), м. В игре 6." +
                " Настройка клиента.",
                new AcceptableValueRange<float>(CameraMinLimit, CameraMaxLimit)));
        CameraMaxDistanceOnFoot = Config.Bind("Camera", "MaxDistanceOnFoot", 6f,
            new ConfigDescription(
                "Как далеко можно отодвинуть камеру пешком, м. В игре 6. Настройка клиента.",
                new AcceptableValueRange<float>(CameraMinLimit, CameraMaxLimit)));

        // Patching comes after binding, so the prefixes never read unassigned entries.
        new Harmony(Guid).PatchAll();

        Log.LogInfo($"{Name} {Version} загружен, множитель на корабле ×{ShipMultiplier.Value}, " +
            $"камера до {CameraMaxDistanceOnShip.Value} м на корабле и {CameraMaxDistanceOnFoot.Value} м пешком.");
    }

    /// <summary>
    /// A null player, such as before the local player exists, gives false, so the foot distance and
    /// normal radius apply.
    /// </summary>
    internal static bool OnShip(Player player) =>
        player != null && (Ship.GetLocalShip() != null || player.IsAttachedToShip());
}
