/*
 * Recharge window that plays open and close sounds and closes itself when its "return" image
 * button is clicked. It can also open the activity window or make the shop mall panels visible.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;
using System;

    public class rechargeWindows : GTWindow
    {

        public GTWindow mUI;

		
		private GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();
		public bool is_openShop;
		public void GTUIImageButtonOnClick(GameObject obj)
		{
			// Only the button named "return" is handled; clicks on other image buttons do nothing.
			if(obj.name == "return"){
				base.StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
				GTWindow t_winRole = this;
				GTWindowManager.CloseWindow(ref t_winRole);
			}
			
		
		}

        // Use this for initialization
        void Start()
		{
			base.StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
			LoadUI();
		}

		void LoadUI()
		{
			// Routes all image button clicks in this window to GTUIImageButtonOnClick.
			imageButtonDelegate.onClick = new GTUIImageButton.Delegate.OnClick (GTUIImageButtonOnClick);
			mUI = this;
			
			mUI.SetImageButtonDelegate(imageButtonDelegate);


		}

        // 打开窗口，显示玩家商店
		void DisplayShopWindows()
		{
			// Does nothing unless is_openShop is set; otherwise it sets full alpha on every
			// UIPanel under the scene's shop mall object.
			if(!is_openShop)
				return;
			GTScene scene = FTCharacterManager.GetManager().GetScene();
			

			GameObject shopObj = scene.transform.Find("ui_scene_shopmall_ui").gameObject;
			UIPanel[] panels = shopObj.GetComponentsInChildren<UIPanel>();
			foreach (UIPanel panel in panels) {
				panel.alpha = 1.0f;
			}
		}
		
		#region 打开活动窗口
		private void OpenActivePanel()
		{
			base.StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
			ActiveModel activeModel= (ActiveModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Active);
			if(activeModel!=null)
			{
				// Opens the activity window before this one closes; the window closes even when
				// the model is missing.
				activeModel.OpenMoreActiveWindow();
			}
			GTWindow t_winActive = this;
			GTWindowManager.CloseWindow(ref t_winActive);
		}
		#endregion
    }
