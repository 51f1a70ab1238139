// Stand-in for the game's own classes. The world's state is plain fields that the start and the tests set.
using UnityEngine;

public class GameCamera : MonoBehaviour
{
    public float m_maxDistance;
    public float m_maxDistanceBoat;

    public void UpdateCamera() { }
}

public class Minimap : MonoBehaviour
{
    // The radius last revealed, for the start and the tests to read.
    public float m_lastRadius;

    public void Explore(Vector3 p, float radius) => m_lastRadius = radius;
}

public class Player : MonoBehaviour
{
    public static Player m_localPlayer;
    public bool m_attachedToShip;

    public bool IsAttachedToShip() => m_attachedToShip;
}

public class Ship : MonoBehaviour
{
    public static Ship s_localShip;

    public static Ship GetLocalShip() => s_localShip;
}
