// Plays the loader's and the game's part: starts the plug-in, then a player on foot and on a ship.
using System.Reflection;
using SeaSight;

// The loader creates the plug-in and Unity calls its private Awake, once.
typeof(Plugin).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(new Plugin(), null);

var camera = new GameCamera();
var minimap = new Minimap();
Player.m_localPlayer = new Player();

void Frame(string where)
{
    camera.UpdateCamera();
    minimap.Explore(default, 100f);
    Console.WriteLine($"{where}: {minimap.m_lastRadius} m revealed, camera up to {camera.m_maxDistance} m " +
        $"(boat {camera.m_maxDistanceBoat} m)");
}

Frame("On foot");
Ship.s_localShip = new Ship();
Frame("On a ship");
