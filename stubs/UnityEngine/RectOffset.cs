// Stand-in for Unity's RectOffset: padding, of which only the right side is used.
namespace UnityEngine
{
    public class RectOffset
    {
        public int right;
    }
}
