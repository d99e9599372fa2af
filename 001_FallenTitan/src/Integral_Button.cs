/*
 * Switches between three child panels (shop, recharge and record) as tab handlers fire, clearing
 * old rows from the record or recharge list before showing it. The one flag stays false until
 * OnActivate_3 has run once, and that first run only sets it, so no handler switches panels before
 * then.
 */
using ZalveFen;
using PBMessage;
using ProtoBuf;
using UnityEngine;
using FallenTitan;


public class Integral_Button : MonoBehaviour
{
		bool one = false;

		void Start ()
		{
		}
		void OnActivate_1 ()
		{
				if (one) {
						transform.Find ("integral_shop").gameObject.SetActive (true);	
						transform.Find ("rechorge_panel").gameObject.SetActive (false);
						transform.Find ("record_panel").gameObject.SetActive (false);
				}
		}

		void OnActivate_2 ()
		{
				if (one) {
						transform.Find ("integral_shop").gameObject.SetActive (false);	
						transform.Find ("rechorge_panel").gameObject.SetActive (false);
						transform.Find ("record_panel").gameObject.SetActive (true);
						remove_goods ("record_panel");
						ReCord_List.is_update = true;
				}
		}

		void OnActivate_3 ()
		{
				if (one) {
						transform.Find ("integral_shop").gameObject.SetActive (false);	
						transform.Find ("rechorge_panel").gameObject.SetActive (true);
						transform.Find ("record_panel").gameObject.SetActive (false);
						remove_goods ("rechorge_panel");
						ReCord_List.is_update = true;
				}
				one = true;
		}

		void remove_goods (string key)
		{
				// Destroys every active UIGrid under the list except the list itself and the
				// goods_1 entry; callers then set ReCord_List.is_update.
				UIGrid[] goods_list = transform.Find (key + "/record/record_panel/record_list").GetComponentsInChildren<UIGrid> ();
				foreach (UIGrid good in goods_list) {
						if (good.gameObject.activeSelf && !good.name.Equals ("record_list") && !good.name.Equals ("goods_1")) {
								DestroyImmediate (good.gameObject);
						}
				}
		}
}
