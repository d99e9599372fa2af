/*
 * Drives the floor start panel. On Start it finds its children and counts down 2, 1, then a start
 * sprite at one-second steps, hiding the panel half a second later. FirstFloorNum shows a boss
 * marker on every fifth floor, or the floor number as digit sprites, and hides the panel after
 * five seconds. GetInstance finds the component already in the scene instead of creating one.
 */
using UnityEngine;
using System.Collections;

public class FirstCountDown : MonoBehaviour {
	private UISprite num0;
	private UISprite num1;
	private UISprite num2;
	public Transform cen;
	public Transform countdown;
	private UISprite title;
	
	private Transform panel;
	private Transform Num;
	private Transform Boss;
	private static FirstCountDown m_first;

	public FirstCountDown(){
		
	}
	public static FirstCountDown GetInstance(){
		if(m_first == null){
			m_first = (FirstCountDown)FindObjectOfType(typeof(FirstCountDown));
		}
		return m_first;
	}

	void Start () {
		Search_Object();    // 查找相关的窗口对象
		StartCoroutine(WaitSeconds());		
	}

	/// <summary>
	/// Every child path must exist, since each result is dereferenced at once. It runs at each
	/// entry point so the cached fields are filled before use.
	/// </summary>
	private void Search_Object(){
		panel = transform.Find("Anchor/Panel");
		countdown = panel.transform.Find("daojishi");
		cen = panel.transform.Find("ceng");
		Boss = panel.transform.Find("BOSS");
		Num = cen.transform.Find("Num");
		num0 = Num.transform.Find("num0").GetComponent<UISprite>();
		num1 = Num.transform.Find("num1").GetComponent<UISprite>();
		num2 = Num.transform.Find("num2").GetComponent<UISprite>();
		title = panel.transform.Find("daojishi/title").GetComponent<UISprite>();
		Boss = panel.transform.Find("BOSS");
	}

	public IEnumerator WaitSeconds(){
		Search_Object();	
		int t = 2;
		// t runs 2, 1, 0: each second the title shows sprite "2", then "1", then chuangguankaishi,
		// resized to pixel size.
		while(t >= 0){
			yield return new WaitForSeconds(1f);
			if (t == 0){
				title.spriteName = "chuangguankaishi";

			}else {
				title.spriteName = t.ToString();
			}
			title.MakePixelPerfect();
			t--;            							
		}
		StartCoroutine(CloseWindow());				
	}
	
	public void FirstFloorNum(int floor){
		panel.gameObject.SetActive(true);
		Search_Object();
		// Floors divisible by 5, such as 5 or 10, show the boss marker instead of digits.
		if(floor % 5 == 0){
			countdown.gameObject.SetActive(false);
			Boss.gameObject.SetActive(true);
		}else{
			cen.gameObject.SetActive(true);
			countdown.gameObject.SetActive(false);			
			string floorText = floor.ToString();
			int[] digits = new int[floorText.Length];
			// Digit sprites are c plus the digit: floor 7 sets num1 to c7; floor 42 sets num0 to
			// c4 and num1 to c2 and moves Num to x = 18; floors 100 to 666 fill all three. Above
			// 666 the method returns before starting the five-second hide.
			for(int y = 0;y< floorText.Length;y++){
				digits[y] = int.Parse(floorText[y].ToString());
				if(floor > 666){
					return;
				}else if(floor < 10){
					num1.spriteName = "c" + floor.ToString();				
				}else if(floor >= 10 && floor < 100){
					FallenTitan.FTFunctionClass.ChangeSprite(num0.gameObject, "c" + digits[0].ToString());       
					FallenTitan.FTFunctionClass.ChangeSprite(num1.gameObject, "c" + digits[1].ToString());       
					num0.gameObject.SetActive(true);
					Num.localPosition = new Vector3(18f,0f,0f);     //判断层数改变图片的位置
				}else if(floor >= 100 && floor <= 666){
                    FallenTitan.FTFunctionClass.ChangeSprite(num0.gameObject, "c" + digits[0].ToString());
                    FallenTitan.FTFunctionClass.ChangeSprite(num1.gameObject, "c" + digits[1].ToString());
                    FallenTitan.FTFunctionClass.ChangeSprite(num2.gameObject, "c" + digits[2].ToString());
					num0.gameObject.SetActive(true);	
					num2.gameObject.SetActive(true);													
				}	
			}
		}
		
		StartCoroutine(CloseWindow_Floornum());						
	}
	                                                                               
	IEnumerator CloseWindow(){		
		yield return new WaitForSeconds(0.5f);
        panel.gameObject.SetActive(false);
	}
	IEnumerator CloseWindow_Floornum(){		
		yield return new WaitForSeconds(5f);
        panel.gameObject.SetActive(false);
	}
}
