// Stand-in for Unity's BoxCollider: a box around the object, in its local units.
namespace UnityEngine
{
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);
    }
}
