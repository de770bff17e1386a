// Stand-in for Unity's UI HorizontalLayoutGroup: only its padding is kept.
namespace UnityEngine.UI
{
    public class HorizontalLayoutGroup : Behaviour
    {
        public RectOffset padding = new RectOffset();
    }
}
