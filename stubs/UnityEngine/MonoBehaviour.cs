// Stand-in for Unity's MonoBehaviour: a script that gets the engine's messages and runs coroutines.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine(this, routine);
            co.Advance();
            return co;
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }
}
