/*
 * Backs a smithy inlay window. Awake publishes the instance in the static smithyScript, fetches
 * the smithy and equip-extras models and opens game.db, and Start falls back to the current scene.
 * The AddFly methods clone template children under "right/" into floating label or sprite objects
 * and hand them to the shared FlyWordCache, which they return to the caller. FadeOut and the close
 * helpers shut the window through GTWindowManager, and OnDestroy clears shared state.
 */
using System;
using ZalveFen;
using UnityEngine;

public class Inlay_Common : MonoBehaviour 
{
    private Transform cloneObj;
    private Transform cloneObj2;
    public Smithy_Model localModel = null;
	public GTScene scene;
    /// <summary>
    /// Static handle to the live instance, set in Awake and cleared in OnDestroy only when
    /// UI_Smithy_Common.smithyScript is null.
    /// </summary>
    public static Inlay_Common smithyScript;
    public EquipExtras_Model epModel;
    void Awake()
    {
        smithyScript = this;
        ModelManager ma = ModelManager.GetModelManager();
        // A model assigned in the inspector is kept; the model manager is asked only when none is
        // set.
        if (localModel == null)
        {
            localModel = ma.GetModelByName(Model_Type.Model_Smithy) as Smithy_Model;
        }
        epModel = ma.GetModelByName(Model_Type.Model_EquipExtras) as EquipExtras_Model;
        String gamedb = "game.db";
        LocalConifg.getInstance().open(gamedb);
    }
    void Start()
    {
        if (scene == null)
        {
            scene = GTSceneManager.GetManager().GetCurrentScene();           
        }
    }
    void OnDestroy()
	{
        UtilityDialogFactory.CloseOpenDialog();
		// The shared cleanup runs only when UI_Smithy_Common has no instance: stopping the "send"
		// and "clickequip" waits, clearing the fly-word cache and zeroing sendPackNum. So
		// destroying this window while that script's instance exists leaves that state in place.
		if (UI_Smithy_Common.smithyScript == null)
		{
			Wait.stopWait("send");
            smithyScript = null;
			StopRotate();
			FlyWordCache.GetInstance().ClearCache();
			localModel.sendPackNum=0;

		}		    
	}
    private void FadeOut(GameObject go)
    {
        TweenAlpha[] talphas = transform.GetComponentsInChildren<TweenAlpha>();
        if (talphas != null)
        {
            // Only the first tween found gets this object as receiver, so the window closes
            // through CloseWin once that tween finishes.
            for (int i = 0; i < talphas.Length; i++)
            {
                if (i == 0)
                {
                    talphas[i].eventReceiver = this.gameObject;
                    talphas[i].callWhenFinished = "CloseWin";
                }
            }
        }
        else
        {
            CloseWin();
        }
    }
    private void CloseWin()
    {
        CloseWindow(null);
    }
    private void CloseWindow(GameObject go)
    {
        GTWindowManager.closeWindow(this.gameObject);
    }
    public FlyWordCache AddFlyLabel(string content, Transform parent)
    {
        FlyWordCache cache = FlyWordCache.GetInstance();

        // The label template is looked up once and cached. With no parent, the clone is made from
        // the template's name instead of being placed under a parent transform.
        if (cloneObj == null)
        {
            cloneObj = transform.Find("right/fly_label_clone");
        }
        GameObject flyLabelClone;
        if (parent == null)
        {
            flyLabelClone = MathOperation.Clone(cloneObj, cloneObj.name);
        }
        else
        {
            flyLabelClone = MathOperation.Clone(cloneObj, parent);
        }
        flyLabelClone.transform.Find("Label").GetComponent<UILabel>().text = content;
        cache.AddFlyWord(flyLabelClone);
        return cache;
    }

    public FlyWordCache AddFlySprite(UIAtlas atlas, string[] spriteNameArray, Transform parent)
    {
        FlyWordCache cache = FlyWordCache.GetInstance();
        // This local shadows the cloneObj field, so the sprite template is looked up again on
        // every call.
        Transform cloneObj = transform.Find("right/fly_sprite_clone");
        GameObject flySpriteClone;
        if (parent == null)
        {
            flySpriteClone = MathOperation.Clone(cloneObj, cloneObj.name);
        }
        else
        {
            flySpriteClone = MathOperation.Clone(cloneObj, parent);
        }
        UISprite[] sprs = flySpriteClone.GetComponentsInChildren<UISprite>(true);
        int index = 0;
        // Names are applied in order to the clone's UISprite children, inactive ones included.
        foreach (string node in spriteNameArray)
        {
            sprs[index].atlas = atlas;
            sprs[index].spriteName = node;
            sprs[index].MakePixelPerfect();
            ++index;
        }
        // With two or more sprites, the first moves 100 units left and the second sits 145.8 to
        // its right: a first sprite at x = 0 ends at -100 and the second at 45.8.
        if (index > 1)
        {
            sprs[0].transform.localPosition -= 100 * Vector3.right;
            sprs[1].transform.localPosition = sprs[0].transform.localPosition + 145.8f * Vector3.right;
        }
        cache.AddFlyWord(flySpriteClone);
        return cache;
    }

    public FlyWordCache AddFlySpriteAndLabel(string content, Transform parent)
    {
        FlyWordCache cache = FlyWordCache.GetInstance();
        // Cached in its own field, separate from the label-only template.
        if (cloneObj2 == null)
        {
            cloneObj2 = transform.Find("right/fly_sprite_label_clone");
        }
        GameObject flySpLabelClone;
        if (parent == null)
        {
            flySpLabelClone = MathOperation.Clone(cloneObj2, cloneObj2.name);
        }
        else
        {
            flySpLabelClone = MathOperation.Clone(cloneObj2, parent);
        }
        flySpLabelClone.transform.Find("Label").GetComponent<UILabel>().text = content;

        cache.AddFlyWord(flySpLabelClone);
        return cache;
    }

    private void StopRotate()
    {    
        Wait.stopWait("clickequip");            
    }
}
