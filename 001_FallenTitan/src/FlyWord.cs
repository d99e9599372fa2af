/*
 * Plays queued floating-text popups one after another. FlyWordCache is a single shared queue:
 * callers add objects, then PrepareFly starts the head only when nothing is playing. StartFly
 * activates the head and attaches a FlyWord, which fades the popup in and moves it up. Halfway
 * through it dequeues itself and starts the next entry, so popups overlap; it then fades out and
 * destroys itself. When the queue is empty and the last dequeued object finishes, the end delegate
 * fires once and is cleared.
 */
using System.Collections.Generic;
using UnityEngine;


public class FlyWordCache  {
    public delegate void FlyEnd();
    List<GameObject> list;
    /// <summary>
    /// True while idle; PrepareFly calls StartFly only when this is set, so repeated calls do not
    /// start the head twice.
    /// </summary>
    private bool stop = true;

    public GameObject lastObj;
    static FlyWordCache fwc;

    public event FlyEnd FlyEndDelegate;


    FlyWordCache() {
        list = new List<GameObject>();
    }

    public static FlyWordCache GetInstance() {
        if(fwc == null) {
            fwc = new FlyWordCache();
        }
        return fwc;
    }
    public List<GameObject> GetList() {
        return list;
    }

    /// <summary>
    /// remain true adds to the existing callbacks and false replaces them; the cache is returned
    /// for chaining.
    /// </summary>
    public FlyWordCache SetDelegate(FlyEnd FlyEndDelegate,bool remain) {
        if(remain) {
            this.FlyEndDelegate += FlyEndDelegate;
        } else {
            this.FlyEndDelegate = FlyEndDelegate;
        }
        return this;
    }


    public void AddFlyWord(GameObject go) {
        list.Add(go);
    }
    public bool RemoveFlyWord() {
        if(list.Count > 0) {
            // Remembers the object just dequeued; FlyStop fires the end delegate only for this
            // object.
            lastObj = list[0];
            list.RemoveAt(0);
            return true;
        }
        return false;
    }
    public void StartFly() {
        if(list.Count > 0) {
            stop = false;
            GameObject go = list[0];
            // Passing true includes inactive children, so the whole popup hierarchy is switched on
            // before it animates.
            Transform[] tras = go.GetComponentsInChildren<Transform>(true);
            foreach(Transform t in tras) {
                t.gameObject.SetActive(true);
            }
            FlyWord fw = go.AddComponent<FlyWord>();
            fw.SetFlyWordCache(this);
        } else {
            stop = true;
        }
    }
    public void PrepareFly() {
        if(stop)
            StartFly();
    }
    public void FlyStop(GameObject go) {
        if(lastObj == go) {
            if(FlyEndDelegate != null) {
                FlyEndDelegate();
                // The delegate is cleared after firing, so each registered callback runs for one
                // batch only.
                FlyEndDelegate = null;
            }
            lastObj = null;
        }
        if(list.Count == 0) {
            stop = true;
        }
    }

    /// <summary>
    /// 停止自己所有未完成的飞字动画
    /// </summary>
    public void ClearCache() {
        FlyEndDelegate = null;
        if (list != null) {
            list.Clear();
        }
        lastObj = null;
        stop = true;
    }
}

// 本脚本挂载在ng_flyWord预制上
public class FlyWord : MonoBehaviour {
    private FlyWordCache fwc;
    
    //先分成两部分进行缓入，再分成三部分缓出
    private float duraTime = 2.0f;
    /// <summary>
    /// The start tangent of 3 and end tangent of 0 make the curve rise steeply and then flatten
    /// toward 1.
    /// </summary>
    private static readonly AnimationCurve mTweenCurve = new AnimationCurve(
            new Keyframe(0f, 0f, 0f, 3f),
            new Keyframe(1f, 1f, 0f, 0f)
    );

    public void SetFlyWordCache(FlyWordCache cache) {
        fwc = cache;
        if(fwc != null) {
            List<GameObject> list = fwc.GetList();
            if(list.Count > 0) {
                Fly();
            }
        }
    }
    void RemoveOne() {
        if (fwc != null) {
            fwc.RemoveFlyWord();
        }
    }

    void NextFly() {
        if(fwc != null) {
            fwc.StartFly();
        }
    }

    void Fly() {
        UISprite[] usps = transform.GetComponentsInChildren<UISprite>();
        UILabel label = transform.GetComponentInChildren<UILabel>();
        if(usps == null && label == null)
            return;
        UIPanel p = gameObject.GetComponent<UIPanel>();
        if(p == null) {
            p = gameObject.AddComponent<UIPanel>();
        }

        TweenAlpha ta = gameObject.AddComponent<TweenAlpha>();
        ta.animationCurve = mTweenCurve;
        ta.method = UITweener.Method.EaseIn;
        ta.from = 0;
        ta.to = 1;
        ta.duration = duraTime/2;
        ta.onFinished = this.FlyMiddleFinish;

        TweenPosition tp = gameObject.AddComponent<TweenPosition>();
        tp.animationCurve = mTweenCurve;
        tp.method = UITweener.Method.EaseInOut;
        tp.from = transform.localPosition;

        // Unity returns an empty array rather than null, so this branch runs whenever no UILabel
        // is found: sprite-only popups rise 155 and scale up from zero over 1 second.
        if(usps != null && label == null) {
            tp.duration = duraTime/2;
            tp.to = transform.localPosition + 155 * Vector3.up;
            var ts = gameObject.AddComponent<TweenScale>();
            ts.animationCurve = mTweenCurve;
            ts.method = UITweener.Method.EaseIn;
            ts.duration = duraTime / 2;
            ts.from = Vector3.zero;
            ts.to = Vector3.one;
        } else {
            // 伤害的时候用的时间
            tp.duration = duraTime*5/4;
            // Label popups rise 180 over 2.5 seconds, which is longer than the 1 s fade-in plus
            // the 0.5 s fade-out, so they are destroyed while still moving.
            tp.to = transform.localPosition + 180 * Vector3.up;
            if(usps != null && label != null) {
                Vector3 pos = label.transform.localPosition;
                if(usps.Length > 0) {
                    // Puts the first sprite to the left of the label; for example label scale.x 20
                    // and relativeSize.x 4 give an offset of 20 × 3 = 60.
                    usps[0].transform.localPosition = new Vector3(pos.x - label.transform.localScale.x * (1 + label.relativeSize.x/2),pos.y + 1.5f,usps[0].transform.localPosition.z); 
                }

            }
        }

        ta.Play(true);
        tp.Play(true);
    }

    void FlyMiddleFinish(UITweener tweener) {
        RemoveOne();
        NextFly();
        TweenAlpha ta = gameObject.GetComponent<TweenAlpha>();
        ta.method = UITweener.Method.EaseOut;
        ta.from = 0;
        ta.to = 1;
        ta.duration = duraTime/4;
        ta.onFinished = this.FlyFinish;
        // The same alpha tween is reused and played backwards, so it fades from 1 to 0 over 0.5
        // seconds.
        ta.Play(false);
    }

    void FlyFinish(UITweener tweener) {
        RemoveOne();
        NextFly();
        // Only the popup that was dequeued last ends the batch, and only once nothing is left in
        // the queue.
        if(fwc != null && fwc.GetList().Count == 0 && fwc.lastObj == gameObject) {
            fwc.FlyStop(gameObject);
        }
        Destroy(gameObject);
    }
}
