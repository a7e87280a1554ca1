// A plain stand-in for the Unity engine's clock, not the engine.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
    }
}
