// Stand-in for the engine: the component base class, a position and a clamp; no rendering.
namespace UnityEngine;

public class MonoBehaviour { }

public struct Vector3
{
    public float x, y, z;
}

public static class Mathf
{
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}
