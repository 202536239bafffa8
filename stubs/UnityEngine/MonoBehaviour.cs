// Stand-in for the Unity engine's MonoBehaviour (script base class) and the objects a coroutine can yield:
// the engine (Engine.cs) calls Awake, OnEnable, Start, Update, LateUpdate, OnDisable and OnDestroy on a
// script by name, as Unity does, and runs its Invoke timers and coroutines each frame.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, enabledCalled, started;

        public static void print(object message) { Debug.Log(message); }

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine, null); }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            object r = Engine.CallByName(this, methodName, value, value != null);
            return r is IEnumerator ? Engine.StartCoroutine(this, (IEnumerator)r, methodName) : null;
        }
        public void StopCoroutine(string methodName) { Engine.StopCoroutines(this, c => c.methodName == methodName); }
        public void StopCoroutine(IEnumerator routine) { Engine.StopCoroutines(this, c => c.routine == routine); }
        public void StopCoroutine(Coroutine routine) { Engine.StopCoroutines(this, c => c == routine); }
        public void StopAllCoroutines() { Engine.StopCoroutines(this, c => true); }

        public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.AddInvoke(this, methodName, time, repeatRate); }
        public void CancelInvoke() { Engine.CancelInvokes(this, null); }
        public void CancelInvoke(string methodName) { Engine.CancelInvokes(this, methodName); }
        public bool IsInvoking(string methodName) { return Engine.IsInvoking(this, methodName); }
    }

    public class YieldInstruction { }

    // A running coroutine; a coroutine that yields it waits until it has finished.
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string methodName;
        internal bool done;
        internal Coroutine nested;
        internal object wait;
        internal int resumeFrame;
        internal float resumeTime;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    // The progress of Application.LoadLevelAsync; a coroutine may yield it.
    public sealed class AsyncOperation : YieldInstruction
    {
        internal bool finished;
        public bool isDone { get { return finished; } }
    }
}
