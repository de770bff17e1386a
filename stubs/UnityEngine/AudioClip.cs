// Stand-in for Unity's AudioClip: a sound asset; nothing is heard.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
