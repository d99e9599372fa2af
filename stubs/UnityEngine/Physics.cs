// Stands in for the Unity engine: physics (colliders, Rigidbody, CharacterController, Physics queries) and audio.
// There is no physics simulation: colliders and bodies hold their values; ray casts meet the world boxes of the active
// colliders on the mask's layers (as a tap on the scene finds the ground, an NPC or a mine node).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePositionX = 2,
        FreezePositionY = 4,
        FreezePositionZ = 8,
        FreezeRotationX = 16,
        FreezeRotationY = 32,
        FreezeRotationZ = 64,
        FreezePosition = 14,
        FreezeRotation = 112,
        FreezeAll = 126
    }

    public enum CollisionDetectionMode
    {
        Discrete = 0,
        Continuous = 1,
        ContinuousDynamic = 2
    }

    [Flags]
    public enum CollisionFlags
    {
        None = 0,
        Sides = 1,
        Above = 2,
        Below = 4
    }

    public struct RaycastHit
    {
        internal Vector3 m_Point;
        internal Vector3 m_Normal;
        internal Collider m_Collider;

        public Vector3 point { get { return m_Point; } set { m_Point = value; } }
        public Vector3 normal { get { return m_Normal; } set { m_Normal = value; } }
        public Collider collider { get { return m_Collider; } }
        public Transform transform { get { return m_Collider == null ? null : m_Collider.transform; } }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        /// <summary>World-space box around the collider's shape.</summary>
        public Bounds bounds
        {
            get
            {
                Bounds local = LocalBounds();
                Vector3 c = transform.TransformPoint(local.center);
                Vector3 s = Vector3.Scale(local.size, Abs(transform.lossyScale));
                return new Bounds(c, s);
            }
        }

        private static Vector3 Abs(Vector3 v)
        {
            return new Vector3(Math.Abs(v.x), Math.Abs(v.y), Math.Abs(v.z));
        }

        internal virtual Bounds LocalBounds()
        {
            return new Bounds(Vector3.zero, Vector3.zero);
        }

        /// <summary>Intersects the ray with the collider's world bounds (slab test).</summary>
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            if (!enabled || !gameObject.activeInHierarchy)
            {
                return false;
            }
            // Unlike Unity, which tests the collider's real shape, this stub tests only the
            // axis-aligned world bounds, so a capsule or a rotated box is hit anywhere on its
            // enclosing box.
            Bounds b = bounds;
            Vector3 lo = b.min, hi = b.max, o = ray.origin, d = ray.direction;
            // Because tmin starts at 0, a ray whose origin is inside the box hits at the origin
            // itself, whereas Unity does not report a collider that contains the ray's origin.
            float tmin = 0f, tmax = maxDistance;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-8f)
                {
                    if (o[i] < lo[i] || o[i] > hi[i])
                    {
                        return false;
                    }
                    continue;
                }
                float t1 = (lo[i] - o[i]) / d[i];
                float t2 = (hi[i] - o[i]) / d[i];
                if (t1 > t2)
                {
                    float tmp = t1;
                    t1 = t2;
                    t2 = tmp;
                }
                tmin = Math.Max(tmin, t1);
                tmax = Math.Min(tmax, t2);
                if (tmin > tmax)
                {
                    return false;
                }
            }
            hitInfo.m_Point = ray.GetPoint(tmin);
            hitInfo.m_Collider = this;
            // The normal here is the reversed ray direction, not the surface normal that Unity
            // gives. A ray straight down onto a floor gets up either way, but a slanted ray does
            // not.
            hitInfo.m_Normal = -d;
            return true;
        }

        public Vector3 ClosestPointOnBounds(Vector3 position)
        {
            return bounds.ClosestPoint(position);
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;

        internal override Bounds LocalBounds()
        {
            return new Bounds(center, size);
        }
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f;
        public float height = 2f;
        /// <summary>
        /// This stub ignores direction: LocalBounds always puts the height on the local Y axis,
        /// whereas Unity lines the capsule up with X, Y or Z according to this value.
        /// </summary>
        public int direction = 1;

        internal override Bounds LocalBounds()
        {
            return new Bounds(center, new Vector3(radius * 2f, height, radius * 2f));
        }
    }

    public class CharacterController : Collider
    {
        public float radius = 0.5f;
        public float height = 2f;
        public Vector3 center = Vector3.zero;
        public float stepOffset = 0.3f;
        private bool m_grounded;
        private readonly List<Collider> m_triggers = new List<Collider>();

        public bool isGrounded { get { return m_grounded; } }

        /// <summary>
        /// Moves by the motion; a move down stops on the top of a solid collider under the feet. Grounded when the last
        /// move went down. Entering or leaving a trigger collider sends OnTriggerEnter / OnTriggerExit to both objects.
        /// </summary>
        public CollisionFlags Move(Vector3 motion)
        {
            Vector3 target = transform.position + motion;
            // Unlike Unity, the controller never collides with walls or ceilings. Grounded here
            // only means that motion.y was negative, so it is true even in midair with nothing
            // below.
            m_grounded = motion.y < 0f;
            if (m_grounded)
            {
                float feet = center.y - height * 0.5f;
                Ray down = new Ray(new Vector3(target.x, transform.position.y + feet + 0.01f, target.z), Vector3.down);
                RaycastHit hit;
                if (Physics.RaycastSolid(down, out hit, 0.01f - motion.y, this))
                {
                    target.y = hit.point.y - feet;
                }
            }
            transform.position = target;
            NotifyTriggers();
            // The stub returns Below whenever the move went down, even with no ground under it,
            // and it never returns Sides or Above.
            return m_grounded ? CollisionFlags.Below : CollisionFlags.None;
        }

        private void NotifyTriggers()
        {
            Bounds mine = bounds;
            List<Collider> now = new List<Collider>();
            foreach (GameObject go in EngineLoop.AllGameObjects(false))
            {
                if (!go.activeInHierarchy || go == gameObject)
                {
                    continue;
                }
                foreach (Component c in go.m_components.ToArray())
                {
                    Collider trigger = c as Collider;
                    if (trigger != null && trigger.isTrigger && trigger.enabled && trigger.bounds.Intersects(mine))
                    {
                        now.Add(trigger);
                    }
                }
            }
            foreach (Collider left in m_triggers.ToArray())
            {
                if (!now.Contains(left))
                {
                    m_triggers.Remove(left);
                    if (left != null && !left.m_destroyed)
                    {
                        left.gameObject.SendMessage("OnTriggerExit", this, SendMessageOptions.DontRequireReceiver);
                    }
                    gameObject.SendMessage("OnTriggerExit", left, SendMessageOptions.DontRequireReceiver);
                }
            }
            foreach (Collider entered in now)
            {
                if (!m_triggers.Contains(entered))
                {
                    m_triggers.Add(entered);
                    entered.gameObject.SendMessage("OnTriggerEnter", this, SendMessageOptions.DontRequireReceiver);
                    gameObject.SendMessage("OnTriggerEnter", entered, SendMessageOptions.DontRequireReceiver);
                }
            }
        }

        internal override Bounds LocalBounds()
        {
            return new Bounds(center, new Vector3(radius * 2f, height, radius * 2f));
        }
    }

    /// <summary>
    /// This class only holds settings: unlike Unity, nothing here applies gravity, mass, drag or
    /// constraints, so a body never moves on its own.
    /// </summary>
    public class Rigidbody : Component
    {
        public bool isKinematic;
        public bool useGravity = true;
        public bool detectCollisions = true;
        public float mass = 1f;
        public float drag;
        public RigidbodyConstraints constraints;
        public CollisionDetectionMode collisionDetectionMode;
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = -5;
        public static bool Raycast(Vector3 origin, Vector3 direction)
        {
            RaycastHit hit;
            return Raycast(new Ray(origin, direction), out hit, float.PositiveInfinity, DefaultRaycastLayers);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, float distance)
        {
            RaycastHit hit;
            return Raycast(new Ray(origin, direction), out hit, distance, DefaultRaycastLayers);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, float distance, int layerMask)
        {
            RaycastHit hit;
            return Raycast(new Ray(origin, direction), out hit, distance, layerMask);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            return Raycast(new Ray(origin, direction), out hitInfo, float.PositiveInfinity, DefaultRaycastLayers);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
        {
            return Raycast(new Ray(origin, direction), out hitInfo, distance, DefaultRaycastLayers);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
        {
            return Raycast(new Ray(origin, direction), out hitInfo, distance, layerMask);
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            return Raycast(ray, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers);
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
        {
            return Raycast(ray, out hitInfo, distance, DefaultRaycastLayers);
        }

        public static bool Raycast(Ray ray, float distance, int layerMask)
        {
            RaycastHit hit;
            return Raycast(ray, out hit, distance, layerMask);
        }

        /// <summary>The nearest collider that the ray meets within the distance, of active objects on the mask's layers.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
        {
            List<RaycastHit> hits = Hits(ray, distance, layerMask);
            hitInfo = hits.Count > 0 ? hits[0] : new RaycastHit();
            return hits.Count > 0;
        }

        public static RaycastHit[] RaycastAll(Ray ray)
        {
            return RaycastAll(ray, float.PositiveInfinity, DefaultRaycastLayers);
        }

        public static RaycastHit[] RaycastAll(Ray ray, float distance)
        {
            return RaycastAll(ray, distance, DefaultRaycastLayers);
        }

        public static RaycastHit[] RaycastAll(Ray ray, float distance, int layerMask)
        {
            return Hits(ray, distance, layerMask).ToArray();
        }

        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float distance, int layerMask)
        {
            return RaycastAll(new Ray(origin, direction), distance, layerMask);
        }

        /// <summary>The nearest solid (not trigger) collider that the ray meets, other than the mover's own.</summary>
        internal static bool RaycastSolid(Ray ray, out RaycastHit hitInfo, float distance, Collider mover)
        {
            foreach (RaycastHit hit in Hits(ray, distance, DefaultRaycastLayers))
            {
                if (!hit.collider.isTrigger && hit.collider.gameObject != mover.gameObject)
                {
                    hitInfo = hit;
                    return true;
                }
            }
            hitInfo = new RaycastHit();
            return false;
        }

        /// <summary>Every hit, nearest first.</summary>
        private static List<RaycastHit> Hits(Ray ray, float distance, int layerMask)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            foreach (GameObject go in EngineLoop.AllGameObjects(false))
            {
                if ((layerMask & (1 << go.layer)) == 0 || !go.activeInHierarchy)
                {
                    continue;
                }
                foreach (Component c in go.m_components.ToArray())
                {
                    Collider collider = c as Collider;
                    RaycastHit hit;
                    if (collider != null && collider.Raycast(ray, out hit, distance))
                    {
                        hits.Add(hit);
                    }
                }
            }
            hits.Sort((a, b) => (a.point - ray.origin).sqrMagnitude.CompareTo((b.point - ray.origin).sqrMagnitude));
            return hits;
        }
    }

    public enum AudioRolloffMode
    {
        Logarithmic = 0,
        Linear = 1,
        Custom = 2
    }

    public sealed class AudioClip : Object
    {
        private float[] m_data = new float[0];
        private int m_samples;
        private int m_channels = 1;
        private int m_frequency = 44100;

        public int samples { get { return m_samples; } }
        public int channels { get { return m_channels; } }
        internal float Seconds
        {
            get { return m_frequency > 0 ? (float)m_samples / m_frequency : 0f; }
        }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool _3D, bool stream)
        {
            AudioClip clip = new AudioClip();
            clip.name = name;
            clip.m_samples = lengthSamples;
            clip.m_channels = Math.Max(1, channels);
            clip.m_frequency = frequency;
            clip.m_data = new float[lengthSamples * clip.m_channels];
            return clip;
        }

        public bool GetData(float[] data, int offsetSamples)
        {
            int start = offsetSamples * m_channels;
            for (int i = 0; i < data.Length; i++)
            {
                int j = start + i;
                data[i] = j >= 0 && j < m_data.Length ? m_data[j] : 0f;
            }
            return true;
        }

        public bool SetData(float[] data, int offsetSamples)
        {
            int start = offsetSamples * m_channels;
            for (int i = 0; i < data.Length; i++)
            {
                int j = start + i;
                if (j >= 0 && j < m_data.Length)
                {
                    m_data[j] = data[i];
                }
            }
            return true;
        }
    }

    /// <summary>
    /// No sound is made in this stub: playback is only tracked by the time since Play.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop;
        public bool mute;
        public bool playOnAwake = true;
        public int priority = 128;
        public float minDistance = 1f;
        public float maxDistance = 500f;
        public float panLevel = 1f;
        public AudioRolloffMode rolloffMode;
        private bool m_playing;
        private float m_startTime;

        /// <summary>Playing from Play until Stop, or until the clip's length has passed when not looping.</summary>
        public bool isPlaying
        {
            get
            {
                if (!m_playing)
                {
                    return false;
                }
                if (!loop && (clip == null || Time.realtimeSinceStartup - m_startTime >= clip.Seconds))
                {
                    m_playing = false;
                }
                return m_playing;
            }
        }

        public void Play()
        {
            m_playing = true;
            m_startTime = Time.realtimeSinceStartup;
        }

        /// <summary>Plays after the delay (in samples of 44.1 kHz).</summary>
        public void Play(ulong delay)
        {
            Play();
            m_startTime += delay / 44100f;
        }

        public void Stop()
        {
            m_playing = false;
        }

        public void Pause()
        {
            // This does the same as Stop here. Unity keeps the play position on pause so that
            // UnPause can resume, and this stub has no UnPause.
            m_playing = false;
        }

    }

    public class AudioListener : Behaviour
    {
    }
}
