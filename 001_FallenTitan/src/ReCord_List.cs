/*
 * Shows the points-exchange records for one Id. Setting the static is_update makes Update register
 * with the shop model for Return_Records and request the records. Each reply clones a hidden
 * template row for every non-null record into a grid and repositions it.
 */
using UnityEngine;
using PBMessage;
using System.Collections.Generic;
using ZalveFen;
using FallenTitan;
//积分兑换点列表
public class ReCord_List : MonoBehaviour {
    public  GameObject parent_obj;
    private BaseModel model;
    public  int       Id;
    private GameObject goods;
    public static bool is_update = false;

    void Start()
    {
        // Start raises the flag, so the first Update sends the request.
        is_update = true;


    }
    

    // Update is called once per frame
    void Update()
    {
        if (is_update)
        {
            Enable();
            is_update = false;
        }
    }

    void Enable()
    {
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Shop);
        if (model == null)
        {
            return;
        }

        goods = transform.Find("record/record_panel/record_list/goods_1").gameObject;
        if (goods == null)
        {
            return;
        }
        // The template row is hidden and used only as the source for clones.
        goods.SetActive(false);


        model.RegisterViewObject("Return_Records", gameObject);
        model.notifyfunction("requestScoreRecord", (uint)Id);
    }

    private void Return_Records(List<ReCord> cords)
    {
        int index = 0;
        if(cords.Count <= 0)
        {
            return;
        }
        UILabel back_label = transform.Find("is_no").GetComponent<UILabel>();
        if(back_label !=null)
        {
            back_label.gameObject.SetActive(false);
        }
        // Records are walked from the end of the list backwards, and index counts only non-null
        // records, so the last record gets row 1.
        for (int i = cords.Count - 1; i >= 0; i--)
        {
            ReCord cord = cords[i];
            if (cord == null)
            {
                continue;
            }
            index++;
            Update_record(index, cord);
        }
        UIGrid grid = parent_obj.transform.GetComponent<UIGrid>();
        grid.Reposition();
    }

    private void Update_record(int index,ReCord cord)
    {
        GameObject copyobj =  Instantiate(goods) as GameObject;
        copyobj.SetActive(true);
        // Names are zero-padded to ten digits, such as 0000000003, so sorting by name keeps
        // numeric order.
        copyobj.name = index.ToString("D10");
        copyobj.transform.parent      =parent_obj.transform;
        copyobj.transform.localPosition=goods.transform.localPosition;
        copyobj.transform.localScale   = goods.transform.localScale;
        copyobj.transform.position = goods.transform.position;
        UILabel scoreLabel =  copyobj.transform.Find("title_1").GetComponent<UILabel>();
        UILabel scorevalLabel = copyobj.transform.Find("title_2").GetComponent<UILabel>();
        UILabel timeLabel     = copyobj.transform.Find("title_3").GetComponent<UILabel>();
        scoreLabel.text       = cord.m_scoreval.ToString();
        scorevalLabel.text    = cord.m_scoreval.ToString();
        // The first ten characters of m_time, in yyyy-MM-dd form, are split on dashes into three
        // parts and joined with localized year, month and day units.
        string[] str = cord.m_time.Substring(0, 10).Split('-');
        timeLabel.text = str[0]+Localization.Localize("year")+str[1]+Localization.Localize("month")+str[2]+Localization.Localize("day"); ;
    }
}
