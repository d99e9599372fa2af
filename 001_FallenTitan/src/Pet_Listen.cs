/*
 * Shows pet shop items of kind m_ShopKindType in a paged zScrollView, six per page, with a scroll
 * bar kept in step with the panel. Setting the static is_update flag makes the next Update clear
 * all pages and ask the shop model for the first items. The model's reply reaches
 * onShopObjectChange, which appends only the pages and items beyond those already shown. Paging
 * past the loaded items asks for the next six through OnPageChange.
 */
using System.Collections;
using System.Collections.Generic;
using ZalveFen;
using FallenTitan;
using UnityEngine;

public class Pet_Listen : MonoBehaviour
{
		/// <summary>
		/// Public and static, so it can be changed from outside before is_update is raised.
		/// </summary>
		public static int m_ShopKindType = 0;
		const int onePage_num = 6;
     
		public zScrollView m_View;
		BaseModel model;
		zDragItem item;  
		public static bool is_update;
		public UIScrollBar bar;
		BoxCollider box;
		/// <summary>
		/// zong_page is the page count for the total m_count, while now_page and now_count track
		/// the pages and items already added.
		/// </summary>
		int zong_page;
		int now_page;
		int now_count;

		void Start ()
		{
				
				bool isHave = ModelManager.GetModelManager ().CheckModelByName (Model_Type.Model_Shop);
				if (isHave) {
						model = ModelManager.GetModelManager ().GetModelByName (Model_Type.Model_Shop);
				}
				if (model == null) {
						return;
				}
				if (m_View == null) {
						m_View = gameObject.GetComponentInChildren<zScrollView> ();
				}
				if (bar == null) {
						bar = gameObject.GetComponentInChildren<UIScrollBar> ();
				}
				bar.onChange += OnSrollBarChange;
				m_View.ClickItemFuns += onClickItem;
				m_View.onPageChange += OnPageChange;
				m_View.onMove += onMove;
		}

		void Update ()
		{
				if (is_update) {
						if (m_View.m_ParentScrollPanel != null) {
								bar.scrollValue = 0;
								m_View.m_ParentScrollPanel.transform.localPosition = Vector3.zero;
						}
						m_View.DeleteAllPage ();
						zong_page = 0;
						now_page = 0;
						now_count = 0;
						model.RegisterViewObject ("onShopObjectChange", gameObject);
						FlashShopObject fshop = new FlashShopObject (m_ShopKindType, 0, 12);
						model.notifyfunction ("flashKind", fshop);
						is_update = false;
				}
		}
		
		void onShopObjectChange (ShopKind pKind)
		{
				if (pKind.m_KindID != m_ShopKindType) {
						pKind = pKind.getShopKindByID (m_ShopKindType);
						if (pKind == null) {
								return;
						}
				}
				StartCoroutine (flashShopObject (pKind));
		}
		
		IEnumerator flashShopObject (ShopKind pKind)
		{
				if (pKind == null || pKind.m_KindID != m_ShopKindType) {
						yield return 0;
				}
				int length = pKind.getShopObjectCount ();
				ShopMallRightPanel is_label = NGUITools.FindInParents<ShopMallRightPanel> (gameObject);
				if (length <= 0) {
						is_label.setLabelDisplay (true);
						bar.gameObject.SetActive (false);
				} else {
						bar.gameObject.SetActive (true);
						is_label.setLabelDisplay (false);
				}
				// New scroll panels are added only for pages beyond now_page. With now_page at 2
				// and 13 items, getPage gives 3 and one panel is added.
				int page = getPage (length);
				int range = page - now_page;
				if (range > 0) {
						int index = m_View.PageCount;
						for (int i = 0; i < range; i++) {
								m_View.AddScrollPanel (index + i);	
						}
				}
				ScrollBarUpdate (pKind.m_count);
				for (int i = now_count; i < pKind.getShopObjectCount(); i++) {
						ShopObject ptemobject = pKind.getShopObjectByIndex(i);
						if (ptemobject == null)
								continue;
						m_View.InsertDragItem (i, ptemobject, ScreenType.Z_pet, 1);
				}
				now_page = page;
				now_count = length;
				DeleteUIpanel ();
				// Once the view holds as many pages as m_count needs, the last view gets
				// HideGrid_NoWork(false).
				int v_page = getPage (pKind.m_count);
				if (m_View.PageCount == v_page) {
						m_View.Views [v_page - 1].HideGrid_NoWork (false);
				}
				Helper.LogError ("shop count:" + pKind.m_count);
				yield return 0;
		}

