using System.Collections.Generic;
using UnityEngine;
using ZalveFen;

namespace FallenTitan
{
    /// <summary>
    /// All scene triggers (FTTRigger) of the current scene, by trigger id, and the state of the
    /// scripted scene one of them is playing: while it plays, character AI is paused, the windows
    /// (also those opened meanwhile) stop taking input, and monsters that appear wait for its end.
    /// </summary>
    public class FTTRiggerGroup
    {
        private static FTTRiggerGroup s_Instance;

        private Dictionary<int, FTTRigger> m_triggers = new Dictionary<int, FTTRigger>();
        private FTTRigger m_running;
        private List<GTWindow> m_hidden_windows = new List<GTWindow>();
        private List<Character> m_waiting_monsters = new List<Character>();
        private bool m_control_role = true;
        private int m_role_id;
        private int m_camera_state = (int)TypeCameraControl.TypeNormal;
        private Character m_find_character;

        private FTTRiggerGroup()
        {
            ClientEvent.singleton().registerEvent(EventId.TriggerMonsterCreate, OnTriggerMonsterCreate);
        }

        public static FTTRiggerGroup GetInstance()
        {
            if (s_Instance == null)
            {
                s_Instance = new FTTRiggerGroup();
            }
            return s_Instance;
        }

        /// <summary>Type id of the last character that met a trigger's RoleID condition.</summary>
        public int GetRoleID
        {
            get { return m_role_id; }
            set { m_role_id = value; }
        }

        /// <summary>The character a trigger is waiting to come near (its RoleID condition).</summary>
        public Character GetFindCharacter
        {
            get { return m_find_character; }
            set { m_find_character = value; }
        }

        public void SetControlRole(bool control)
        {
            m_control_role = control;
        }

        public void AddTrigger(FTTRigger trigger)
        {
            if (trigger == null || trigger.attribute == null)
            {
                return;
            }
            m_triggers[trigger.attribute.triggerID] = trigger;
        }

        public void DeleteTrigger(int triggerID)
        {
            FTTRigger trigger;
            if (m_triggers.TryGetValue(triggerID, out trigger))
            {
                m_triggers.Remove(triggerID);
                if (trigger == m_running)
                {
                    EndTrigger(trigger);
                }
            }
        }

        /// <summary>
        /// The trigger whose scripted scene is playing now, or null.
        /// </summary>
        public FTTRigger GetMeetConditionTrigger()
        {
            return m_running;
        }

        /// <summary>
        /// Pauses (false) or resumes (true) the AI of every character but the local player.
        /// </summary>
        public void SetAI(bool enable)
        {
            FTCharacterManager manager = FTCharacterManager.GetManager();
            if (manager == null)
            {
                return;
            }
            manager.foreachCharacter(delegate(Character ch, object userData)
            {
                if (ch != FTPlayerLocal.Instance() && ch.ai != null)
                {
                    ch.ai.setEnable(enable);
                }
            }, null);
        }

        /// <summary>
        /// A window opened while a scripted scene plays takes no input until it ends, like the
        /// windows that were open when it began.
        /// </summary>
        public void AddWindow(GTWindow win)
        {
            if (win == null || m_running == null)
            {
                return;
            }
            Camera camera = win.GetComponentInChildren<Camera>();
            if (camera != null)
            {
                camera.enabled = false;
            }
            m_hidden_windows.Add(win);
        }

        /// <summary>
        /// Called by the first motion of a trigger when its scripted scene starts.
        /// </summary>
        public void BeginTrigger(FTTRigger trigger)
        {
            m_running = trigger;
            m_waiting_monsters.Clear();
            // The camera state in use before the scene, to go back to afterwards.
            State camera = FTCameraControlManage.GetInstance().getCurrentState();
            if (camera != null)
            {
                m_camera_state = camera.getType();
            }
        }

        /// <summary>
        /// Called when the last motion of the trigger ends: the trigger is recorded as played and
        /// everything paused for it goes on.
        /// </summary>
        public void EndTrigger(FTTRigger trigger)
        {
            if (trigger == null || trigger != m_running)
            {
                return;
            }
            m_running = null;

            TriggerModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Trigger) as TriggerModel;
            if (model != null && trigger.attribute != null)
            {
                model.SetTriggerXmlState(trigger.attribute.triggerID);
            }

            SetAI(true);
            State current = FTCameraControlManage.GetInstance().getCurrentState();
            if (current != null && (current.getType() == (int)TypeCameraControl.TypeTrigger
                || current.getType() == (int)TypeCameraControl.TypeTirggerBoss))
            {
                FTCameraControlManage.GetInstance().gotoState(m_camera_state);
            }
            GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
            if (scene != null)
            {
                scene.SetAllWindowEnable(true);
            }
            foreach (GTWindow win in m_hidden_windows)
            {
                if (win != null)
                {
                    Camera camera = win.GetComponentInChildren<Camera>();
                    if (camera != null)
                    {
                        camera.enabled = true;
                    }
                }
            }
            m_hidden_windows.Clear();

            // Monsters created during the scene start fighting now.
            foreach (Character monster in m_waiting_monsters)
            {
                if (monster != null)
                {
                    ClientEvent.singleton().sendEvent(EventId.TriggerMonsterEnd, new EventBase(monster));
                }
            }
            m_waiting_monsters.Clear();
            ClientEvent.singleton().sendEvent(EventId.TriggerEnd, null);
        }

        private void OnTriggerMonsterCreate(EventId id, EventBase eventBase)
        {
            if (m_running != null && eventBase != null && eventBase.ch != null)
            {
                m_waiting_monsters.Add(eventBase.ch);
            }
        }
    }
}
