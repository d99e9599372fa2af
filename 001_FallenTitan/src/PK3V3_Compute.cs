/*
 * Fills the 3V3 result window from a GM_3v3BattleResult. Init has to be called with the result
 * after the window loads: it caches the panel, the Fail and Win views and the Item row template,
 * then runs ShowRank. ShowRank clones one row per player into a red column or a blue column and
 * turns on Win or Fail for the local player. Closing plays a sound, asks the logic server for the
 * 3V3 house info and closes the enclosing GTWindow.
 */
using UnityEngine;
using ZalveFen;
using PBMessage;
using FallenTitan;
public class PK3V3_Compute : MonoBehaviour {

    private enum ComputeType : int
    {
        Fail = 0,
        Win,
    }

    private GM_3v3BattleResult _BattleInfo;
    //最终位置
    private int _RedPosY;
    private int _BluePosY;
    /// <summary>
    /// Holds -1 until ShowRank finds the local player; if they are absent it stays -1, which leads
    /// to Fail.
    /// </summary>
    private int _MYTeam;

    //面板
    private Transform _Panel;

    //面板类型
    private Transform _Fail;
    private Transform _Win;

    //物品
    private Transform _Item;

    //数据
    private PK3V3_Model _PK3V3_Model;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// The window to close is found among this object's parents, not taken from obj.
    /// </summary>
    private void CloseWindows(GameObject obj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));

        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        client.SendMessageEmpty((int)GameMessage.GM_REQUEST_3V3HOUSEINFO);

        GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);
        if (window != null)
        {
            GTWindowManager.CloseWindow(ref window);
        }
    }
    public void Init(GM_3v3BattleResult p)
    {
        _BattleInfo = p;
        _RedPosY = 113;
        _BluePosY = -70;
        _MYTeam = -1;
        _PK3V3_Model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_PK3V3) as PK3V3_Model;

        _Panel = gameObject.transform.Find("Camera/Anchor/Panel");
        if (_Panel == null)
        {
            Helper.Log("PK3V3_Compute Load Panel Error");
            // Without the panel, nothing else is cached and ShowRank does not run.
            return;
        }
        _Fail = _Panel.transform.Find("Fail");
        if (_Fail == null)
        {
            Helper.Log("PK3V3_Compute Load Fail Error");
        }
        _Win = _Panel.transform.Find("Win");
        if (_Win == null)
        {
            Helper.Log("PK3V3_Compute Load Win Error");
        }
        _Item = _Panel.transform.Find("Function/Item");
        if (_Item == null)
        {
            Helper.Log("PK3V3_Compute Load Item Error");
        }

        ShowRank();
    }

    private void ShowRank()
    {
        int RedCount = 0;
        int BlueCount = 0;
        for (int i = 0; i < _BattleInfo.resultsingle.Count; i++)
        {
            GM_3v3ResultSingle rs = _BattleInfo.resultsingle[i];
            if (rs.roleID == FTPlayerLocal.roleInfo.m_RoleID)
            {
                _MYTeam = rs.teamtype;
            }
            if (rs.teamtype == 0)
            {
                // Example: the third red player gets y = 113 - 2*45 = 23, and the second blue
                // player gets -70 - 45 = -115.
                Transform ranking = CloneItem(_RedPosY - RedCount * 45, i);
                SetRankingInfo(ranking, rs);
                RedCount++;
            }
            else
            {
                Transform ranking = CloneItem(_BluePosY - BlueCount * 45, i);
                SetRankingInfo(ranking, rs);
                BlueCount++;
            }
        }

        // A winteamtype of -1 shows Fail to everyone; otherwise Win appears only when the local
        // team matches.
        if (_BattleInfo.winteamtype == -1)
        {
            _Fail.gameObject.SetActive(true);
        }
        else
        {
            if (_MYTeam == _BattleInfo.winteamtype)
            {
                _Win.gameObject.SetActive(true);
            }
            else
            {
                _Fail.gameObject.SetActive(true);
            }
        }
        
    }

    private Transform CloneItem(int y,int index)
    {
        // The clone is named Item plus its index in resultsingle, keeps the template's X and Z,
        // and is switched on.
        GameObject C_obj = PublicFunc.CloneGameObject(_Item.parent.gameObject, _Item.gameObject, "Item" + index);
        Vector3 re = _Item.localPosition;
        re.y = y;
        C_obj.transform.localPosition = re;
        C_obj.SetActive(true);
        return C_obj.transform;
    }

    private void SetRankingInfo(Transform obj,GM_3v3ResultSingle ra)
    {
        if (ra.teamtype == 0)
        {
            Transform r = obj.Find("Red");
            if (r != null)
            {
                r.gameObject.SetActive(true);
            }
        }
        else
        {
            Transform b = obj.Find("Blue");
            if (b != null)
            {
                b.gameObject.SetActive(true);
            }
        }
        // Only the local player's row activates its PK_zijidi child.
        if (ra.roleID == FTPlayerLocal.roleInfo.m_RoleID)
        {
            Transform s = obj.Find("PK_zijidi");
            if (s != null)
            {
                s.gameObject.SetActive(true);
            }
        }
        Transform name = obj.Find("name");
        if (name != null)
        {
            name.GetComponent<UILabel>().text = ra.name;
        }
        Transform ero = obj.Find("profession");
        if (ero != null)
        {
            // Profession text is looked up by the key "professional " followed by the profession
            // value.
            ero.GetComponent<UILabel>().text = Localization.Localize("professional " + ra.profession);
        }
        Transform level = obj.Find("level");
        if (level != null)
        {
            level.GetComponent<UILabel>().text = "" + ra.level;
        }
        Transform kill = obj.Find("kill");
        if (kill != null)
        {
            kill.GetComponent<UILabel>().text = "" + ra.kill;
        }
        Transform die = obj.Find("die");
        if (die != null)
        {
            die.GetComponent<UILabel>().text = "" + ra.die;
        }
        Transform help = obj.Find("help");
        if (help != null)
        {
            help.GetComponent<UILabel>().text = "" + ra.assist;
        }
        Transform count = obj.Find("Count");
        if (count != null)
        {
            string str = string.Empty;
            str = "" + ra.score;
            // Extra score is appended inside an NGUI color tag only when it is positive: score 30
            // with extrascore 5 shows 30 followed by (+5) in that color.
            if (ra.extrascore > 0)
            {
                str = str + "[29ff49](+" + ra.extrascore + ")";
            }
            count.GetComponent<UILabel>().text = str;
        }
    }
}
