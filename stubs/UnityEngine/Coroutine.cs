// Stand-in for Unity's Coroutine: an iterator that the engine resumes frame by frame.
using System;
using System.Collections;

namespace UnityEngine
{
    public sealed class Coroutine
    {
        readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        int dueFrame;
        double dueTime;
        int endOfFrame = -1;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal bool Stopped
        {
            get { return owner == null || !owner.gameObject.activeInHierarchy; }
        }

        internal bool Due(bool atEndOfFrame)
        {
            if (atEndOfFrame)
            {
                return endOfFrame >= 0 && endOfFrame <= Engine.frame;
            }
            return endOfFrame < 0 && Engine.frame >= dueFrame && Engine.Now >= dueTime - 1e-6;
        }

        /// <summary>
        /// Runs the routine to its next yield; an exception is logged and ends only this routine.
        /// </summary>
        internal void Advance()
        {
            Engine.coroutines.Remove(this);
            if (Stopped)
            {
                return;
            }
            try
            {
                if (!routine.MoveNext())
                {
                    return;
                }
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                return;
            }
            endOfFrame = -1;
            dueFrame = Engine.frame + 1;
            dueTime = 0;
            if (routine.Current is WaitForSeconds wait)
            {
                dueFrame = 0;
                dueTime = Engine.Now + wait.seconds;
            }
            else if (routine.Current is WaitForEndOfFrame)
            {
                endOfFrame = Engine.atEndOfFrame ? Engine.frame + 1 : Engine.frame;
            }
            Engine.coroutines.Add(this);
        }
    }
}
