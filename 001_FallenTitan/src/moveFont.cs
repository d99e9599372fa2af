/*
 * Vertical number scroller used to pick a floor count. Dragging moves the number column freely,
 * and releasing snaps it to the nearest multiple of padding, clamped between -distance and 0.
 * select_num is then derived from that position and dragend is raised. Update animates the snap,
 * and every move rescales each label by its screen distance from the brack_1 sprite, so numbers
 * near it appear large and the rest nearly vanish.
 */
using UnityEngine;
using System.Collections.Generic;

public class moveFont : MonoBehaviour 
{
    private List<UILabel> labels = null;
    private Camera m_camera = null;
    private GameObject num_obj = null;

    private int length = 300;
    private Vector3 origin = Vector3.zero;
    private int distance = 0;
    private bool is_adjust = false;     //自动调节
    private int padding = 36;
    private float speed = 0f;

    public int select_num = 2;          //默认选中2层
    private float star_pos = 0f;        //开始位置
    private float end_pos = 0f;         //结束位置
    public int label_num = 0;           //显示设置几个数字

    public DragEnd dragend;

	void Start () 
    {
        labels = new List<UILabel>();
        num_obj = transform.Find("Panel/number").gameObject;
        for (int i = 0; i < label_num; ++i)
        {
            UILabel label = num_obj.transform.Find((i + 1).ToString()).GetComponent<UILabel>();
            labels.Add(label);
        }

        // Reads labels[0] and labels[label_num-1], so label_num must be at least 1 and children
        // "1".."label_num" must exist under Panel/number.
        Vector3 distance_star = labels[0].transform.localPosition;
        Vector3 distance_end = labels[label_num - 1].transform.localPosition;
        distance = (int)Vector3.Distance(distance_star, distance_end);

        m_camera = UICamera.currentCamera;
        UISprite sprite = transform.Find("brack_1").GetComponent<UISprite>();
        origin = m_camera.WorldToScreenPoint(sprite.transform.position);
        Change_LabelSize();
	}
	
	void Update () 
    {
        //滚动到停止的地方
        if (is_adjust)
        {
            // speed rises by 4 per second, so the linear snap from star_pos to end_pos takes about
            // 0.25 s; at the end y is set exactly to end_pos.
            speed += Time.deltaTime*4;
            if (speed > 1)
                speed = 1;
            float position = interpolation(speed, star_pos, end_pos);
            Vector3 pos = num_obj.transform.localPosition;
            pos.y = position;
            num_obj.transform.localPosition = pos;
            Change_LabelSize();
            if (speed >= 1)
            {
                speed = 0;
                is_adjust = false;
                pos.y = end_pos;
                num_obj.transform.localPosition = pos;
            }
        }
	}

    //显示滚动的数字
    void OnPress(bool pressed)
    {
        if (pressed)
        {
            return;
        }
        int tmpPost = (int)num_obj.transform.localPosition.y;
        bool isUp = false;
        // The C# remainder keeps the sign of the y value. At y = -60, -60 % 36 = -24; |-24| > 18,
        // so the column moves -12 to -72. At y = -50 the remainder is -14 and the column moves +14
        // to -36.
        tmpPost = tmpPost % padding;
        isUp = System.Math.Abs(tmpPost) > padding / 2;
        if (isUp)
        {
            int post_1 = -padding - tmpPost;
            int post_2 = padding - tmpPost;
            tmpPost = tmpPost < 0 ? post_1 : post_2;
        }
        else
        {
            tmpPost = -tmpPost;
        }

        star_pos = num_obj.transform.localPosition.y;
        end_pos = num_obj.transform.localPosition.y + tmpPost;
        if(end_pos < -distance)
        {
            end_pos = -distance;
        }else if(end_pos > 0)
        {
            end_pos = 0;
        }
        int tmpnum = System.Math.Abs((int)end_pos);
        // Each padding step below 0 is one number: end_pos -72 gives |-72| / 36 + 1 = 3, and 0
        // gives 1.
        select_num = Mathf.FloorToInt((float)tmpnum / (float)padding) + 1;
        is_adjust = true;
        if(dragend != null)
        {
            dragend();
        }
    }

    //根据拖拽移动
    void OnDrag(Vector2 delta)
    {
        Vector3 postion = delta.y > 0 ? Vector3.up : Vector3.down;
        // Moves the column by exactly delta.y, with no clamping during the drag; the bounds are
        // applied only on release.
        num_obj.transform.localPosition += postion*Mathf.Abs(delta.y);        
        Change_LabelSize();
    }

    //根据数字的位置改变比例大小
    private void Change_LabelSize()
    {
        foreach (var label in labels)
        {
            Vector3 pos = m_camera.WorldToScreenPoint(label.transform.position);
            float distance = 1 - Vector3.Distance(pos, origin) / length;
            float x = 0.01f, y = 0.01f;
            // Scale is 20 × (1 - d/300) when that factor is at least 0.65555, which covers about
            // 103 screen pixels from the origin; at d = 0 it is 20. Labels farther out drop to
            // 0.01.
            if (distance >= 0.65555f)
            {
                x = 20 * distance;
                y = 20 * distance;
            }
            label.transform.localScale = new Vector3(x, y, 1);
        }        
    }

    //滚动动画
    private float interpolation(float time, float star, float end)
    {
        float value = (1f - time) * star + time * end;  //平滑方法
        return value;
    }
}
