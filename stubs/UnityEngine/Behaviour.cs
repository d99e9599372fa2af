// Stands in for the Unity engine: Behaviour, MonoBehaviour, coroutines and Invoke, as the game's scripts call them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Behaviour : Component
    {
        internal bool m_enabled = true;

        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value)
                {
                    return;
                }
                m_enabled = value;
                MonoBehaviour mb = this as MonoBehaviour;
                if (mb != null && !m_destroyed)
                {
                    EngineLoop.RefreshEnabled(mb);
                }
            }
        }

    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_awoken;
        internal bool m_started;
        internal bool m_running;

        // ---- coroutines ----

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null)
            {
                Debug.LogError("StartCoroutine: routine is null");
                return null;
            }
            if (m_destroyed || gameObject == null || !gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine(this, routine, null);
            EngineLoop.StartCoroutine(c);
            return c;
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine(methodName, null);
        }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Messenger.FindMethod(GetType(), methodName, value, true);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            IEnumerator routine = (IEnumerator)Messenger.Invoke(this, m, value);
            if (routine == null)
            {
                return null;
            }
            if (m_destroyed || !gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine(this, routine, methodName);
            EngineLoop.StartCoroutine(c);
            return c;
        }

        public void StopCoroutine(string methodName)
        {
            EngineLoop.StopCoroutines(this, c => c.m_methodName == methodName);
        }

        public void StopCoroutine(IEnumerator routine)
        {
            EngineLoop.StopCoroutines(this, c => c.m_routine == routine);
        }

        public void StopCoroutine(Coroutine routine)
        {
            EngineLoop.StopCoroutines(this, c => c == routine);
        }

        public void StopAllCoroutines()
        {
            EngineLoop.StopCoroutines(this, c => true);
        }

        // ---- invoke ----

        public void Invoke(string methodName, float time)
        {
            EngineLoop.AddInvoke(this, methodName, time, -1f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            EngineLoop.AddInvoke(this, methodName, time, repeatRate);
        }

        public void CancelInvoke()
        {
            EngineLoop.CancelInvoke(this, null);
        }

        public void CancelInvoke(string methodName)
        {
            EngineLoop.CancelInvoke(this, methodName);
        }

        public bool IsInvoking()
        {
            return EngineLoop.IsInvoking(this, null);
        }

        public bool IsInvoking(string methodName)
        {
            return EngineLoop.IsInvoking(this, methodName);
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    /// <summary>
    /// Coroutine.Step has no case for this class, so a routine that yields it resumes after the
    /// next frame's Update, just as for null, unlike Unity, which resumes it after the next
    /// FixedUpdate.
    /// </summary>
    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }

    public class AsyncOperation : YieldInstruction
    {
        /// <summary>
        /// Starts true, so isDone is true as soon as an operation exists and a coroutine waiting on
        /// it resumes the next frame, unlike Unity, where isDone stays false until the work
        /// finishes.
        /// </summary>
        internal bool m_done = true;

        public bool isDone
        {
            get { return m_done; }
        }

    }

    /// <summary>A running coroutine: its routine, its owner, and what it waits for.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_owner;
        internal readonly IEnumerator m_routine;
        internal readonly string m_methodName;
        internal bool m_done;
        internal bool m_endOfFrame;
        internal int m_readyFrame;
        internal float m_readyTime;
        internal Func<bool> m_until;
        /// <summary>The coroutine that yielded this one: it goes on as soon as this one ends, in the same frame.</summary>
        internal Coroutine m_waiter;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            m_owner = owner;
            m_routine = routine;
            m_methodName = methodName;
        }

        internal bool IsReady(bool endOfFrame)
        {
            if (m_done || m_endOfFrame != endOfFrame)
            {
                return false;
            }
            if (!endOfFrame && Time.frameCount < m_readyFrame)
            {
                return false;
            }
            if (Time.time < m_readyTime)
            {
                return false;
            }
            return m_until == null || m_until();
        }

        private void ResumeWaiter()
        {
            Coroutine waiter = m_waiter;
            m_waiter = null;
            if (waiter != null && waiter.m_until != null && !waiter.m_done && !waiter.m_endOfFrame && waiter.m_until())
            {
                waiter.Step();
            }
        }

        /// <summary>Runs the routine to its next yield and records what it waits for.</summary>
        internal void Step()
        {
            object current;
            try
            {
                if (!m_routine.MoveNext())
                {
                    m_done = true;
                    ResumeWaiter();
                    return;
                }
                current = m_routine.Current;
            }
            catch (Exception e)
            {
                m_done = true;
                Debug.LogException(e);
                ResumeWaiter();
                return;
            }
            m_endOfFrame = false;
            m_until = null;
            m_readyTime = 0f;
            m_readyFrame = Time.frameCount + 1;
            if (current is WaitForSeconds)
            {
                m_readyTime = Time.time + ((WaitForSeconds)current).m_Seconds;
            }
            else if (current is WaitForEndOfFrame)
            {
                m_endOfFrame = true;
                m_readyFrame = Time.frameCount;
            }
            else if (current is Coroutine)
            {
                Coroutine inner = (Coroutine)current;
                m_until = () => inner.m_done;
                m_readyFrame = Time.frameCount;
                inner.m_waiter = this;
            }
            else if (current is IEnumerator)
            {
                Coroutine inner = m_owner.StartCoroutine((IEnumerator)current);
                if (inner != null)
                {
                    m_until = () => inner.m_done;
                    m_readyFrame = Time.frameCount;
                    inner.m_waiter = this;
                }
            }
            else if (current is WWW)
            {
                WWW www = (WWW)current;
                m_until = () => www.isDone;
            }
            else if (current is AsyncOperation)
            {
                AsyncOperation op = (AsyncOperation)current;
                m_until = () => op.isDone;
            }
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }

        public AddComponentMenu(string menuName, int order)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class HideInInspector : Attribute
    {
    }

}
