// Stand-in for Unity's Light: holds only whether it is enabled.
namespace UnityEngine
{
    public class Light : Behaviour
    {
    }
}
