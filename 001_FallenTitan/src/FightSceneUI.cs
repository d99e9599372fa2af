/*
 * Builds and owns the fight-scene effect UI: one root object under a given camera holds sub-UIs
 * for damage numbers, death warning, off-screen enemy arrows, combo count, hit effects, head-top
 * displays and attribute changes, plus a slow-motion helper. A single instance lives in a static
 * slot; create destroys any previous instance before building a new one, and callers reach it
 * through singleton(). update, which the owner calls each frame, ticks the existing sub-UIs other
 * than the death warning, and the show methods forward requests only to sub-UIs that were built.
 * The five battle-only sub-UIs are null outside battle scenes, so calls aimed at them do nothing
 * there.
 */
using UnityEngine;
using System.Collections;
using System;
using FallenTitan;
using ZalveFen;

/**特效UI分类: 1.战斗UI(伤害飘数值等ui),2.界面之上的UI,3.顶层分发+卸货ui*/
class FightSceneUI
{
    /// <summary>
    /// Null until create is first called, so singleton() can return null before then.
    /// </summary>
    static FightSceneUI p_Singleton = null;

    DamageViewer m_DamageViewer;
    DieWarningUI m_DieWarning;
    SlowlyPlay m_SlowlyPlay;//慢镜头放大
    MonsterArrowUI m_MonsterArrow;//面的指针
    GameObject m_Object;


    TopShowManager m_TopShow; //顶层显示
    ShowAttriChange m_AttriShow;//属性变化显示
    ComboShow m_ComboShow;
    RoleBeAttackEff m_RoleBeAttackEff;//被击特效
    FightGoArrow m_FightGoArrow;//去下一个关卡箭头
    /// <summary>
    /// The root sits at the camera's origin with unit scale and no rotation, so sub-UI positions
    /// are relative to that camera.
    /// </summary>
    FightSceneUI(GameObject parentCamera)
    {
        m_Object = new GameObject();
        m_Object.name = "FightUi";
        m_Object.transform.parent = parentCamera.transform;
        m_Object.transform.localPosition = new Vector3(0, 0, 0);
        m_Object.transform.localScale = Vector3.one;
        m_Object.transform.localRotation = Quaternion.identity;

        FTSceneMain mainScene = FTSceneManager.GetManager().getMainScene();
        // Only battle scenes get damage numbers, death warning, enemy arrows, combo and hit
        // effects; every later use of those five fields checks for null.
        if(FTSceneMain.isBattleId(mainScene.id))
        {
            m_DamageViewer = new DamageViewer(m_Object);
            m_DieWarning = new DieWarningUI(m_Object);
            m_MonsterArrow = new MonsterArrowUI(m_Object);
            m_ComboShow = new ComboShow(m_Object);
            m_RoleBeAttackEff = new RoleBeAttackEff(m_Object);
        }

        m_TopShow = new TopShowManager(m_Object);
        m_AttriShow = new ShowAttriChange(m_Object);

        m_SlowlyPlay = new SlowlyPlay();

        // Runs after the sub-UIs have attached their children, so everything created in the
        // constructor renders on the camera's layer; objects added later must copy the layer
        // themselves, as the arrow loader does.
        m_Object.SetLayerRecursively(parentCamera.layer);
    }

    public static FightSceneUI singleton()
    {
        return p_Singleton;
    }

    /// <summary>
    /// Tearing down the old instance first keeps only one root and one set of event registrations
    /// alive.
    /// </summary>
    public static void create(GameObject parentCamera)
    {
        if (p_Singleton != null)
        {
            p_Singleton.destory();
            p_Singleton = null;
        }

        p_Singleton = new FightSceneUI(parentCamera);
    }

