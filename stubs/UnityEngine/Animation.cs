// Stands in for the Unity engine: animation (Animation, AnimationState, AnimationClip, AnimationEvent) and
// AnimationCurve/Keyframe. Nothing moves; an animation "plays" for its clip's length of game time.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode
    {
        Default = 0,
        Once = 1,
        Clamp = 1,
        Loop = 2,
        PingPong = 4,
        ClampForever = 8
    }

    public enum PlayMode
    {
        StopSameLayer = 0,
        StopAll = 4
    }

    public enum AnimationCullingType
    {
        AlwaysAnimate = 0,
        BasedOnRenderers = 1,
        BasedOnClipBounds = 2,
        BasedOnUserBounds = 3
    }

    public struct Keyframe
    {
        private float m_Time;
        private float m_Value;
        private float m_InTangent;
        private float m_OutTangent;

        public Keyframe(float time, float value)
        {
            m_Time = time;
            m_Value = value;
            m_InTangent = 0f;
            m_OutTangent = 0f;
        }

        public Keyframe(float time, float value, float inTangent, float outTangent)
        {
            m_Time = time;
            m_Value = value;
            m_InTangent = inTangent;
            m_OutTangent = outTangent;
        }

        public float time { get { return m_Time; } set { m_Time = value; } }
        public float value { get { return m_Value; } set { m_Value = value; } }
        public float inTangent { get { return m_InTangent; } set { m_InTangent = value; } }
        public float outTangent { get { return m_OutTangent; } set { m_OutTangent = value; } }
    }

    [Serializable]
    public class AnimationCurve
    {
        private Keyframe[] m_keys;
        public AnimationCurve(params Keyframe[] keys)
        {
            m_keys = keys == null ? new Keyframe[0] : (Keyframe[])keys.Clone();
            Array.Sort(m_keys, (a, b) => a.time.CompareTo(b.time));
        }

        public AnimationCurve() : this(new Keyframe[0])
        {
        }

        public Keyframe[] keys
        {
            get { return (Keyframe[])m_keys.Clone(); }
            set
            {
                m_keys = value == null ? new Keyframe[0] : (Keyframe[])value.Clone();
                Array.Sort(m_keys, (a, b) => a.time.CompareTo(b.time));
            }
        }

        /// <summary>The curve's value at <paramref name="time"/>: cubic Hermite between keys, from their tangents;
        /// clamped to the first and last key outside them.</summary>
        public float Evaluate(float time)
        {
            if (m_keys.Length == 0)
            {
                return 0f;
            }
            if (m_keys.Length == 1 || time <= m_keys[0].time)
            {
                return m_keys[0].value;
            }
            Keyframe last = m_keys[m_keys.Length - 1];
            if (time >= last.time)
            {
                return last.value;
            }
            int i = 0;
            while (i < m_keys.Length - 2 && time >= m_keys[i + 1].time)
            {
                i++;
            }
            Keyframe k0 = m_keys[i];
            Keyframe k1 = m_keys[i + 1];
            float dt = k1.time - k0.time;
            if (dt <= 0f)
            {
                return k1.value;
            }
            float t = (time - k0.time) / dt;
            if (float.IsInfinity(k0.outTangent) || float.IsInfinity(k1.inTangent))
            {
                return k0.value;
            }
            float t2 = t * t;
            float t3 = t2 * t;
            float h00 = 2f * t3 - 3f * t2 + 1f;
            float h10 = t3 - 2f * t2 + t;
            float h01 = -2f * t3 + 3f * t2;
            float h11 = t3 - t2;
            return h00 * k0.value + h10 * dt * k0.outTangent + h01 * k1.value + h11 * dt * k1.inTangent;
        }

    }

    public sealed class AnimationEvent
    {
        public string functionName = string.Empty;
        public int intParameter;
        public Object objectReferenceParameter;
        public float time;
        public SendMessageOptions messageOptions;
    }

    public sealed class AnimationClip : Object
    {
        private readonly List<AnimationEvent> m_events = new List<AnimationEvent>();
        public float length;
        public float frameRate = 30f;
        public void AddEvent(AnimationEvent evt)
        {
            // This stub only stores the event: m_events is never read, so nothing is called when
            // playback passes the event's time, unlike Unity, which calls the named function on
            // the object's scripts at that point of the clip.
            m_events.Add(evt);
        }

    }

    public sealed class AnimationState
    {
        internal float m_startTime;
        internal bool m_playing;
        public bool enabled;
        public float weight = 1f;
        public float speed = 1f;
        public int layer;
        public WrapMode wrapMode;
        private float m_time;

        internal AnimationState(string name, AnimationClip clip)
        {
            this.name = name;
            this.clip = clip;
        }

        public string name { get; set; }
        public AnimationClip clip { get; private set; }
        public float length { get { return clip == null ? 0f : clip.length; } }

        public float time
        {
            get { return m_playing ? m_time + (Time.time - m_startTime) * speed : m_time; }
            set
            {
                m_time = value;
                m_startTime = Time.time;
            }
        }

        public float normalizedTime
        {
            get { return length > 0f ? time / length : 1f; }
            set { time = value * length; }
        }

        internal bool IsPlaying(WrapMode fallback)
        {
            if (!m_playing)
            {
                return false;
            }
            WrapMode mode = wrapMode == WrapMode.Default ? fallback : wrapMode;
            if (mode == WrapMode.Loop || mode == WrapMode.PingPong || mode == WrapMode.ClampForever)
            {
                return true;
            }
            return speed != 0f && time < length;
        }
    }

    public sealed class Animation : Behaviour, IEnumerable
    {
        private readonly List<AnimationState> m_states = new List<AnimationState>();
        public AnimationClip clip;
        public WrapMode wrapMode;
        public AnimationCullingType cullingType;
        internal override void AfterClone()
        {
            // the copy plays on its own: its own states, stopped
            List<AnimationState> copies = new List<AnimationState>();
            foreach (AnimationState s in m_states)
            {
                AnimationState c = new AnimationState(s.name, s.clip);
                c.wrapMode = s.wrapMode;
                c.speed = s.speed;
                c.layer = s.layer;
                c.weight = s.weight;
                copies.Add(c);
            }
            m_states.Clear();
            m_states.AddRange(copies);
        }

        public AnimationState this[string name]
        {
            get
            {
                AnimationState s = m_states.Find(x => x.name == name);
                // An unknown name gives null here as in Unity, except on a placeholder object,
                // where the stub instead makes and keeps a state with a blank clip of length 0;
                // Unity would give null there too.
                if (s == null && gameObject != null && gameObject.m_placeholder && name != null)
                {
                    // missing art: a blank clip of that name
                    s = AddState(name, new AnimationClip { name = name });
                }
                return s;
            }
        }

        private AnimationState AddState(string name, AnimationClip c)
        {
            m_states.RemoveAll(x => x.name == name);
            AnimationState s = new AnimationState(name, c);
            m_states.Add(s);
            return s;
        }

        public bool isPlaying
        {
            get { return m_states.Exists(s => s.IsPlaying(wrapMode)); }
        }

        public bool IsPlaying(string name)
        {
            AnimationState s = m_states.Find(x => x.name == name);
            return s != null && s.IsPlaying(wrapMode);
        }

        public bool Play()
        {
            return clip != null && Play(clip.name);
        }

        public bool Play(string animation)
        {
            return Play(animation, PlayMode.StopSameLayer);
        }

        public bool Play(string animation, PlayMode mode)
        {
            AnimationState s = this[animation];
            if (s == null)
            {
                return false;
            }
            foreach (AnimationState other in m_states)
            {
                if (other != s && (mode == PlayMode.StopAll || other.layer == s.layer))
                {
                    other.m_playing = false;
                }
            }
            // Play always rewinds the state to 0 here, even when it is already playing, unlike
            // Unity, whose Play leaves an animation that is already playing at its current time.
            s.time = 0f;
            s.m_playing = true;
            s.enabled = true;
            return true;
        }

        public void CrossFade(string animation)
        {
            Play(animation);
        }

        /// <summary>
        /// fadeLength is ignored: the state starts at once as with Play and the other states stop
        /// at once, with no weight blending, unlike Unity, which fades the weights over fadeLength
        /// (0.3 seconds in the overload without it).
        /// </summary>
        public void CrossFade(string animation, float fadeLength)
        {
            Play(animation);
        }

        public void CrossFade(string animation, float fadeLength, PlayMode mode)
        {
            Play(animation, mode);
        }

        public void Stop()
        {
            foreach (AnimationState s in m_states)
            {
                s.m_playing = false;
                s.enabled = false;
            }
        }

        public void Stop(string name)
        {
            AnimationState s = m_states.Find(x => x.name == name);
            if (s != null)
            {
                s.m_playing = false;
                s.enabled = false;
            }
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            AddState(newName, clip);
        }

        public void RemoveClip(AnimationClip clip)
        {
            m_states.RemoveAll(s => s.clip == clip);
        }

        public void RemoveClip(string clipName)
        {
            m_states.RemoveAll(s => s.name == clipName);
        }

        public AnimationClip GetClip(string name)
        {
            AnimationState s = m_states.Find(x => x.name == name);
            return s == null ? null : s.clip;
        }

        public int GetClipCount()
        {
            return m_states.Count;
        }

        public IEnumerator GetEnumerator()
        {
            return new List<AnimationState>(m_states).GetEnumerator();
        }
    }
}
