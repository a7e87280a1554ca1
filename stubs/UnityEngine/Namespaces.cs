// A plain stand-in for parts of the Unity engine, not the engine: empty types, there only so that the
// scripts' using directives resolve.
namespace UnityEngine
{
    public static class Random
    {
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
    }
}
