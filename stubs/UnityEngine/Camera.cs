// Stand-in for Unity's Camera: holds only whether it is enabled.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
    }
}
