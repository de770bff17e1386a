// Stand-in for Unity's Material asset: nothing is drawn.
namespace UnityEngine
{
    public class Material : Object
    {
    }
}
