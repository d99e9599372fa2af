// Stands in for the Unity engine: Transform (the scene tree, local and world placement).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        private Transform m_parent;
        internal readonly List<Transform> m_children = new List<Transform>();
        private Vector3 m_localPosition = Vector3.zero;
        private Quaternion m_localRotation = Quaternion.identity;
        private Vector3 m_localScale = Vector3.one;

        protected Transform()
        {
        }

        // ---- hierarchy ----

        public Transform parent
        {
            get { return m_parent; }
            set { SetParent(value, true); }
        }

        public void SetParent(Transform newParent)
        {
            SetParent(newParent, true);
        }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            if (newParent == m_parent)
            {
                return;
            }
            for (Transform t = newParent; t != null; t = t.m_parent)
            {
                if (t == this)
                {
                    Debug.LogError("Cannot make '" + name + "' a child of itself");
                    return;
                }
            }
            Vector3 worldPos = position;
            Quaternion worldRot = rotation;
            Vector3 worldScale = lossyScale;
            if (m_parent != null)
            {
                m_parent.m_children.Remove(this);
            }
            else
            {
                EngineLoop.UnregisterRoot(gameObject);
            }
            m_parent = newParent;
            if (m_parent != null)
            {
                m_parent.m_children.Add(this);
            }
            else
            {
                EngineLoop.RegisterRoot(gameObject);
            }
            if (worldPositionStays)
            {
                position = worldPos;
                rotation = worldRot;
                Vector3 ps = m_parent == null ? Vector3.one : m_parent.lossyScale;
                m_localScale = new Vector3(Div(worldScale.x, ps.x), Div(worldScale.y, ps.y), Div(worldScale.z, ps.z));
            }
            EngineLoop.RefreshActivation(gameObject);
        }

        private static float Div(float a, float b)
        {
            return b == 0f ? a : a / b;
        }

        internal void DetachFromParentForDestroy()
        {
            if (m_parent != null)
            {
                m_parent.m_children.Remove(this);
                m_parent = null;
            }
            else
            {
                EngineLoop.UnregisterRoot(gameObject);
            }
        }

        /// <summary>Places a fresh child without keeping world values (used by cloning and placeholders).</summary>
        internal void AttachLocal(Transform newParent)
        {
            if (m_parent == null)
            {
                EngineLoop.UnregisterRoot(gameObject);
            }
            else
            {
                m_parent.m_children.Remove(this);
            }
            m_parent = newParent;
            newParent.m_children.Add(this);
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (t.m_parent != null)
                {
                    t = t.m_parent;
                }
                return t;
            }
        }

        public int childCount
        {
            get { return m_children.Count; }
        }

        public Transform GetChild(int index)
        {
            if (index < 0 || index >= m_children.Count)
            {
                throw new UnityException("Transform child out of bounds");
            }
            return m_children[index];
        }

        internal List<Transform> ChildrenSnapshot()
        {
            return new List<Transform>(m_children);
        }

        public IEnumerator GetEnumerator()
        {
            // Enumeration walks a copy of the child list taken at the call, so reparenting
            // children inside a foreach neither throws nor skips entries, whereas Unity's
            // enumerator reads the live child list by index.
            return ChildrenSnapshot().GetEnumerator();
        }

        public void DetachChildren()
        {
            foreach (Transform child in ChildrenSnapshot())
            {
                child.parent = null;
            }
        }

        public bool IsChildOf(Transform parent)
        {
            for (Transform t = this; t != null; t = t.m_parent)
            {
                if (t == parent)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>Finds a child by path "a/b/c" (inactive children too). Under a placeholder, a missing path is made blank
        /// (not under an object whose children are all listed).</summary>
        public Transform Find(string name)
        {
            if (name == null)
            {
                return null;
            }
            string[] parts = name.Split('/');
            Transform t = this;
            bool placeholder = gameObject.m_placeholder;
            foreach (string part in parts)
            {
                if (part.Length == 0)
                {
                    continue;
                }
                Transform next = null;
                if (part == "..")
                {
                    next = t.m_parent;
                }
                else
                {
                    foreach (Transform child in t.m_children)
                    {
                        if (child.name == part)
                        {
                            next = child;
                            break;
                        }
                    }
                }
                if (next == null)
                {
                    if (!(placeholder || t.gameObject.m_placeholder) || part == ".." || t.gameObject.m_destroyed || t.gameObject.m_complete)
                    {
                        return null;
                    }
                    next = Placeholders.MakeChild(t, part);
                }
                t = next;
            }
            return t;
        }

        public Transform FindChild(string name)
        {
            return Find(name);
        }

        // ---- local values ----

        public Vector3 localPosition
        {
            get { return m_localPosition; }
            set { m_localPosition = value; }
        }

        public Quaternion localRotation
        {
            get { return m_localRotation; }
            set { m_localRotation = value.Normalized(); }
        }

        public Vector3 localScale
        {
            get { return m_localScale; }
            set { m_localScale = value; }
        }

        public Vector3 localEulerAngles
        {
            get { return m_localRotation.eulerAngles; }
            set { m_localRotation = Quaternion.Euler(value); }
        }

        // ---- world values ----

        public Vector3 position
        {
            get { return m_parent == null ? m_localPosition : m_parent.TransformPoint(m_localPosition); }
            set { m_localPosition = m_parent == null ? value : m_parent.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return m_parent == null ? m_localRotation : m_parent.rotation * m_localRotation; }
            set { localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        public Vector3 lossyScale
        {
            get
            {
                // This only multiplies the local scales up the chain component-wise and ignores
                // rotations, whereas Unity derives lossyScale from the world matrix. For a parent
                // scaled (2,1,1) over a child turned 90° about z, this gives (2,1,1) where Unity
                // gives about (1,2,1).
                Vector3 s = m_localScale;
                for (Transform t = m_parent; t != null; t = t.m_parent)
                {
                    s = Vector3.Scale(s, t.m_localScale);
                }
                return s;
            }
        }

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
            set { rotation = Quaternion.LookRotation(value); }
        }

        public Vector3 right
        {
            get { return rotation * Vector3.right; }
            set { rotation = Quaternion.FromToRotation(Vector3.right, value); }
        }

        public Vector3 up
        {
            get { return rotation * Vector3.up; }
            set { rotation = Quaternion.FromToRotation(Vector3.up, value); }
        }

        public Matrix4x4 localToWorldMatrix
        {
            get
            {
                Matrix4x4 local = Matrix4x4.TRS(m_localPosition, m_localRotation, m_localScale);
                return m_parent == null ? local : m_parent.localToWorldMatrix * local;
            }
        }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 v = m_localRotation * Vector3.Scale(m_localScale, p) + m_localPosition;
            return m_parent == null ? v : m_parent.TransformPoint(v);
        }

        public Vector3 TransformPoint(float x, float y, float z)
        {
            return TransformPoint(new Vector3(x, y, z));
        }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 inParent = m_parent == null ? p : m_parent.InverseTransformPoint(p);
            Vector3 v = Quaternion.Inverse(m_localRotation) * (inParent - m_localPosition);
            return new Vector3(Div(v.x, m_localScale.x), Div(v.y, m_localScale.y), Div(v.z, m_localScale.z));
        }

        public Vector3 TransformDirection(Vector3 d)
        {
            return rotation * d;
        }

        public Vector3 InverseTransformDirection(Vector3 d)
        {
            return Quaternion.Inverse(rotation) * d;
        }

        // ---- movement ----

        public void Translate(Vector3 translation)
        {
            Translate(translation, Space.Self);
        }

        public void Translate(Vector3 translation, Space relativeTo)
        {
            if (relativeTo == Space.World)
            {
                position += translation;
            }
            else
            {
                position += TransformDirection(translation);
            }
        }

        public void Translate(float x, float y, float z)
        {
            Translate(new Vector3(x, y, z), Space.Self);
        }

        public void Translate(float x, float y, float z, Space relativeTo)
        {
            Translate(new Vector3(x, y, z), relativeTo);
        }

        public void Translate(float x, float y, float z, Transform relativeTo)
        {
            // A null relativeTo throws here, whereas Unity then moves along the world axes.
            position += relativeTo.TransformDirection(new Vector3(x, y, z));
        }

        public void Rotate(Vector3 eulerAngles)
        {
            Rotate(eulerAngles, Space.Self);
        }

        public void Rotate(Vector3 eulerAngles, Space relativeTo)
        {
            Quaternion q = Quaternion.Euler(eulerAngles);
            if (relativeTo == Space.Self)
            {
                localRotation = m_localRotation * q;
            }
            else
            {
                rotation = q * rotation;
            }
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            Rotate(new Vector3(xAngle, yAngle, zAngle), Space.Self);
        }

        public void Rotate(Vector3 axis, float angle)
        {
            Rotate(axis, angle, Space.Self);
        }

        public void Rotate(Vector3 axis, float angle, Space relativeTo)
        {
            if (relativeTo == Space.Self)
            {
                localRotation = m_localRotation * Quaternion.AngleAxis(angle, axis);
            }
            else
            {
                rotation = Quaternion.AngleAxis(angle, axis) * rotation;
            }
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }

        public void LookAt(Transform target)
        {
            LookAt(target.position, Vector3.up);
        }

        public void LookAt(Vector3 worldPosition)
        {
            LookAt(worldPosition, Vector3.up);
        }

        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            Vector3 dir = worldPosition - position;
            if (dir.sqrMagnitude > 1e-12f)
            {
                rotation = Quaternion.LookRotation(dir, worldUp);
            }
        }
    }

    public class UnityException : Exception
    {
        public UnityException()
        {
        }

        public UnityException(string message) : base(message)
        {
        }
    }
}
