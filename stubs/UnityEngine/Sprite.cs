// Stand-in for Unity's Sprite asset: nothing is drawn.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}
