// Stand-in for Unity's legacy Animation: Play runs its clip for the clip's length of game time.
namespace UnityEngine
{
    public class Animation : Behaviour
    {
        public AnimationClip clip;
        double endsAt = -1;

        public bool Play()
        {
            if (clip == null)
            {
                return false;
            }
            endsAt = Engine.Now + clip.length;
            return true;
        }

        public bool IsPlaying(string name)
        {
            return clip != null && clip.name == name && Engine.Now < endsAt;
        }
    }
}
