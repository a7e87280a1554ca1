// A plain stand-in for the Unity engine's clock and frame loop, not the engine: Engine.Frame exists only
// here and plays one frame the way the engine does.
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public static class Engine
    {
        /// <summary>Moves the clock on by seconds, then calls the Update method of every MonoBehaviour.</summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.realtimeSinceStartup += seconds;
            // A behaviour made during this frame starts on the next, as in the engine.
            foreach (var behaviour in GameObject.behaviours.ToArray())
            {
                var update = behaviour.GetType().GetMethod("Update", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                update?.Invoke(behaviour, null);
            }
        }
    }
}
