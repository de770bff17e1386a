// Stand-in for Unity's MeshRenderer: whether an object is shown and with which material.
namespace UnityEngine
{
    public class MeshRenderer : Component
    {
        public bool enabled = true;
        public Material material;
    }
}
