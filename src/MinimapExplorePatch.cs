using HarmonyLib;
using UnityEngine;

namespace SeaSight;

// Префикс правит только сам радиус — центр открытия не трогаем.
[HarmonyPatch(typeof(Minimap), "Explore", typeof(Vector3), typeof(float))]
internal static class MinimapExplorePatch
{
    private static void Prefix(ref float radius)
    {
        // Clamped again at use; the default 1.5 turns a radius of 100 into 150.
        if (Plugin.Enabled.Value && Plugin.OnShip(Player.m_localPlayer))
            radius *= Mathf.Clamp(Plugin.ShipMultiplier.Value, 1f, 2f);
    }
}
