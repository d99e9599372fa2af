/*
 * Shows the player's currencies and score on three labels and in the integral field of an
 * enclosing PublicResult. It then registers with the role info model so that RoleBaseInfoChange
 * refreshes them. Labels not assigned in the inspector are found by child path in Start.
 */
using UnityEngine;
using FallenTitan;

public class PlayerMoney : MonoBehaviour
{

		public UILabel gold_label, money_label, bind_label;
		PublicResult result;
		UILabel integral;
		BaseModel model;
     
		void Start ()
		{
				if (gold_label == null) {
						gold_label = transform.Find ("gold").GetComponent<UILabel> ();	
				}
				if (money_label == null) {
						money_label = transform.Find ("money").GetComponent<UILabel> ();	
				}
				if (bind_label == null) {
						bind_label = transform.Find ("bind/text").GetComponent<UILabel> ();	
				}
				result = NGUITools.FindInParents<PublicResult> (gameObject);
				// The integral object is switched on only while its label is fetched and filled,
				// then switched off again.
				if (result != null && result.integral_obj != null) {
						result.integral_obj.SetActive (true);
						integral = result.integral_obj.transform.Find ("input/money").GetComponent<UILabel> ();
						integral.text = FTPlayerLocal.roleInfo.m_score.ToString ();
						result.integral_obj.SetActive (false);
				}
				
				RoleBaseInfoChange (FTPlayerLocal.roleInfo);
				model = ModelManager.GetModelManager ().GetModelByName (Model_Type.Model_RoleBaseInfo);
				if (model != null) {
						model.RegisterViewObject ("RoleBaseInfoChange", gameObject);	
				}
		}

		void RoleBaseInfoChange (Role_BaseInfo role_)
		{
				// The integral label refreshes from FTPlayerLocal only while its object is active;
				// the three labels take the values passed in.
				if (result != null && result.integral_obj != null && result.integral_obj.activeSelf) {
						integral.text = FTPlayerLocal.roleInfo.m_score.ToString ();
				}
				gold_label.text = role_.m_money.ToString ();
				money_label.text = role_.m_gold.ToString ();
				bind_label.text = role_.m_score.ToString ();
		}

		string TenThousand (long num)
		{
				string result = num.ToString ();
				long unit = 10000;
				if (num >= unit) {
						string billion = Localization.Localize ("billion 0");
						result = (int)(num / unit) + billion;
				}
				return result;
		}
}
