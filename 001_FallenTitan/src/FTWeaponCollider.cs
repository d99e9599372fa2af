/*
 * Relays physics trigger contacts from a weapon collider to the characters involved. On each
 * physics step while another collider overlaps, it notifies the owner that it hit that character
 * and tells the hit character who struck it. Contacts with the owner's own object are ignored.
 */
using UnityEngine;
using FallenTitan;


public class FTWeaponCollider : MonoBehaviour
{
    public Character owner = null;

	public string Name
	{
		get 
		{ 
			return m_Name;
		}
	}

    public void init(string name)
    {
        m_Name = name;
    }

    void Update()
    {

    }

    void OnTriggerStay(Collider other)
    {
        OnTriggerStay_(other);
    }

    void OnTriggerEnter(Collider other)
    {

    }

    void OnTriggerStay_(Collider other)
    {
        Character ch = FTCharacterManager.GetManager().getCharacterByObj(other.gameObject);
        // Self-contact is skipped; note that a null owner with a non-character collider also ends
        // here.
        if (owner == ch)
        {
            return;
        }
        
        if (owner != null)
        {
            // The owner is notified even when `ch` is null, i.e. when the collider belongs to no
            // character.
            owner.OnWeaponCollisionTo(ch);
        }

        if (ch != null)
        {
            ch.OnWeaponCollisionBy(owner);
        }
    }
	
	private string m_Name = string.Empty;

}
