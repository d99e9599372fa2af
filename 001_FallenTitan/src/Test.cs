/*
 * Runs a countdown on six digit sprites in hhmmss form. SetTimeString shows a starting six-digit
 * string, stores the total number of seconds and starts the clock. Update then adds up frame time,
 * and once a full second has passed it advances count and calls UpDateSprite. UpDateSprite turns
 * the remaining seconds into digits with ChangeTime and changes only the sprites whose digit
 * differs. When count reaches maxcount, the delegate registered through RegisterLimited is called.
 */
using System;
using UnityEngine;

public class Test : MonoBehaviour
{
		public delegate void ShowFaildLimited ();
		private int first = 0, second = 0, third = 0, four = 0, five = 0, six = 0;
		private bool now_start = false;//是否开始
		private float m_change_time = 1f; //将时分秒变为 000000 格式 3为一组 所以每秒刷新需要修改一次
		private int count = 0;//计数器 用来计已经过了多少秒。 
		private int maxcount = 0;//计数器的数字总数
		private float m_current_time = 0;//时间计数器
		private string TimeString;
		private ShowFaildLimited m_limit=null;
		public bool setstart {
				set { 
						now_start = value;
				}
		}
		public void RegisterLimited (ShowFaildLimited del)
		{
				m_limit = del;
		}
		/// <summary>
		/// nowtime must hold at least six digit characters, or Substring and Convert.ToInt32 throw.
		/// The sprites are set directly and ChangeSprirte.Data is updated to match them.
		/// </summary>
		public void SetTimeString (string nowtime, int max)
		{
				TimeString = nowtime;
				maxcount = max;
				now_start = true;
				Transform first_transform = base.gameObject.transform.Find ("Sprite 1");
				UISprite first_sprite = first_transform.GetComponent<UISprite> ();
				
				Transform second_transform = base.gameObject.transform.Find ("Sprite 2");
				UISprite second_sprite = second_transform.GetComponent<UISprite> ();
				
				Transform third_transform = base.gameObject.transform.Find ("Sprite 3");
				UISprite third_sprite = third_transform.GetComponent<UISprite> ();
				
				Transform four_transform = base.gameObject.transform.Find ("Sprite 4");
				UISprite four_sprite = four_transform.GetComponent<UISprite> ();
				
				Transform five_transform = base.gameObject.transform.Find ("Sprite 5");
				UISprite five_sprite = five_transform.GetComponent<UISprite> ();
				
				Transform six_transform = base.gameObject.transform.Find ("Sprite 6");
				UISprite six_sprite = six_transform.GetComponent<UISprite> ();
				
				first = Convert.ToInt32 (TimeString.Substring (0, 1));
				second = Convert.ToInt32 (TimeString.Substring (1, 1));
				third = Convert.ToInt32 (TimeString.Substring (2, 1));
				four = Convert.ToInt32 (TimeString.Substring (3, 1));
				five = Convert.ToInt32 (TimeString.Substring (4, 1));
				six = Convert.ToInt32 (TimeString.Substring (5, 1));
				first_sprite.spriteName = first.ToString ();
				second_sprite.spriteName = second.ToString ();
				third_sprite.spriteName = third.ToString ();
				four_sprite.spriteName = four.ToString ();
				five_sprite.spriteName = five.ToString ();
				six_sprite.spriteName = six.ToString ();
				first_transform.GetComponent<ChangeSprirte> ().Data = first;
				second_transform.GetComponent<ChangeSprirte> ().Data = second;
				third_transform.GetComponent<ChangeSprirte> ().Data = third;
				four_transform.GetComponent<ChangeSprirte> ().Data = four;
				five_transform.GetComponent<ChangeSprirte> ().Data = five;
				six_transform.GetComponent<ChangeSprirte> ().Data = six;
		}
		void Awake ()
		{
		}
		// Use this for initialization
		void Start ()
		{
	
		}
		
		// Update is called once per frame
		void Update ()
		{
				if (now_start && count < maxcount) {
						m_current_time += Time.deltaTime;
						// The timer is reset to zero rather than reduced by one second, so any
						// time past the one-second mark is dropped on each tick.
						if (m_current_time >= m_change_time) {           
								m_current_time = 0;
								count++;
								UpDateSprite ();
						}
						// This sits inside the count < maxcount guard, so the callback fires only
						// in the frame where count reaches maxcount; later frames fail the guard.
						// With maxcount 0 the guard never passes and the callback never fires.
						if (count == maxcount && m_limit!=null) {
							m_limit();                       
						}
				}
		}
		
		void UpDateSprite ()
		{
				// The remaining seconds are derived from maxcount. For example, maxcount 90 and
				// count 1 gives 89, which ChangeTime renders as "000129".
				int nowtime = maxcount - count;
				string str = ChangeTime (nowtime);
				// Each character maps to a child named "Sprite 1", "Sprite 2" and so on, in
				// left-to-right order.
				for (int i = 0; i < str.Length; i++) {
						int nownum = Convert.ToInt32 (str.Substring (i, 1));                      
						Transform da = base.gameObject.transform.Find ("Sprite " + (i + 1));
						ChangeSprirte change = da.GetComponent<ChangeSprirte> ();                        
						// ChangeSprirte.Data caches the digit each sprite shows, so only changed
						// digits are rewritten. This is why SetTimeString must seed Data along
						// with the sprite names.
						if (nownum != change.Data) {
								change.Data = nownum;
								UISprite sprite = da.GetComponent<UISprite> ();
								sprite.spriteName = change.Data.ToString ();   
						}
				}
		}

		/// <summary>
		/// Formats a count of seconds as hhmmss, padding each part to two digits. For example, 3725
		/// gives 62 minutes, so hours is 1 ("01"), minutes is 2 ("0102") and seconds is 5, for
		/// "010205". Hours are not capped, so 100 hours or more gives more than six characters.
		/// </summary>
		public static string ChangeTime (int time)
		{
				string result = string.Empty;
				int hours = 0;
				int minutes = time/60;
				if (minutes>59) {    
						hours = minutes / 60;
						if (hours.ToString().Length > 1) {
								result = hours.ToString ();                                                 
						} else {
								result = "0" + hours.ToString ();

						}
						minutes = minutes % 60;
						if (minutes.ToString().Length > 1) {
								result +=minutes.ToString ();
						} else {
								result = result + "0" + minutes.ToString ();
						}
				} else {                       
						// Under one hour, the hours field is written as "00" and minutes stay
						// below 60.
						result = "00";
						if (minutes.ToString().Length > 1) {
								result +=minutes.ToString ();
						} else {
								result = result + "0" + minutes.ToString ();
						}
				        
				}
				int seconds = time % 60;
				if (seconds.ToString().Length > 1) {
						result += seconds.ToString ();
				} else {
						result = result + "0" + seconds.ToString ();
				}
				
				return result;
		}



}
