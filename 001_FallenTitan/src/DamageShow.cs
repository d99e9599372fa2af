/*
 * Turns combat results into floating sprite feedback. DamageViewer owns a UIPanel under the given
 * parent. showDamage routes each hit, by who took it and who dealt it, to the ImageDamageShow,
 * NormalDamageShow or CritNumShow factories. CritNum builds a critical-hit sprite row centred on
 * its own object, starts a tween that calls animFinish, and calls ScreenVibrotion's
 * SceneVibration. removeImageShow only queues a tracked show, and the next update destroys it
 * before updating the rest.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using FallenTitan;
using ZalveFen;

class CritNum : DamageImageShow
{
	public CritNum(DamageViewer parent, int num, Character owner) : 
		base(parent, ShowType.ST_Crit, owner)
	{
		m_Object.transform.Translate(0.0f, 0.0f, -0.01f); //-0.01 层级处理
		UIAtlas p_Atlas = DamageViewer.getAtlas();
		
		GameObject bg = new GameObject("bg");
		GTSceneManager.SetLayerRecursively(bg, parent.obj.layer);
		bg.transform.parent = m_Object.transform;
		bg.transform.localRotation = Quaternion.identity;
		bg.transform.localScale = Vector3.one;
		bg.transform.localPosition = new Vector3(0,0,0);
		
		UISprite bg_sprite = bg.AddComponent<UISprite>();
		bg_sprite.atlas = p_Atlas;
		bg_sprite.spriteName = "crit_bg";
		bg_sprite.MakePixelPerfect();
		
		// After both inserts the list reads -3, then the sign marker (-1 for zero or more, -2 for
		// negative), then whatever Helper.splitNum produced. getImageName turns these into "crit",
		// "red_add" or "red_reduce", and "red_" plus the value for everything else.
		List<int> script = null;
		Helper.splitNum( num, out script );
		if (num >= 0)
		{
			script.Insert(0, -1);
		}
		else
		{
			script.Insert(0, -2);
		}
		
		script.Insert(0, -3);
		
		List<GameObject> imgList = new List<GameObject>();
		
		float totalX = 0.0f;
		foreach (int v in script)
		{
			GameObject digital = new GameObject("num" + v);
			GTSceneManager.SetLayerRecursively(digital, parent.obj.layer);
			digital.transform.parent = m_Object.transform;
			digital.transform.localRotation = Quaternion.identity;
			digital.transform.localScale = Vector3.one;

			UISprite sprite = digital.AddComponent<UISprite>();
			sprite.atlas = p_Atlas;
			sprite.spriteName = getImageName(v);
			sprite.MakePixelPerfect();
			// localScale.x, set by MakePixelPerfect just above, serves as the sprite's width both
			// here and in the layout loop.
			totalX += digital.transform.localScale.x;
			imgList.Add(digital);
		}

		// Centres the row: each sprite's centre is the running left edge plus half its width. For
		// example, widths 20, 30 and 30 give totalX 80, a start of -40 and centres at -30, -5 and
		// 25. The background sprite stays at the origin, outside this layout.
		Vector3 startPos = new Vector3( -totalX / 2, 0, 0);
		foreach ( GameObject go in imgList ) 
		{
			go.transform.localPosition = new Vector3(startPos.x + go.transform.localScale.x / 2, startPos.y, startPos.z);
			startPos.x += go.transform.localScale.x;
		}
		
		DamageImageAnim.addAnim(DamageImageAnim.AnimType.AT_MorePower, this.m_Object, new UITweener.OnFinished(animFinish));
		
		// Moves every child, background included, onto the owner's layer, replacing the viewer's
		// layer used above.
		GTSceneManager.SetLayerRecursively(m_Object, m_Owner.obj.layer);
		
		ScreenVibrotion.singleton().SceneVibration();
	}

	/// <summary>
	/// -3 returns before the prefix is added, so only "crit" lacks "red_".
	/// </summary>
	private string getImageName(int num)
	{
		string name = "";
		if (num == -1)
		{
			name = "add";
		}
		else if (num == -2)
		{
			name = "reduce";
		}
		else if (num == -3)
		{
			name = "crit";
			return name;
		}
		else
		{
			name = num.ToString();
		}
		
		name = "red_" + name;
		
		return name;
	}
}

public class DamageViewer
{
    private GameObject m_Object;
    private List<DamageImageShow> m_ImageShow;
	/// <summary>
	/// Filled by removeImageShow and drained at the start of update, so removals do not alter
	/// m_ImageShow while update enumerates it.
	/// </summary>
	private List<DamageImageShow> m_DeleteShow;

	private static UIAtlas p_TopShowAtlas;
    
	public DamageViewer(GameObject parent)
    {
		this.m_ImageShow = new List<DamageImageShow>();
        this.m_DeleteShow = new List<DamageImageShow>();
        

        m_Object = new GameObject("DamageViewer");

        m_Object.transform.parent = parent.transform;
        m_Object.transform.localPosition = new Vector3(0,0,0);
        m_Object.transform.localRotation = Quaternion.identity;
        m_Object.transform.localScale = Vector3.one;
        
        m_Object.AddComponent<UIPanel>();
    }
	
	private static UIAtlas p_Atlas = null;
	/// <summary>
	/// Loads the atlas on the first call and keeps it in a static shared by all callers. A failed
	/// load leaves null, so the next call tries again.
	/// </summary>
	public static UIAtlas getAtlas()
	{
		if (p_Atlas == null)
		{
			p_Atlas = Resources.Load("ui/fight_damage/FightDamage", typeof(UIAtlas)) as UIAtlas;
		}

		return p_Atlas;
	}

	public static UIAtlas topShowAtlas()
	{
		if (p_TopShowAtlas == null)
		{
			p_TopShowAtlas = Resources.Load("ui/top_show/TopShow", typeof(UIAtlas)) as UIAtlas;
		}

		return p_TopShowAtlas;
	}
	
    public void update()
    {
		if (m_DeleteShow.Count != 0)
		{
			foreach (DamageImageShow v in m_DeleteShow)
			{
				if (m_ImageShow.Contains(v))
				{
					m_ImageShow.Remove(v);
				}
				v.destory();
			}
			
			m_DeleteShow.Clear();
		}
		
        foreach (DamageImageShow v in m_ImageShow)
        {
            v.update();
        }
		
		FTSceneMain scene = FTSceneManager.GetManager().getMainScene();
		// Relies on SceneType ordering: types up to and including ST_City hide the panel, and
		// later ones show it. The activeSelf checks avoid calling SetActive every frame.
		if (scene.type <= SceneType.ST_City && m_Object.activeSelf)
		{
			m_Object.SetActive(false);
		}
		if (scene.type > SceneType.ST_City && false == m_Object.activeSelf)
		{
			m_Object.SetActive(true);
		}
    }
    public GameObject obj
    {
        get { return m_Object; }
    }

    public Vector3 pos
    {
        set;
        get;
    }

	/// <summary>
	/// 显示伤害
	/// </summary>
	/// <param name="mageVal"> 伤害值 </param>
	/// <param name="damageInfo">伤害类型</param>
	/// <param name="damager"> 发起伤害的角色 </param>
	/// <param name="owner"> 持有伤害的角色 </param>
    public void showDamage( int mageVal, postAttack damageInfo, Character damager, Character owner )
    {
		// The local player, or a character Larfull_battle.isLarfull accepts, gets the self view.
		// Others on the local player's standPoint get only "miss", and the rest get the enemy
		// view. Negative values draw red, blue or orange numbers, positive ones draw green, and
		// zero draws no number.
		if (owner == FTPlayerLocal.Instance() || Larfull_battle.isLarfull(owner.typeId))
        {
            selfDamageShow(mageVal, damageInfo, damager, owner);
        }
        else if (( owner ).standPoint == FTPlayerLocal.Instance().standPoint)
        {
            teamDamageShow(mageVal, damageInfo, damager, owner);
        }
        else
        {
            enemyDamageShow(mageVal, damageInfo, damager, owner);
        }
    }

	public void showBuff(string spriteName, Character owner)
	{
		ImageDamageShow.create(m_Object, owner, spriteName);
	}

    // //被攻击是BOSS NPC 怪 队友的显示
    private void selfDamageShow(int mageVal, postAttack damageInfo, Character damager, Character owner)
    {
		if (damageInfo.postBlock)
		{
			ImageDamageShow.create(m_Object, owner, "block");
		}
		
        if (damageInfo.postDodge)
        {
            ImageDamageShow.create(m_Object, owner, "miss");
        }

        if (mageVal < 0)
        {
            NormalDamageShow.create(m_Object, owner, mageVal, DamageImageShow.ShowType.ST_RedNum);
        }
        else if (mageVal > 0)
        {
            NormalDamageShow.create(m_Object, owner, mageVal, DamageImageShow.ShowType.ST_GreenNum);
        }
    }

    private void teamDamageShow(int mageVal, postAttack damageInfo, Character damager, Character owner)
    {
        if (damageInfo.postDodge)
        {
            ImageDamageShow.create(m_Object, owner, "miss");

        }
    }

    //其他角色的伤害显示
    private void enemyDamageShow(int mageVal, postAttack damageInfo, Character damager, Character owner)
    {
        // Hits from anyone but the local player show plain blue or green numbers and "miss". Hits
        // the local player dealt also show "block", and the critical flag sends either sign to
        // CritNumShow.
        if (damager != FTPlayerLocal.Instance())
        {
            if (mageVal < 0)
            {
                NormalDamageShow.create(m_Object, owner, mageVal, DamageImageShow.ShowType.ST_BlueNum);
            }
            else if (mageVal > 0)
            {
                NormalDamageShow.create(m_Object, owner, mageVal, DamageImageShow.ShowType.ST_GreenNum);
            }

            if (damageInfo.postDodge)
            {
                ImageDamageShow.create(m_Object, owner, "miss");
            }
        }
        else
        {
			if (damageInfo.postBlock)
			{
				ImageDamageShow.create(m_Object, owner, "block");
			}
			
            if (damageInfo.postDodge)
            {
                ImageDamageShow.create(m_Object, owner, "miss");
            }

            if (mageVal < 0)
            {
                if (damageInfo.postCritical)
                {
                    CritNumShow.create(m_Object, owner, mageVal);
                }
                else
                {
                    NormalDamageShow.create(m_Object, owner, mageVal, DamageImageShow.ShowType.ST_OrangeNum);
                }
            }
            else if (mageVal > 0)
            {
                if (damageInfo.postCritical)
                {
                    CritNumShow.create(m_Object, owner, mageVal);
                }
                else
                {
                    NormalDamageShow.create(m_Object, owner, mageVal, DamageImageShow.ShowType.ST_GreenNum);
                }
            }
        }
    }

    /// <summary>
    /// Returns false for a show this viewer does not track. True only means the show is queued for
    /// destruction on the next update.
    /// </summary>
    public bool removeImageShow(DamageImageShow imageShow)
    {
        if (!m_ImageShow.Contains(imageShow))
        {
            return false;
        }

        m_DeleteShow.Add(imageShow);

        return true;
    }
}