    /// <summary>
    /// Releases the sub-UIs that hold events or objects; the monster arrow UI unregisters its
    /// character-create listener here. GameObject.Destroy takes effect at the end of the frame.
    /// </summary>
    public void destory()
    {
        if (m_MonsterArrow != null)
        {
            m_MonsterArrow.destory();
        }

        if (m_Object != null)
        {
            GameObject.Destroy(m_Object);
        }
        if (m_TopShow != null)
        {
            m_TopShow.destory();
        }
        if (m_AttriShow != null)
        {
            m_AttriShow.destroy();
        }

        if (m_DieWarning != null)
        {
            m_DieWarning.destory();
        }
        if (m_SlowlyPlay != null)
        {
            m_SlowlyPlay.destory();
        }

        if (m_FightGoArrow != null)
        {
            m_FightGoArrow.destory();
        }
     
    }

    /// <summary>
    /// The null checks matter because battle-only sub-UIs are absent in other scenes.
    /// </summary>
    public void update()
    {
        if (m_MonsterArrow != null)
        {
            m_MonsterArrow.update();
        }

        if (m_DamageViewer != null)
        {
            m_DamageViewer.update();
        }
        if (m_SlowlyPlay != null)
        {
            m_SlowlyPlay.update();
        }
        if (m_AttriShow != null)
        {
            m_AttriShow.update();
        }
        if (m_TopShow != null)
        {
            m_TopShow.update();
        }
        if (m_ComboShow != null)
        {
            m_ComboShow.update();
        }
        if (m_RoleBeAttackEff != null)
        {
            m_RoleBeAttackEff.update();
        }
        if (m_FightGoArrow != null)
        {
            m_FightGoArrow.update();
        }
    }

    public void showAttriChange(int attri, int val)
    {
        if (m_AttriShow != null)
        {
            m_AttriShow.showChange(attri, val);
        }
    }

    /// <summary>
    /// No null check here; the constructor creates the slow-motion helper in every scene.
    /// </summary>
    public bool slowPlay(float keepTime)
    {
        return m_SlowlyPlay.slowPlay(keepTime);
    }

    public bool slowPlay(float keepTime, SlowlyPlay.ScaleEndDelegate del)
    {
        return m_SlowlyPlay.slowPlay(keepTime, del);
    }

    /// <summary>
    /// Forwards damager before owner, the reverse of this method's parameter order.
    /// </summary>
    public void showDamage(int mageVal, FallenTitan.postAttack damageInfo, Character owner, Character damager)
    {
        if (m_DamageViewer != null)
        {
            m_DamageViewer.showDamage(mageVal, damageInfo, damager, owner);
        }
    }

    public void showBuff(string spriteName, Character owner)
    {
        if (m_DamageViewer != null)
        {
            m_DamageViewer.showBuff(spriteName, owner);
        }
    }

    public void showBeAttackImage(Character hiter, GameObject damager)
    {
        if (m_RoleBeAttackEff != null)
        {
            m_RoleBeAttackEff.showBeAttackImage(hiter, damager);
        }
    }

    /// <summary>
    /// Turns a grayscale image effect on or off for both the scene camera and the UI camera.
    /// Enabling adds the component only where it is missing, so repeated calls do not stack
    /// effects; if the shader cannot be found, nothing changes. Disabling removes whatever effect
    /// is present.
    /// </summary>
    public void setScreenGray(bool b)
    {
        Camera mainCamera = FallenTitan.FTCharacterManager.GetManager().GetScene().getSceneCamera();
		Camera uiCamera = FallenTitan.FTCharacterManager.GetManager().GetScene().getUICamera();
        if (b)
        {
            Shader shader = Shader.Find("Hidden/Grayscale Effect");
            if (shader == null)
            {
                return;
            }
            if (mainCamera != null && mainCamera.gameObject.GetComponent<GrayscaleEffect>() == null)
            {
                GrayscaleEffect effect = mainCamera.gameObject.AddComponent<GrayscaleEffect>();
                effect.shader = shader;
            }
			if (uiCamera != null && uiCamera.gameObject.GetComponent<GrayscaleEffect>() == null)
			{
				GrayscaleEffect effect = uiCamera.gameObject.AddComponent<GrayscaleEffect>();
				effect.shader = shader;
			}
        }
        else
        {
            if (mainCamera != null)
            {
                GrayscaleEffect effect = mainCamera.gameObject.GetComponent<GrayscaleEffect>();
                if (effect != null)
                {
                    GameObject.Destroy(effect);
                }
            }
			if (uiCamera != null)
			{
				GrayscaleEffect effect = uiCamera.gameObject.GetComponent<GrayscaleEffect>();
				if (effect != null)
				{
					GameObject.Destroy(effect);
				}
			}
        }
    }
	
