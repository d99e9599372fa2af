using UnityEngine;
using ZalveFen;

namespace FallenTitan
{
    /// <summary>
    /// The movement stick of the main scene UI ("Camera/Panel/direction/joystick base" with the
    /// stick button on it). Pressing and dragging the stick gives a direction on the ground, taken
    /// relative to the scene camera, that the local player runs in; releasing it stops him.
    /// </summary>
    public class FTJoyStick
    {
        private const string BASE_PATH = "Camera/Panel/direction/joystick base";
        /// <summary>How far (UI units) the stick moves from its centre.</summary>
        private const float RADIUS = 60f;
        /// <summary>Offsets shorter than this give no direction.</summary>
        private const float DEAD_ZONE = 8f;

        private static FTJoyStick s_Instance;

        private GTWindow m_ui;
        private Transform m_base;
        private Transform m_stick;
        private Vector3 m_stick_origin;
        private bool m_pressed;
        private Vector2 m_offset = Vector2.zero;

        public static FTJoyStick GetJoyStick()
        {
            if (s_Instance == null)
            {
                s_Instance = new FTJoyStick();
            }
            return s_Instance;
        }

        /// <summary>
        /// Remembers the main UI window holding the stick.
        /// </summary>
        public void registerUi(GTWindow ui)
        {
            m_ui = ui;
            m_base = ui != null ? ui.transform.Find(BASE_PATH) : null;
            m_stick = null;
            Rest();
        }

        private bool IsStick(GameObject obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (m_base != null && obj.transform.parent == m_base)
            {
                return true;
            }
            return obj.name.ToLower().Contains("joystick");
        }

        public void OnPress(GameObject obj, bool pressed, GTWindow ui)
        {
            if (!IsStick(obj))
            {
                return;
            }
            if (pressed)
            {
                if (m_stick != obj.transform)
                {
                    m_stick = obj.transform;
                    m_stick_origin = m_stick.localPosition;
                }
                m_pressed = true;
                m_offset = Vector2.zero;
            }
            else
            {
                bool wasMoving = getJoyStickDir() != Vector3.zero;
                Rest();
                if (wasMoving && FTPlayerLocal.Instance() != null)
                {
                    FTPlayerLocal.Instance().stop();
                }
            }
        }

        public void OnDrag(GameObject obj, Vector2 delta, GTWindow ui)
        {
            if (!m_pressed || !IsStick(obj))
            {
                return;
            }
            float scale = FTSceneManager.screenScale > 0f ? FTSceneManager.screenScale : 1f;
            m_offset += delta / scale;
            if (m_offset.magnitude > RADIUS)
            {
                m_offset = m_offset.normalized * RADIUS;
            }
            if (m_stick != null)
            {
                m_stick.localPosition = m_stick_origin + new Vector3(m_offset.x, m_offset.y, 0f);
            }
        }

        /// <summary>
        /// Called every frame for the stick button: while it points somewhere, the local player
        /// runs.
        /// </summary>
        public void Update(GameObject obj)
        {
            if (!m_pressed || !IsStick(obj))
            {
                return;
            }
            FTPlayerLocal player = FTPlayerLocal.Instance();
            if (player == null || getJoyStickDir() == Vector3.zero)
            {
                return;
            }
            if (player.currentMotion() != RoleMotionType.RMT_Run)
            {
                player.exeCommand(CharacterCommand.CC_Run);
            }
        }

        /// <summary>
        /// Releases the stick: it goes back to its centre and gives no direction.
        /// </summary>
        public void Rest()
        {
            m_pressed = false;
            m_offset = Vector2.zero;
            if (m_stick != null)
            {
                m_stick.localPosition = m_stick_origin;
            }
        }

        /// <summary>
        /// The direction on the ground (y = 0, length 1) the stick points to, as seen from the
        /// scene camera; zero while the stick is released or near its centre.
        /// </summary>
        public Vector3 getJoyStickDir()
        {
            if (!m_pressed || m_offset.magnitude < DEAD_ZONE)
            {
                return Vector3.zero;
            }
            Vector3 forward = Vector3.forward;
            Vector3 right = Vector3.right;
            Transform camera = FTCameraControlManage.GetInstance().SceneCamera;
            if (camera != null)
            {
                forward = camera.forward;
                forward.y = 0f;
                if (forward.sqrMagnitude < 0.0001f)
                {
                    forward = camera.up;
                    forward.y = 0f;
                }
                forward.Normalize();
                right = new Vector3(forward.z, 0f, -forward.x);
            }
            Vector3 dir = right * m_offset.x + forward * m_offset.y;
            dir.y = 0f;
            return dir.normalized;
        }
    }
}
