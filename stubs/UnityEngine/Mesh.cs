// Stand-in for Unity's Mesh asset: nothing is drawn.
namespace UnityEngine
{
    public class Mesh : Object
    {
    }
}
