// Stand-in for Unity's CanvasGroup: the alpha of a group of UI objects.
namespace UnityEngine
{
    public class CanvasGroup : Component
    {
        public float alpha = 1;
    }
}
