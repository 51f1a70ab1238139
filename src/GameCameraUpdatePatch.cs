using HarmonyLib;
using UnityEngine;

namespace SeaSight;

// Префикс выставляет потолок дистанции камеры по тому, на корабле ли игрок.
[HarmonyPatch(typeof(GameCamera), "UpdateCamera")]
internal static class GameCameraUpdatePatch
{
    private static void Prefix(GameCamera __instance)
    {
        // Clamped again at use, so the camera only ever gets 6–30.
        float ship = Mathf.Clamp(Plugin.CameraMaxDistanceOnShip.Value,
            Plugin.CameraMinLimit, Plugin.CameraMaxLimit);
        float foot = Mathf.Clamp(Plugin.CameraMaxDistanceOnFoot.Value,
            Plugin.CameraMinLimit, Plugin.CameraMaxLimit);

        // m_maxDistanceBoat выставляем безусловно.
        __instance.m_maxDistanceBoat = ship;
        // Re-chosen on every update, so the limit follows boarding and leaving a ship.
        __instance.m_maxDistance = Plugin.OnShip(Player.m_localPlayer) ? ship : foot;
    }
}
