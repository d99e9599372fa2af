/*
 * Pans the stage map within the screen, both by dragging and by an automatic glide that centres a
 * clicked stage marker. Start works out how far the 2048×1024 map may move each way, taking
 * FTSceneManager.screenScale into account. moveMap sets a start and a clamped target, and Update
 * interpolates between them over half a second; a click then passes the marker's level on to
 * ChooseFB_Listen.
 */
using UnityEngine;


public class FBMove_Listen : MonoBehaviour {
    public Camera m_camera;
    private float screen_W;
    private float screen_H;
    private float Map_W = 2048.0f;
    private float Map_H = 1024.0f;
    private Vector3 center_pos;
    private Vector3 target_pos;
    private Vector3 star_pos;
    private bool is_move;
    private float time;
    private ChooseFB_Listen chooseFB_listen;
    // Called when the class begins execution
    void Start ( ) {
        
        // Half of what the map overhangs the screen: a 1280-wide screen gives (2048 - 1280) × 0.5
        // = 384.
        screen_W = (Map_W - Screen.width) * 0.5f;
        screen_H = (Map_H - Screen.height) * 0.5f;
        // 计算优化后的偏移量
        screen_W += (Screen.width - Screen.width * (1.0f / FTSceneManager.screenScale)) * 0.5f;
        screen_H += (Screen.height - Screen.height * (1.0f / FTSceneManager.screenScale)) * 0.5f;
        center_pos = new Vector3(Screen.width / 2,Screen.height / 2,0);
        chooseFB_listen = transform.parent.transform.GetComponent<ChooseFB_Listen>();
        if(chooseFB_listen == null) {
            Helper.LogError("chooseFB_listen is null``");
            return;
        }
        if(m_camera == null) {
            Helper.LogError("FBmove_Listen m_camera is null``");
            return;
        }
    }

    // Called once per frame
    void Update ( ) {
        if(is_move) {
            // Time advances at twice real time, so a glide takes 0.5 seconds.
            time += Time.deltaTime * 2;
            float new_x = interpolation(time,star_pos.x,target_pos.x);
            float new_y = interpolation(time,star_pos.y,target_pos.y);
            transform.localPosition = new Vector3(new_x,new_y,0);
            // The last frame can push time a little past 1, so the position is snapped to the
            // exact target and the glide ends.
            if(time >= 1.0f) {
                time = 0;
                transform.localPosition = new Vector3(target_pos.x,target_pos.y,0);
                is_move = false;
            }
        }
	}

    // 点击选择副本的标志，进入难度选择
    void ClickChooseFB(GameObject obj_btn) {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/10028.mp3"));
        moveMap(obj_btn);
        // The marker's parent must be named with an integer, which is passed on as the level.
        int lv = int.Parse(obj_btn.transform.parent.name);
        chooseFB_listen.ClickChooseFB(lv);
    }

    // 处理移动地图逻辑
    public void moveMap(GameObject obj_btn) {
        // A glide that is already running is never interrupted or redirected.
        if(is_move || obj_btn == null) {
            return;
        }
        is_move = true;
        // 获得地图
        GameObject map = transform.Find("map").gameObject;
        // 地图相对于屏幕中心的位置
        center_pos = m_camera.WorldToScreenPoint(map.transform.position);
        // 获取 选择副本UI 相对于屏幕中心的位置
        Vector3 ui_pos = m_camera.WorldToScreenPoint(obj_btn.transform.position);
        // 计算 选择副本UI 与 屏幕中心 偏移量
        float now_x = center_pos.x - ui_pos.x;
        float now_y = center_pos.y - ui_pos.y;
        //  x，y偏移量的绝对值 与 地图与屏幕的偏移量 进行比较
        float min_x = now_x > 0?1:-1;
        float min_y = now_y > 0?1:-1;
        // 偏移量超过地图与屏幕的偏移量时，取地图与屏幕的偏移量
        float new_x = Mathf.Abs(now_x) >= screen_W?min_x * screen_W:now_x;
        float new_y = Mathf.Abs(now_y) >= screen_H?min_y * screen_H:now_y;
        star_pos = transform.localPosition;
        target_pos = new Vector3(new_x,new_y,0);
    }
    void OnDrag(Vector2 vec) {
        Vector3 new_pos = transform.localPosition;
        new_pos.x += vec.x;
        new_pos.y += vec.y;
        // Drags are clamped to the same ±screen_W and ±screen_H limits that moveMap uses.
        if(new_pos.x > screen_W) {
            new_pos.x = screen_W;
        } else if(new_pos.x < -screen_W) {
            new_pos.x = -screen_W;
        }
        if(new_pos.y > screen_H) {
            new_pos.y = screen_H;
        } else if(new_pos.y < -screen_H) {
            new_pos.y = -screen_H;
        }
        transform.localPosition = new_pos;
    }

    private float interpolation(float time,float star,float end) {
        // Linear blend: time 0 gives star, time 1 gives end, and time 0.5 gives the midpoint.
        float value = (1 - time)*star + time*end;
        return value;
    }
}
