/*
 * Fills and sizes the title detail window. On Start it finds the info panel, fills it from the
 * detail held by Title_dialog_manager, and registers its own GTWindow with the manager so the
 * manager can close it. UpdateTitleinfo sets the name, icon, attribute and method text, lays out
 * the table again, and measures how far the second label reaches downward. SetUIShowInfoData then
 * stretches the background and moves the bottom line and unequip button to that depth. Both button
 * handlers play a sound and close the dialog through the manager.
 */
using UnityEngine;
using PBMessage;
using ZalveFen;


public class Title_show_dialog : MonoBehaviour 
{
	private Transform m_infopanel;
	
	private GTWindow m_gtwindow;

	// Use this for initialization
	void Start () 
	{
        // This must be assigned before UpdateTitleinfo, which looks up labels through m_infopanel.
        m_infopanel = this.transform.Find("Camera/Anchor/Panel/petequipinfodialog");

        UpdateTitleinfo();

		m_gtwindow = transform.GetComponent<GTWindow>();
		if (m_gtwindow != null)
		{
			Title_dialog_manager.Getinstance().GetSetWindow = m_gtwindow;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{	
	
	}

	//卸下按扭
	private void Btn_UnEquipOnClicked()
	{
		//播放声音
		StartCoroutine(AudioManager.singleton().playEff(@"uieffect/OpenWindow.mp3"));	
		
		BaseModel title_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Title);
		if (title_model != null)
		{
			// The request is sent with 0 as its argument. The dialog closes only if the title
			// model was found.
			title_model.notifyfunction("RequestEquipTitle", 0);		
			Title_dialog_manager.Getinstance().CloseTitleDialog();
		}
	}

    public void UpdateTitleinfo()
    {
        Title_Detail detail = Title_dialog_manager.Getinstance().GetTitleDetailInfo();
        // With no detail stored, the panel keeps whatever it showed before.
        if (detail == null)
        {
            return;
        }

        UILabel petequipname = m_infopanel.Find("DialogInfo/equipname").GetComponent<UILabel>();
        UITexture petequipicon = m_infopanel.Find("DialogInfo/Icon").GetComponent<UITexture>();
        
        UILabel propery_label1 = m_infopanel.Find("EquipInfo/InfoList/Info1/Label").GetComponent<UILabel>();
        UILabel propery_label2 = m_infopanel.Find("EquipInfo/InfoList/Info2/Label").GetComponent<UILabel>();
        
        UITable uitable = m_infopanel.Find("EquipInfo/InfoList").GetComponent<UITable>();
        
        petequipname.text = detail.title_name;
        petequipicon.mainTexture = (Texture)PakFileManager.getInstance().getTextureFromPak(detail.icon_path);

        propery_label1.text = detail.title_attribute;
        propery_label2.text = detail.title_method;

        // Layout is redone before measuring, so Info2's localPosition reflects the new text.
        uitable.Reposition();

        //计算地二个Label的长度
        Vector2 label2_size = FallenTitan.FTFunctionClass.ComputeLabelSize(propery_label2.transform);
        Vector3 info2Pos = m_infopanel.Find("EquipInfo/InfoList/Info2").localPosition;
        // This is the y of the second label's bottom edge. For example, Info2 at y -40 with a
        // label 100 high gives -140.
        float desaly = info2Pos.y - label2_size.y;

        //重新设置长度
        SetUIShowInfoData(desaly);

    }

    private void SetUIShowInfoData(float length)
    {
        Transform BGTransform = this.transform.Find("Camera/Anchor/Panel/petequipinfodialog/DialogInfo/dialog_bg/bigbackground");
        Transform bottom_line = this.transform.Find("Camera/Anchor/Panel/petequipinfodialog/DialogInfo/dialog_bg/bottomline");
        Transform btn_unequip = this.transform.Find("Camera/Anchor/Panel/petequipinfodialog/DialogInfo/btn_unequip");
        Transform proty_transform = this.transform.Find("Camera/Anchor/Panel/petequipinfodialog/EquipInfo");

        if (null== proty_transform)
        {
            return;
        }

        // Content that reaches below -350 is clamped there, and the draggable panel is turned on
        // so the rest can be scrolled. Shorter content turns dragging off.
        if (length < -350)
        {
            length = -350;
            proty_transform.GetComponent<UIDraggablePanel>().enabled = true;
        }
        else
        {
            proty_transform.GetComponent<UIDraggablePanel>().enabled = false;
        }
        
        if(BGTransform!=null&&bottom_line!=null&&btn_unequip!=null)
        {
            // With length -140, the background height becomes 420, the bottom line sits at y -17
            // and the button at y -60.
            BGTransform.localScale = new Vector3(360, 280 - length, 1);
            bottom_line.localPosition = new Vector3(0, length + 123f, -5);
            btn_unequip.localPosition = new Vector3(-9f, length + 80f, -2);
        }
    }

	void Btn_ExitOnClicked()
	{
		//播放声音
		StartCoroutine(AudioManager.singleton().playEff(@"uieffect/CloseWindow.mp3"));
        Title_dialog_manager.Getinstance().CloseTitleDialog();
	}
}
