/*
 * Hooks this window's image buttons to one click handler at Start and looks up the bag model;
 * clicking "button_return" closes the window and then tells the bag model, if found,
 * "GetTradeOpenValue" false.
 */
using UnityEngine;
using ZalveFen;

public class FTWindowViewProfile : GTWindow
{
	public FTWindowViewProfile()
	{}

	GTWindow mUI;

	BaseModel m_localmodel;

	GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();

	public void GTUIImageButtonOnClick(GameObject obj)
	{
		if (obj.name == "button_return")
		{
			GTWindow a_win = this;
			GTWindowManager.CloseWindow(ref a_win);

			if(m_localmodel != null)
			{
				m_localmodel.notifyfunction("GetTradeOpenValue",false);
			}
		}
	}	

	void Start()
	{
		LoadUI();
		// Looked up after LoadUI, so the handler checks for null before notifying.
		m_localmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
	}

	void LoadUI()
	{
		imageButtonDelegate.onClick = GTUIImageButtonOnClick;
		mUI = this;
		mUI.SetImageButtonDelegate(imageButtonDelegate);
	}
}
