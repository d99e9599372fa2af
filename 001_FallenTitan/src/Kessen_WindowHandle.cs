/*
 * Fills a ranked list panel. Awake registers for recieveRankList and caches the player's own rank
 * label. Each received list removes the previous rows and clones the row template once per entry,
 * and closing hides the panel and removes the rows. m_ListCount carries the row count from one
 * list to the next removal.
 */
using UnityEngine;
using FallenTitan;
using PBMessage;
using ZalveFen;

/// <summary>
/// 竞技场，排名PVP
/// </summary>

public class Kessen_WindowHandle : MonoBehaviour
{
    private BaseModel model;
	private UILabel myRankLabel;
	/// <summary>
	/// Number of rows made for the last list, passed to DestroyClone on the next list or on close.
	/// </summary>
	private int m_ListCount=0;

    void Start()
    {
        //窗口声音
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }

    void Awake()
    {
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Kessen);
        if (model != null)
        {
            model.RegisterViewObject("recieveRankList", gameObject);
        }
        Transform m_obj = transform.Find("Panel/Anchor/myrank/label");
        if (m_obj != null)
        {
            myRankLabel = m_obj.GetComponent<UILabel>();
        }
    }
	
	/// <summary>
	/// 关闭
	/// </summary>
	/// <param name="obj"></param>
	void closeRankListWindow(GameObject obj)
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
		this.transform.gameObject.SetActive(false);
		Transform rankList = transform.Find("Panel/Anchor/Panel-Content/rankList/list");
		MathOperation.DestroyClone(rankList,m_ListCount);
	}
	
	void recieveRankList(GM_TopFightRank pdata)
	{
		Transform rankList = transform.Find("Panel/Anchor/Panel-Content/rankList/list");
		MathOperation.DestroyClone(rankList, m_ListCount);
		m_ListCount = pdata.rankdata.Count;
		// Summary joins localized entries 19, 17 and 18 with the player's rank, percentile and
		// score.
		myRankLabel.text = InitLocalize(19) + ": " + pdata.myrank.ToString() + "(" + pdata.myrankpercent.ToString() + "%)" + InitLocalize(17) + " , " + pdata.myrankscore.ToString() + InitLocalize(18);
		// Entries are read in order through j. Entry j is cloned as list(j+1), shifted 42*j units
		// down and ranked j+1, so the third entry becomes list3, 84 units down, rank 3.
		for (int i = m_ListCount - 1, j = 0; i >= 0; i--, j++)
		{
			GM_TopFightRankSingle data = pdata.rankdata[j];
			if (j >= m_ListCount)
			{
				break;
			}
			Transform elem = MathOperation.Clone(rankList, string.Join(string.Empty, new string[] { rankList.name, (j + 1).ToString() })).transform;
			elem.localPosition -= (42 * j) * Vector3.up;
			UILabel professLabel = elem.Find("L_profession").GetComponent<UILabel>();
			UILabel rankLabel = elem.Find("L_rank").GetComponent<UILabel>();
			UILabel roleNameLabel = elem.Find("L_roleName").GetComponent<UILabel>();
			UILabel serverLabel = elem.Find("L_server").GetComponent<UILabel>();
			UILabel scoreLabel = elem.Find("L_winpoint").GetComponent<UILabel>();
			Transform detailButton = elem.Find("detail");
			if (detailButton != null)
			{
				detailButton.gameObject.SetActive(true);
			}

			string prosText = Localization.Localize("professional " + data.proffession.ToString());
			SetLabelText(professLabel, prosText);
			SetLabelText(rankLabel, (j + 1).ToString());
			SetLabelText(roleNameLabel, data.name);
			SetLabelText(serverLabel, data.servername);
			SetLabelText(scoreLabel, data.score.ToString());	
		}

	}

	/// <summary>
	/// Skips a missing label.
	/// </summary>
	void SetLabelText(UILabel label, string text)
	{
		if (label == null)
		{
			return;
		}
		label.text = text; 
	}

	string InitLocalize(int num)
	{
		return Localization.Localize("topfight result " + num);
	}
}
