// Stand-in for Unity's Time: game time advanced by the engine's fixed frames.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime
        {
            get { return Engine.FrameTime; }
        }

        public static float time
        {
            get { return (float)Engine.Now; }
        }
    }
}
