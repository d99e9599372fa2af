/*
 * Keeps an arrow sprite near the screen edge pointing toward one locked character while that
 * character is off screen. setLocker binds the target and subscribes to move, death, destroy and
 * revive events; each local-player move repositions or hides the arrow, death hides it, revive
 * repositions it, and destroy unsubscribes all four handlers and removes the arrow.
 */
using UnityEngine;
using FallenTitan;
public class MonsterArrow : MonoBehaviour {
    Camera m_Camera;
    Character m_LockCh;
	// Use this for initialization
	void Start () {
        UISprite sprite = GetComponent<UISprite>();
        sprite.atlas = DamageViewer.getAtlas();
        sprite.spriteName = "monster_arrow";
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// The move event is registered for all characters, while the other three are filtered to the
    /// locked one.
    /// </summary>
    public void setLocker(Character locker)
    {
        m_LockCh = locker;
        ClientEvent.singleton().registerEvent(EventId.RoleMove, onRoleMove);
        ClientEvent.singleton().registerEvent(EventId.RoleDie, onLockerDie, m_LockCh);
        ClientEvent.singleton().registerEvent(EventId.RoleDestroy, onLockerDestory, m_LockCh);
        ClientEvent.singleton().registerEvent(EventId.RoleRelive, onLockerRelive, m_LockCh);
    }

    private void setEnable(bool b)
    {
        gameObject.SetActive(b);
        this.enabled = b;
    }

    public void onRoleMove(EventId eveid, EventBase data)
    {
        Character ch = data.ch;
        // Only the local player's movement triggers an update; the locked character's own movement
        // is ignored.
        if (ch == m_LockCh || ch != FTPlayerLocal.Instance())
        {
            return;
        }
        // The camera is fetched on first use and cached.
        if(m_Camera == null)
        {
            m_Camera = FTSceneManager.GetManager().getMainScene().getSceneCamera();
        }
        Vector3 screenPos = m_Camera.WorldToScreenPoint(m_LockCh.pos);
        // Strictly inside the screen rectangle the arrow hides; hiding keeps the subscriptions, so
        // a later player move can show it again.
        if (screenPos.x > 0 && screenPos.x < Screen.width && screenPos.y > 0 && screenPos.y < Screen.height)
        {
            setEnable(false);
            return;
        }
        setEnable(true);
 
        // The target's position in camera space, flattened and normalized, gives the screen
        // direction from the center.
        screenPos = m_Camera.transform.InverseTransformPoint(m_LockCh.pos);
        screenPos.z = 0;
        screenPos.Normalize();

        var halfWidth = Screen.width * 0.5f;
        var halfHeight = Screen.height * 0.5f;
        // Placed at 75% of half the screen height from the center, e.g. 270 units on a
        // 720-pixel-high screen, with its right axis aimed at the target.
        transform.localPosition = screenPos * halfHeight * 0.75f;
        transform.right = screenPos;
    }

    public void onLockerDestory(EventId eveid, EventBase data)
    {
        Character ch = data.ch;
        if(ch != m_LockCh)
        {
            return;
        }
        ClientEvent.singleton().unregisterEvent(EventId.RoleMove, onRoleMove);
        ClientEvent.singleton().unregisterEvent(EventId.RoleDie, onLockerDie);
        ClientEvent.singleton().unregisterEvent(EventId.RoleDestroy, onLockerDestory);
        ClientEvent.singleton().unregisterEvent(EventId.RoleRelive, onLockerRelive);
        GameObject.Destroy(gameObject);
    }

    public void onLockerDie(EventId eveid, EventBase data)
    {
        Character ch = data.ch;
        if (ch != m_LockCh)
        {
            return;
        }
        setEnable(false);
    }

    public void onLockerRelive(EventId eveid, EventBase data)
    {
        Character ch = data.ch;
        if (ch != m_LockCh)
        {
            return;
        }

        onRoleMove(EventId.RoleMove, data);
    }
}
