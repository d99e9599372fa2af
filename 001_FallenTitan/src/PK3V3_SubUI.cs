/*
 * Drives the 3v3 room-selection window. Start registers this object with the 3v3 model under
 * "CreateOrAdd", so the server's reply to a start request reaches CreateOrAdd, and it finds the
 * Matching, Create and Search panels. The buttons switch from Matching to Create or Search, choose
 * a battle kind and send the start request through Load3V3Start. _kind records which panel is
 * showing, so ChangeSelectSprite highlights buttons in the right panel. A reply of 2 asks for
 * confirmation before a new room is requested.
 */
using UnityEngine;
using PBMessage;
using ZalveFen;
using FallenTitan;

public class PK3V3_SubUI : MonoBehaviour
{
    private enum UI_Kind
    {
        Matching = 0,
        Create,
        Search
    }

    /// <summary>
    /// Values start at 1 because they build the button paths "Function/Button1" and up in
    /// ChangeSpriteByBool; the request's type counts from 0 (random 0, life 1, king 2).
    /// </summary>
    private enum Battle_Kind
    {
        Type_Random = 1,
        Type_Life,
        Type_King,
    }

    /// <summary>
    /// The panel currently shown. It starts at Matching and changes only through PressCreate or
    /// PressSearch.
    /// </summary>
    private UI_Kind _kind;
    /// <summary>
    /// The selected battle kind, which starts at Type_Random and is read by Load3V3Start.
    /// </summary>
    private Battle_Kind _battle_Kind;

    Transform Panel;
    Transform Matching;
    Transform Create;
    Transform Search;
    PK3V3_Model _PK3V3_Model;

	/// <summary>
	/// Each missing child stops the lookups after it, and only a missing Panel is logged.
	/// Registration with the model happens before these checks, so replies are received even if
	/// lookups fail.
	/// </summary>
	void Start()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        _kind = UI_Kind.Matching;
        _battle_Kind = Battle_Kind.Type_Random;
        _PK3V3_Model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_PK3V3) as PK3V3_Model;
        if (_PK3V3_Model != null)
        {
            _PK3V3_Model.RegisterViewObject("CreateOrAdd",gameObject);
        }
        
        Panel = gameObject.transform.Find("Camera/Anchor/Panel");
        if(Panel == null)
        {
            Helper.Log("PK3V3_SubUI Load Panel Error");
            return;
        }

        Matching = Panel.Find("Matching");
        if (Matching == null)
        {
            return; 
        }

        Create = Panel.Find("Create");
        if (Create == null)
        {
            return;
        }

        Search = Panel.Find("Search");
        if (Search == null)
        {
            return;
        }
	}
	
	void Update()
    {
	
	}

    /// <summary>
    /// The argument is ignored: the window that contains this object is the one closed.
    /// </summary>
    void CloseWindows(GameObject obj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        GTWindow Window = NGUITools.FindInParents<GTWindow>(gameObject);
        if (Window != null)
        {
            GTWindowManager.CloseWindow(ref Window);
        }
    }

    /// <summary>
    /// IsJoin is sent as newhouse, so true asks for a new room and false asks to join one; the
    /// chosen battle kind is sent as type.
    /// </summary>
    void Load3V3Start(bool IsJoin)
    {
        GM_RequestStart3V3 Info = new GM_RequestStart3V3();
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        Info.type = (uint)_battle_Kind - 1;
        Info.newhouse = IsJoin;
        client.SendProtoBuf<GM_RequestStart3V3>((int)GameMessage.GM_REQUEST_TAKE3V3HOUSE, Info);
    }

    /// <summary>
    /// Result 0 closes this window and 1 shows a floating error text. Result 2 opens an OK/Cancel
    /// dialog whose OK sends a new-room request through SearchSureClick. Any other result does
    /// nothing.
    /// </summary>
    void CreateOrAdd(GM_ReturnStart3V3 ReturnInfo)
    {
        switch (ReturnInfo.result)
        {
            case 0:
                CloseWindows(null);
                break;
            case 1:
                string s = Localization.Localize("PK3V3_EnterError");            
                PublicFunc.AddFlySpriteAndLabel(s, Panel,gameObject.transform).PrepareFly();               
                break;
            case 2:
                ZalveFen.GTWindowManager.DialogBox(ZalveFen.GTSceneManager.GetManager().GetCurrentScene(), Localization.Localize("PK3V3_CreateTip"), GTDialog.DialogStyle.OKCancel, new GTDialog.Callback(SearchSureClick));
                break;
        }
    }

    /// <summary>
    /// Hides Matching and shows the Create panel, so later kind changes are highlighted there.
    /// </summary>
    void PressCreate(GameObject obj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        Matching.gameObject.SetActive(false);
        Create.gameObject.SetActive(true);
        _kind = UI_Kind.Create;
    }

    void PressAdd(GameObject obj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        Load3V3Start(false);
    }

    void PressSearch(GameObject obj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        Matching.gameObject.SetActive(false);
        Search.gameObject.SetActive(true);
        _kind = UI_Kind.Search;
    }

    /// <summary>
    /// Returns early when the kind is already selected, so the same button is not unhighlighted and
    /// highlighted again.
    /// </summary>
    void PressRandom(GameObject obj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        if (_battle_Kind == Battle_Kind.Type_Random) return;
        ChangeSelectSprite(Battle_Kind.Type_Random);
    }

    void PressLife(GameObject obj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        if (_battle_Kind == Battle_Kind.Type_Life) return;
        ChangeSelectSprite(Battle_Kind.Type_Life);
    }

    void PressKing(GameObject obj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }

    void PressGen(GameObject obj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        Load3V3Start(true);
    }

    /// <summary>
    /// Sends a join request, unlike PressAdd without the sound.
    /// </summary>
    void PressSearchEntrance(GameObject obj)
    {
        Load3V3Start(false);
    }

    private void SearchSureClick(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            Load3V3Start(true);
        }
    }

    /// <summary>
    /// Order matters: the old kind's button is unhighlighted while _battle_Kind still holds it, and
    /// only then is the new kind stored. Example on the Create panel, going from Random to Life:
    /// Button1 gets PK_btn and Button2 gets PK_btn-1. On the Matching panel only the stored kind
    /// changes.
    /// </summary>
    void ChangeSelectSprite(Battle_Kind k)
    {
        switch(_kind)
        {
            case UI_Kind.Create:
                ChangeSpriteByBool(Create,(int)_battle_Kind,false);
                ChangeSpriteByBool(Create,(int)k,true);
                break;
            case UI_Kind.Search:
                ChangeSpriteByBool(Search,(int)_battle_Kind,false);
                ChangeSpriteByBool(Search, (int)k, true);
                break;
        }
        _battle_Kind = k;
    }

    /// <summary>
    /// If the path or the UISprite is missing, the sprite is left unchanged. PK_btn-1 marks the
    /// selected button and PK_btn the unselected one.
    /// </summary>
    void ChangeSpriteByBool(Transform parent,int Index,bool isS)
    {
        Transform Select_B = parent.Find("Function/Button"+Index+"/Background");
        if (Select_B != null)
        {
            UISprite sp = Select_B.GetComponent<UISprite>();
            if (isS)
            {
                if (sp != null) sp.spriteName = "PK_btn-1";
            }
            else
            {
                if (sp != null) sp.spriteName = "PK_btn";
            }
        }
    }
}
