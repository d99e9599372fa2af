/*
 * Runs a horizontally scrolling strip of four difficulty buttons. Dragging moves the btn_list
 * container, releasing snaps it to the nearest slot, and clicking an unlocked button animates the
 * strip to that button. Update plays the snap animation while is_adjust is set, blending x from
 * star_pos to end_pos. is_drag makes clicks wait until release. After each move, ChangeSize scales
 * and fades the buttons, so Start must first have found the buttons and origin.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChooseDifficulty_listen : MonoBehaviour 
{

	/// <summary>
	/// Filled in Start from btn_0 to btn_3 under btn_list; ChangeSize walks it.
	/// </summary>
	private List<GameObject> btn_list;
	private GameObject btn_list_obj;
	public int difficulty_value = 1;                                        // 1~4


	//调整
	private bool is_adjust;
	/// <summary>
	/// Start and end x of the snap animation, set by ClickMove or OnPress before is_adjust is
	/// turned on.
	/// </summary>
	private float star_pos;
	private float end_pos;
	/// <summary>
	/// Blend fraction from 0 to 1; Update adds four per second, so a snap lasts a quarter second.
	/// </summary>
	private float speed;
	private GameObject select_sprite;                                    // 选中至的动画

	private ChooseStage_Listen chooseStage_listen;

	private bool is_drag = false;                                            // 是否为排他性拖拽
	public Camera m_camera;                                                   // 缩放相机
	/// <summary>
	/// Screen position of BkSprite, measured once in Start; button scale depends on the distance
	/// from it.
	/// </summary>
	private Vector3 origin = Vector3.zero;                                    // 原点
	/// <summary>
	/// Width of one slot: difficulty n sits at x = -(n - 1) * 160, so the four slots span 0 to
	/// -480, the range OnPress clamps to.
	/// </summary>
	private int place = 160;
	
	void Start() 
	{
		chooseStage_listen = NGUITools.FindInParents<ChooseStage_Listen>(gameObject);
		if(chooseStage_listen == null)
		{
			Helper.LogError("ChooseDifficulty_listen.cs chooseStage_listen is null....");
			return ;
		}
		
		select_sprite = transform.Find("btn_list/select").gameObject;
		if(select_sprite == null)
		{
			Helper.LogError("ChooseDifficulty_listen.cs select_sprite is null....");
			return ;
		}
		
		btn_list_obj = transform.Find("btn_list").gameObject;
		if(btn_list_obj == null)
		{
			Helper.LogError("ChooseDifficulty_listen.cs btn_list_obj is null !!!");
			return ;
		}
		
		btn_list = new List<GameObject>();
		for (int i = 0; i < 4; i++) 
		{
			GameObject obj = btn_list_obj.transform.Find("btn_" + i).gameObject;
			if(obj!=null)
				btn_list.Add(obj);
		}
		
		UISprite back_sprite = transform.Find("BkSprite").GetComponent<UISprite>();
		if(m_camera == null)
		{
			Helper.LogError("ChooseDifficulty_listen.cs camera is null !!!");
			return ;
		}
		origin = m_camera.WorldToScreenPoint(back_sprite.transform.position);
		
		ChangeSize();
	}
	
	void Update () 
	{
		if(is_adjust)
		{
			speed += Time.deltaTime * 4f;
			if(speed > 1.0f)
			    speed = 1.0f;
			float time = interpolation(speed,star_pos,end_pos);
			
			Vector3 pos_  = btn_list_obj.transform.localPosition;
			pos_.x =  time;
			btn_list_obj.transform.localPosition = pos_;
			
			ChangeSize();
			// When the blend ends, x is pinned to end_pos and the select marker moves onto
			// btn_(difficulty_value - 1), e.g. difficulty 3 uses btn_2.
			if(speed >= 1.0f)
			{
				speed = 0.0f;
				is_adjust = false;
				
				//把pos设置为 目标量
				pos_.x = end_pos;
				btn_list_obj.transform.localPosition = pos_;
				
				select_sprite.SetActive(true);
				
				Vector3 pos = transform.Find("btn_list/btn_"+ (difficulty_value - 1) ).localPosition;
				select_sprite.transform.localPosition = pos;
			}
		}
	}

	/// <summary>
	/// Jumps with no animation. The name must be btn_ plus one digit at index 4: btn_2 gives
	/// difficulty 3 and x = -320.
	/// </summary>
	public void DisplayNowDiff(GameObject btn_obj){
		string name = btn_obj.name;
		name = name.Substring(4,1);
		int target_value = int.Parse(name) + 1;
		
		difficulty_value = target_value;
		
		btn_list_obj.transform.localPosition = Vector3.left * (float)(target_value - 1)/*difficulty_value 差一个一*/ * place;
		ChangeSize();
	}
	
	void ClickMove(GameObject btn_obj)
	{
		
		string name = btn_obj.name;
		name = name.Substring(4,1);
		int target_value = int.Parse(name) + 1;
		// Ignored while dragging, during a snap, or when the button is already selected.
		if(is_drag || is_adjust || target_value == difficulty_value)
		    return ;
		
		//判断是否开启
		GameObject lock_obj = btn_obj.transform.Find("Lock").gameObject;
		if(lock_obj.activeSelf)
			return ;
		
		select_sprite.SetActive(false);
		difficulty_value = target_value;
		
		star_pos = btn_list_obj.transform.localPosition.x;
		// Same slot formula as place, e.g. btn_3 gives end_pos -480.
		end_pos = Vector3.left.x * (target_value - 1)  * 160.0f;
		is_adjust = true;
		
		StartCoroutine(AudioManager.singleton().playEff("uieffect/10029.mp3"));
	}
	
	/// <summary>
	/// Acts only on the release that ends a drag, choosing the nearest slot and starting the snap.
	/// </summary>
	public void OnPress(bool press)
	{
		if(press)
			return ;
		
		if(!is_drag)
			return;
		
		is_drag = false;
		
		//在调整之后的那个目标位置
		int destance =(int) btn_list_obj.transform.localPosition.x;
		// C# % keeps the sign, so x = -250 leaves -90; as 90 > 80 the strip moves another -70 to
		// -320. x = -200 leaves -40 and moves back +40 to -160.
		destance %= place;
		bool is_more = Mathf.Abs(destance) > (place/2)? true : false;
        //超过一半的话，调整到位
		if(is_more)
		{
			int left_dis = -(place + destance);
			int right_dis = place - destance;
			destance = destance < 0? left_dis : right_dis;
		}
		else
		{
			destance = - destance;
		}
		
		//计算下一个位置
		star_pos = btn_list_obj.transform.localPosition.x;
		end_pos =  btn_list_obj.transform.localPosition.x + destance;
		
		//判断是不是在范围内
		if(end_pos < -480.0f)
		{
			end_pos = -480.0f;
		}
		else if(end_pos > 0.0f)
		{
			end_pos = 0.0f;
		}
		
		// Slot from target, e.g. end_pos -320 gives 320 / 160 = 2, so difficulty 3.
		int target_value = System.Math.Abs((int)end_pos)/place;
		target_value = Mathf.FloorToInt(target_value) + 1;
		
			difficulty_value = target_value;
			is_adjust = true;
	}
	
	public void OnDrag(Vector2 delta)
	{
		is_drag = true;
		
		Vector3 symbol = delta.x > 0 ? Vector3.right : Vector3.left;
		
		if(select_sprite.activeSelf)
			select_sprite.SetActive(false);
		
		btn_list_obj.transform.localPosition += symbol * Mathf.Abs(delta.x);
		
		//设置上下限,上限
		Vector3 pos_temp = btn_list_obj.transform.localPosition;
		// Drag limits 260 and -730 are wider than the slot range, letting the strip overshoot
		// before OnPress snaps it back.
		pos_temp.x = pos_temp.x > 260.0f ? 260f : pos_temp.x;
		
		//下限
		pos_temp.x = pos_temp.x < -730.0f ? -730.0f : pos_temp.x;
		
		btn_list_obj.transform.localPosition = pos_temp;
		
		ChangeSize();
	}
	
	private void ChangeSize()
	{
		foreach (GameObject obj in btn_list) 
		{
			if(m_camera == null)
			{
				Helper.LogError("ChooseDifficulty_listen.cs camera is null...");
				continue ;
			}
			
			Vector3 detail = m_camera.WorldToScreenPoint( obj.transform.position );
			// Scale and alpha fall from 1 at origin by 1/483 per screen pixel, never below 0.7,
			// which is reached about 145 pixels out.
			float distance = 1.0f - Vector3.Distance(detail,origin)/483.0f;
			distance = distance < 0.7f? 0.7f : distance;
			UISprite[] ui_child_list = obj.GetComponentsInChildren<UISprite>();
			foreach (UISprite child_ui in ui_child_list) 
			{
				child_ui.alpha  = distance;
			}
			
			obj.transform.localScale = new Vector3(distance,distance,1);
		}
	}

	/// <summary>
	/// Linear blend: time 0.5 between -100 and -320 gives -210.
	/// </summary>
	private float interpolation(float time,float star,float end)
	{
		//Vt = (1-t)V0 + tV1
		float value = ( 1.0f - time )* star + time * end;
		return value;
	}
}
