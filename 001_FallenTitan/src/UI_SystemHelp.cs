/*
 * Builds the help window from local database rows. For ids 1 to 11 it loads a title and a text,
 * clones one tab per id and shows the text of the clicked tab. Each tab is named by its id, so
 * ClickHelpBtn can map a click back to its entry in helpDic.
 */
using ZalveFen;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public class UI_SystemHelp : MonoBehaviour {
	Dictionary<Help_Layer, List<string>> helpDic;
	UILabel contentLabel;
	GameObject lastClickObj;
	UIDraggablePanel contentPanel;
	
	void Start () {
		LocalConifg.getInstance().open("game.db");
		helpDic = new Dictionary<Help_Layer, List<string>>();
		Transform btn = transform.Find("Camera/Panel/left/Panel/offset/Checkbox");
		// The first tab stays in place and is checked and shown. Each later tab moves down 83
		// units per step, so id 3 sits 166 units below the template.
		for (int i = 1; i < 12; i++) {
			Help_Layer layer = (Help_Layer)i;
			helpDic.Add(layer, GetHelpText(layer));
			Transform checkbox = MathOperation.Clone(btn, i.ToString()).transform;
			UIButtonMessage btnMsg = checkbox.gameObject.AddComponent<UIButtonMessage>();
			btnMsg.target = gameObject;
			btnMsg.functionName = "ClickHelpBtn";
			checkbox.GetComponentInChildren<UILabel>().text = helpDic[(Help_Layer)i][0];
			if (i == 1) {
				UICheckbox checkBox = checkbox.GetComponent<UICheckbox>();
				checkBox.startsChecked = true;
				ClickHelpBtn(checkbox.gameObject);
			} else {
				checkbox.localPosition -= (83 * (i - 1)) * Vector3.up;
			}
		}
		TweenAlpha[] ta = transform.GetComponentsInChildren<TweenAlpha>();
		foreach (TweenAlpha item in ta) {
			item.enabled = true;
		}
	}
	
	/// <summary>
	/// Returns [name, remark] for the row with this id, or null when no row is read. Literal
	/// backslash-t sequences in the remark become runs of spaces. The reader is closed whenever one
	/// was returned.
	/// </summary>
	public List<string> GetHelpText(Help_Layer layer)
	{
		int x = (int)layer;
		localItem item = null;
		string sql = "select * from type_systemremark where id = " + x;
		List<string> list = null;
		if (LocalConifg.getInstance().getLocalItem(sql,out item)){
			if (item.read()){
				if (list == null){
					list = new List<string>();
				}
				list.Add(item.getByColumnName("name",string.Empty));
				string s = item.getByColumnName("remark",string.Empty);
				s = Regex.Replace(s, "\\\\t", "       ");
				list.Add(s);
			}
		}
		if (item != null){
			item.close();
		}
		return list;
	}
	
	/// <summary>
	/// A second click on the same tab is ignored. The content panel and label are found once; the
	/// scroll position is reset before the new text is shown.
	/// </summary>
	void ClickHelpBtn(GameObject go) {
		if (lastClickObj != go) {
			lastClickObj = go;
		} else {
			return;
		}
		int id;
		if (!int.TryParse(go.name, out id)) { return; }
		if (helpDic.ContainsKey((Help_Layer)id)) {
			if (contentLabel == null) {
				Transform content = transform.Find("Camera/Panel/right/Panel");
				contentPanel = content.GetComponent<UIDraggablePanel>();
				contentLabel = content.GetComponentInChildren<UILabel>();
			}
			contentPanel.ResetPosition();
			contentLabel.text = helpDic[(Help_Layer)id][1];
			contentLabel.MakePixelPerfect();
		}
	}
}
