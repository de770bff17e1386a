// Stand-in for Unity's RectOffset: padding on each side, in pixels.
namespace UnityEngine
{
    public class RectOffset
    {
        public int left;
        public int right;
        public int top;
        public int bottom;
    }
}