		void DeleteUIpanel ()
		{
				UIPanel[] panels = gameObject.GetComponentsInChildren<UIPanel> ();
				int l = panels.Length;
				for (int i = 0; i < l; i ++) {
						UIPanel tmp = panels [i];
						if (tmp != null) {
								UnityEngine.Object.Destroy (tmp);
						}
				}
		}
		
		/// <summary>
		/// Also caches the instance view's BoxCollider, whose height onMove and OnSrollBarChange
		/// use. zong_page is count divided by six rounded up, at least 1, so 13 gives 3 pages and a
		/// bar size of one third.
		/// </summary>
		void ScrollBarUpdate (int count)
		{
				box = m_View.m_InstanceView.transform.GetComponent<UnityEngine.BoxCollider> ();
				if (count > onePage_num) {
						int remainder = count % onePage_num;
						zong_page = (int)(count - remainder) / onePage_num;
						if (remainder > 0) {
								zong_page ++;	
						}
				} else {
						zong_page = 1;
				}
				float sizeParam = 1.0f / zong_page;
				bar.barSize = sizeParam;
		}

		void onMove ()
		{
				if (zong_page <= 1) {
						return;
				}
				// Maps the panel's y offset to a 0 to 1 value over a travel of (pages - 1) times
				// the box height. Three pages of height 300 give 600, so y 300 becomes 0.5;
				// OnSrollBarChange applies the inverse.
				float valueParam = m_View.m_ParentScrollPanel.transform.localPosition.y;
				int yongdu = (zong_page - 1) * (int)box.size.y;
				float scorllPram = 1.0f / yongdu;
				bar.scrollValue = valueParam * scorllPram;
		}

		void OnSrollBarChange (UIScrollBar sb)
		{
				if (!bar.gameObject.activeSelf || zong_page <= 1) {
						return;
				}
				int yongdu = (zong_page - 1) * (int)box.size.y;
				m_View.m_ParentScrollPanel.transform.localPosition = new Vector3 (0, yongdu * sb.scrollValue, 0);
		}

		void OnPageChange (int page)
		{
				ShopKind shop = ShopModle.m_Kinds.getShopKindByID (m_ShopKindType);
				int count = shop.getShopObjectCount ();
				// This local hides the field of the same name and is the number of items that full
				// pages up to this one hold.
				int now_count = page * onePage_num;
				// Fetches more only when the loaded count exactly fills the pages so far, the page
				// is not the last, and the page is at least 2. For example, page 2 with 12 loaded
				// requests 12 to 18.
				if (now_count != count || page == zong_page) {
						return;
				}
				if (page >= 2) {
						FlashShopObject fshop = new FlashShopObject (m_ShopKindType, onePage_num * page, onePage_num * (page + 1));
						model.notifyfunction ("flashKind", fshop);
				}
				
		}
		
		void onClickItem (zDragItem item)
		{
				this.item = item;
				Helper.Log("onclick: typeId:" + item.ShopObj.m_itemtypeid);
		}

		void OnClickBuy ()
		{
				if (item == null) {
						return;
				}
		}

		/// <summary>
		/// Six items per page, rounded up, and 1 for any count up to six including zero, so 12
		/// gives 2 and 13 gives 3.
		/// </summary>
		int getPage (int num)
		{
				int page = 0;
				if (num > onePage_num) {
						int yu = num % onePage_num;
						page = (int)(num - yu) / onePage_num;
						if (yu > 0) {
								page ++;	
						}
				} else {
						page = 1;
				}
				return page;
		}
}
