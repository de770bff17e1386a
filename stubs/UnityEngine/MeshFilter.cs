// Stand-in for Unity's MeshFilter: holds the mesh an object shows.
namespace UnityEngine
{
    public class MeshFilter : Component
    {
        public Mesh mesh;
    }
}
