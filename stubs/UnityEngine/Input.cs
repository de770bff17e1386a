// Stand-in for Unity's Input: one pointer, pressed and released by the host's touches.
namespace UnityEngine
{
    public static class Input
    {
        static bool held;
        static bool releasedThisFrame;

        public static Vector3 mousePosition { get; private set; }

        public static bool GetMouseButton(int button)
        {
            return button == 0 && held;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && releasedThisFrame;
        }

        /// <summary>
        /// The host's touch: presses at a point in screen pixels.
        /// </summary>
        public static void Press(Vector3 position)
        {
            mousePosition = position;
            held = true;
        }

        /// <summary>
        /// The host's touch: lets go; the next frame sees the release.
        /// </summary>
        public static void Release()
        {
            releasedThisFrame = held;
            held = false;
        }

        internal static void Clear()
        {
            releasedThisFrame = false;
        }
    }
}