	public void showExpGetEff()
	{
		// FightSceneUI is not a MonoBehaviour, so the scene manager hosts the coroutine.
		FTSceneManager.GetManager().StartCoroutine(showExpMainUIEffect());
	}
	
	/// <summary>
	/// Loads the experience effect prefab under the main scene's effect anchor, then starts it at
	/// the x position matching how full the current level's experience bar is. A missing scene,
	/// anchor or prefab logs an error and ends the coroutine.
	/// </summary>
	System.Collections.IEnumerator showExpMainUIEffect()
	{
		FTSceneMain mainScene = FTSceneManager.GetManager().getMainScene();
		if (mainScene == null)
		{
			Helper.LogError("showExpMainUIEffect error,main scene not exists");
			yield break;
		}
		Transform effParent = mainScene.transform.Find("ui/effectCamera/effectAnchor");
		if (effParent == null)
		{
			Helper.LogError("showExpMainUIEffect error,parent not find");
			yield break;
		}
		GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
		yield return mainScene.StartCoroutine(Helper.loadObject("ui/expMainUiEff.prefab",holder,effParent.gameObject));
		if (holder.obj == null)
		{
			Helper.LogError("showExpMainUIEffect error,prefab load failed");
			yield break;
		}
		GetItemEff effControler = holder.obj.GetComponent<GetItemEff>();
		
		// cur_value is experience earned inside the current level and thevalue is that level's
		// requirement; at level 3 with 650 total exp, a previous-level total of 500 and a
		// requirement of 300, the percent is 150 / 300 = 0.5.
		long cur_value = 0;
		long thevalue = 0;
		localItem upgrade_table;
		LocalConifg.getInstance().getLocalItem("type_playerupgrade", Convert.ToUInt32(FTPlayerLocal.roleInfo.m_Level), out upgrade_table);
		// Level 1 has no previous row, so total experience is already the progress within the
		// level.
		if (FTPlayerLocal.roleInfo.m_Level > 1) {
		localItem temp_table;
		LocalConifg.getInstance().getLocalItem("type_playerupgrade", Convert.ToUInt32(FTPlayerLocal.roleInfo.m_Level - 1), out temp_table);
				if (temp_table != null && temp_table.read()) {
						long total_value = temp_table.getByColumnName("totalexp", 0);
						cur_value = FTPlayerLocal.roleInfo.m_exp - total_value;
				}
				// Closed whether or not the read succeeded.
				if (temp_table != null) {
						temp_table.close ();
				}
		} else {
				cur_value = FTPlayerLocal.roleInfo.m_exp;
		}

		if (upgrade_table != null && upgrade_table.read()) {
				thevalue = upgrade_table.getByColumnName("exp", 0);
		}
		if (upgrade_table != null) {
				upgrade_table.close();
		}

		float expPercent = 0f;
		// A missing or unread requirement row leaves thevalue at 0, which yields 0 percent instead
		// of a division by zero.
		if(thevalue != 0)
		{
			expPercent = cur_value / (float)thevalue;
		}

		float exp_w = 960 * FTSceneManager.screenScale;
		// Turns the percentage into an offset from the screen center; with exp_w 960 on a
		// 1280-wide screen, 0.25 gives 240 - (640 - 160) = -240. Screen.width / 2 is integer
		// division.
		float w = exp_w * expPercent - (Screen.width / 2 - (Screen.width - exp_w) / 2); 
		// y is half the screen height below the center.
		effControler.init(new Vector2(w, -Screen.height / 2));
	}

    /// <summary>
    /// Does nothing outside battle, where the combo display is not built.
    /// </summary>
    public void showCombo(uint comboNum)
    {
        if (m_ComboShow == null)
        {
            return;
        }
        m_ComboShow.showCombo(comboNum);
    }

    public FightGoArrow getFightGoArrow()
    {
        return m_FightGoArrow;
    }
}
