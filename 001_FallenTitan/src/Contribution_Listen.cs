/*
 * Shows the union contribution ranking. Each time the object is enabled it asks the union model
 * for the ranking. returnAllContribution then replaces the earlier rows with one clone of a hidden
 * template per entry.
 */
using System.Collections.Generic;
using UnityEngine;
using PBMessage;
using ZalveFen;
using FallenTitan;

public class Contribution_Listen : MonoBehaviour
{
	BaseModel model;
	GameObject template_obj;
	List<GameObject> obj_list;
	void Start()
	{
	}
	void OnEnable()
	{
		// Setup runs only on the first enable, since model doubles as the flag, so the list is not
		// recreated and the registration is not repeated.
		if (model == null)
		{
			obj_list = new List<GameObject>();
			model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union);
			model.RegisterViewObject("returnAllContribution", gameObject);
		}
		if (template_obj == null)
		{
			template_obj = transform.Find("Details/offset/template").gameObject;
			template_obj.SetActive(false);
		}	
		model.notifyfunction("requestPresentRank", null);		
	}
	// Update is called once per frame
	void Update()
	{
	
	}
	void returnAllContribution(GM_AllPresent allPresent)
	{
		for (int i = 0; i < obj_list.Count; i++)
		{
			DestroyImmediate(obj_list[i]);
		}
		obj_list.Clear();
		// Rows sit 56 units apart by index i, so a skipped null entry leaves an empty slot. The
		// job label key is job plus job+1, so job 0 looks up job 1.
		for (int i = 0; i < allPresent.ranks.Count; i++)
		{
			GM_GangPresentRank rank = allPresent.ranks[i];
			if (rank == null)
			{
				continue;
			}
			GameObject obj = Instantiate(template_obj) as GameObject;
			obj.SetActive(true);
			obj.transform.parent = template_obj.transform.parent;
			obj.transform.localPosition = Vector3.down * 56 * i;
			obj.transform.localScale = Vector3.one;
			UILabel nameLabel = obj.transform.Find("name").GetComponent<UILabel>();
			nameLabel.text = rank.name;
			UILabel honorLabel = obj.transform.Find("honor").GetComponent<UILabel>();
			honorLabel.text = rank.present.ToString();
			UILabel jobLabel = obj.transform.Find("job").GetComponent<UILabel>();
			jobLabel.text = Localization.Localize("job "+(rank.job+1).ToString());
			UILabel rankLabel = obj.transform.Find("rank").GetComponent<UILabel>();
			rankLabel.text = rank.rank.ToString();
			obj_list.Add(obj);
		}
	}		
	
}
