/*
 * Shows the outcome of setting a gemstone. The caller passes the gemstone through SetDataInit, and
 * Start then fills the tip label from it, so SetDataInit has to run before Start or the label
 * stays as it was. Closing notifies the gemstone model with the same gemstone before the window
 * closes.
 */
using UnityEngine;
using ZalveFen;

public class BesetResultWindow : GTWindow
{
	private TypeObj_Gemstone gemstone;
    private UILabel lable_Tip;
    
    protected BaseModel model;
	private bool bDataInit = false;

    void Start()
    {
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Gemstone);            
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		
		lable_Tip = transform.Find("Camera/Anchor/Panel/Lable_Tip").GetComponent<UILabel>();
		
		ShowInfoToUI();
    }

    void Update()
    {
	}
	
	public void SetDataInit(TypeObj_Gemstone composeTarget)
	{
		bDataInit = true;
		gemstone = composeTarget;
	}
	
	void ShowInfoToUI()
	{
		if(lable_Tip != null && gemstone != null)
		{
			// Builds the bonus text from the localized attribute name and value, wrapped in NGUI
			// colour markup. It fills the third slot of the localized template, after the gem rank
			// and the gem name.
			string addattribute = "[00fffc]"+ Localization.Localize("enFightAttribute " + gemstone.appendObj.m_propertyindex) + " +" +  gemstone.appendObj.m_propertyvalue +"[-]";
			
			string besetTip = Localization.Localize("Gemstone Tip Beset Done");
			
			besetTip = string.Format(besetTip , gemstone.gemstoneObj.m_gemRank , gemstone.typeObj.m_name , addattribute);
			lable_Tip.text = besetTip;
		}
		else
		{
			
		}
	}
	

    public void CloseWindow()
    {
		model.notifyfunction("CloseWindowBesetResult",gemstone);
		
		StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));		
		GTWindow window = this;

		GTWindowManager.CloseWindow(ref window);	        
    }
}
