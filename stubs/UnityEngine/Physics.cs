// The engine stand-in's physics step.
namespace UnityEngine
{
    internal static class Physics
    {
        internal static void Step()
        {
        }
    }
}
