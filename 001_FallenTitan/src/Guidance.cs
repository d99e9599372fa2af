/*
 * Keeps one shared registry of step-by-step UI guides and draws the guide for a step next to its
 * button. Each LocalGuidelines key maps to a list of ViewObj steps indexed by posi, and a list may
 * contain null slots. RegisterViewObject fills a slot and shows that step at once. The Unregister
 * methods clear a single slot or drop the whole key. ShowGuidance starts the LoadGuidance
 * coroutine on the scene manager. LoadGuidance keeps one child object named Guidance under the
 * current parent and records that parent in pre_parent, so the next step can reuse the object or
 * move it to a new parent.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using ZalveFen;

/// <summary >
/// 将guidence们注册到这个单例里面
/// </summary>
public class Guidance
{
    /// <summary>
    /// recored here establish and viewobject
    /// </summary>
    Transform pre_parent = null;
    GameObject pre_click_obj = null;
    /// <summary>
    ///  this is the guide's instance which lets your guide singleton
    /// </summary>
    static Guidance m_instance;
    /// <summary>
    /// 这是一个存储guidline的容器，结构是键值对是localguidelines，存储了从某一个开始的guideline
    /// </summary>
    Dictionary<LocalGuidelines, List<ViewObj>> m_guidlines;
    //if complete ,can not receive
    List<LocalGuidelines> m_compelete;

   /// <summary>
   /// The constructor is public, so instances other than the one returned by getinstance can be
   /// created, and each one gets its own empty registry.
   /// </summary>
   public Guidance()
    {
       m_guidlines = new Dictionary<LocalGuidelines, List<ViewObj>>();
    }
   /// <summary>
   /// use this to set up the guidman
   /// </summary>
   public static Guidance getinstance()
   {
       // The instance is created on the first call, and every later call returns that same object.
       if (m_instance == null)
       {
           m_instance = new Guidance();
       }
       return m_instance;
   }
   /// <summary>
   ///  use for establish a new localguidance and viewobj
   /// </summary>
   /// <param name="now_button">the button the guide points at</param>
   /// <param name="parent">the parent the guide is put under</param>
   /// <param name="direction"></param>
   /// <param name="show"></param>
   /// <param name="localguide">to mark the guide type</param>
   /// <param name="posi">one guide you need many viewobj,you need to set order</param>
   /// <param name="total">point out the total needed view object</param>
   public bool RegisterViewObject(Transform now_button,Transform parent, DirecTion direction, string show, LocalGuidelines localguide, int posi, int total)
   {
       List<ViewObj> links = null;
       // For a key that already exists, steps must be filled in order: posi is accepted only when
       // slot posi - 1 is already filled, so registering step 2 returns false until step 1 is
       // present.
       if (m_guidlines.ContainsKey(localguide))
       {
           bool success = m_guidlines.TryGetValue(localguide, out links);
           if (!success || links == null)
           {
               return false;
           }
           // Grows with null slots to exactly posi + 1: Count 2 with posi 3 gives Count 4.
           if (links.Count < posi + 1||links.Count==posi)
           {
               links.AddRange(new ViewObj[posi + 1 - links.Count]);
           }
           if(posi>0)
           {
               if (links[posi - 1] == null)
               {
                   return false;
               }
           }
         
           ViewObj viewobj = new ViewObj();
           viewobj.total = total;
           viewobj.button = now_button;
           viewobj.parent = parent;
           viewobj.direction = direction;
           viewobj.show = show;
           viewobj.posi = posi;

           // If the list already reports an equal entry, the slot is not overwritten and the step
           // is only shown again.
           if (links.Contains(viewobj))
           {
               ShowGuidance(localguide, posi);
               return true;
           }

           links[posi] = viewobj;

           ShowGuidance(localguide, posi);
           return true;
       }

       // A new key gets no order check. Its list receives posi + 1 null slots and only slot posi
       // is filled, so posi 2 gives [null, null, entry] with Count 3.
       links = new List<ViewObj>();
       ViewObj newviewobj = new ViewObj();
       newviewobj.total = total;
       newviewobj.button = now_button;
       newviewobj.parent = parent;
       newviewobj.direction = direction;
       newviewobj.show = show;
       newviewobj.posi = posi;

       links.AddRange(new ViewObj[posi + 1]);
       links[posi] = newviewobj;
       m_guidlines.Add(localguide, links);

       ShowGuidance(localguide, posi);
       return true;
   }
   /// <summary>
   /// Removes the whole key, but only when posi is the last index. With Count 3, posi 2 removes the
   /// key, while posi 1 or posi 3 returns false and leaves the list alone.
   /// </summary>
   public bool UnRegisterViewObjectForComplete(LocalGuidelines localguide, int posi)
   {
       List<ViewObj> links = null;
       if (!m_guidlines.ContainsKey(localguide))
       {
           return false;
       }
       bool success = m_guidlines.TryGetValue(localguide, out links);
       if (!success || links == null)
       {
           return false;
       }
       if (links.Count < posi + 1 || links.Count == posi)
       {
           return false;
       }
       if (posi == links.Count - 1)
       {
           return m_guidlines.Remove(localguide);
       }
       return false;
   }
   /// <summary>
   /// Nulls the slot but keeps the list length. A later RegisterViewObject at posi + 1 then fails
   /// its order check until this slot is filled again.
   /// </summary>
   public bool UnregisterViewObject(LocalGuidelines localguide, int posi)
   {
       List<ViewObj> links = null;
       if (!m_guidlines.ContainsKey(localguide))
       {
           return false;
       }
       bool success = m_guidlines.TryGetValue(localguide, out links);
       if (!success || links == null)
       {
           return false;
       }
       if (links.Count < posi + 1 || links.Count == posi)
       {
           return false;
       }
       links[posi] = null;
       return true;

   }

   /// <summary>
   /// sometiems all is get ,you don't need to get the last one;There is no difference in serve .
   /// </summary>
   /// <param name="localguide"></param>
   public bool UnregisterLastViewObject(LocalGuidelines localguide)
   {
       List<ViewObj> links = null;
       if (!m_guidlines.ContainsKey(localguide))
       {
           return false;
       }
       bool success = m_guidlines.TryGetValue(localguide, out links);
       if (!success || links == null)
       {
           return false;
       }

       // Only the final slot is cleared, and an empty list also returns true. The length stays the
       // same, so Count - 1 is still the index that UnRegisterViewObjectForComplete treats as the
       // last step.
       if (links.Count > 0)
       {
           int left = links.Count ;
           links[left - 1] = null;
           return true;
       }
       return true;
   }

   private void SetComplete(LocalGuidelines localguide, int posi, bool complete)
   {
   }
   /// <summary>
    /// 以防parent不一致,这个解决通知/启动的parent不一致问题,将(guide)handle绑定到parent上,然后小手等从这个handle上面生成
    /// </summary>
    /// <param name="localguid"></param>
    /// <param name="posi"></param>
   public Transform LastRegisterGrid(LocalGuidelines localguid,int posi)
   {
       if (m_guidlines.ContainsKey(localguid))
       {
           List<ViewObj> links = null;
           bool success = m_guidlines.TryGetValue(localguid, out links);
           // Returns the button of the step before posi, which is the transform the previous guide
           // pointed at. A missing key or posi 0 gives null, and slot posi - 1 must be filled.
           if (success&&posi>0)
           {
               return links[posi - 1].button;
           }
       }
       return null;
   }
   /// <summary>
   /// 显示指定位置的指引
   /// </summary>
   /// <param name="localguid"></param>
   /// <param name="posi"></param>
   public void ShowGuidance(LocalGuidelines localguid,int posi)
   {
       if (m_guidlines.ContainsKey(localguid))
       {
           List<ViewObj> links = null;
           bool success = m_guidlines.TryGetValue(localguid, out links);
           // An index past the end or a cleared slot is skipped without any message.
           if (success&&links!=null&&links.Count>posi)
           {
               if (links[posi] != null)
               {
                   // Guidance is not a MonoBehaviour and cannot start coroutines itself, so the
                   // coroutine runs on the scene manager.
                   FTSceneManager.GetManager().StartCoroutine(LoadGuidance(links[posi]));
               }
           }
       }
   }
   private void Listen(GameObject obj, bool state)
   {
       if (state)
       {
       }
       else
       {
           // When state is false, the Guidance child is destroyed under the parent last recorded
           // by LoadGuidance.
           if (pre_parent != null)
           {
               if (pre_parent.transform.Find("Guidance") != null)
               {
                   GameObject.Destroy(pre_parent.transform.Find("Guidance").gameObject);
               }
           }
          
       }
   }
    /// <summary>
   /// 加载指引,放到按钮的位置并显示对应方向
    /// </summary>
    /// <param name="viewobj"></param>
    public IEnumerator LoadGuidance(ViewObj viewobj)
   {
       GameObject m_Object;
       // If there is no previous parent, or the parent is the same one, an existing Guidance child
       // is reused or a new one is made. Otherwise the object that already exists under the old
       // parent is moved across.
       if (pre_parent == null||viewobj.parent==pre_parent)
       { 
           Transform find_exist = viewobj.parent.transform.Find("Guidance");
           if (find_exist != null)
           {
               m_Object=find_exist.gameObject;
           }
           else
           {
               // The prefab is loaded from Resources only when the parent has no Guidance child
               // yet.
               GameObject loadobj = Resources.Load("ui/NewGuidance/Guidance") as GameObject;
               if (loadobj == null)
               {
                   Helper.LogError("limited duty error!Guidance.prefab not exists");
                   yield break;
               }

               m_Object = GameObject.Instantiate(loadobj) as GameObject;
               // The fixed name Guidance is what Find uses in later calls, in Listen and in the
               // move branch below.
               m_Object.name = "Guidance";
               m_Object.transform.parent = viewobj.parent.transform;
               m_Object.transform.localRotation = Quaternion.identity;
               m_Object.transform.localScale = Vector3.one;
           }
       }
        else
       {
           // This expects pre_parent to still hold its Guidance child, so a single guide object
           // follows the steps from parent to parent.
           m_Object = pre_parent.transform.Find("Guidance").gameObject;
           m_Object.transform.parent = viewobj.parent.transform;
           m_Object.transform.localRotation = Quaternion.identity;
           m_Object.transform.localScale = Vector3.one;
       }
      
       // The world position is copied from the button first, and then local z is forced to -20
       // while the new local x and y are kept.
       m_Object.transform.position = viewobj.button.position;
       m_Object.transform.localPosition = new Vector3(m_Object.transform.localPosition.x,m_Object.transform.localPosition.y,-20);
       
       // Direction children are named after the enum's integer value, so a direction whose value
       // is 2 activates GameObject/2.
       Transform find_direction= m_Object.transform.Find("GameObject/"+Convert.ToInt32(viewobj.direction));
       find_direction.gameObject.SetActive(true);
       Transform find_label = find_direction.transform.Find("Label");
       if (find_label != null)
       {
           UILabel label = find_label.GetComponent<UILabel>();
           label.text = Localization.Localize(viewobj.show);
       }

       // Every other GameObject/i with i below DirecTion.count is deactivated, so only one
       // direction stays visible.
       for (int i = 0; i < Convert.ToInt32(DirecTion.count); i++)
       {
           if (i != Convert.ToInt32(viewobj.direction))
           {
               Transform find_hide = m_Object.transform.Find("GameObject/" + i);
               if (find_hide != null)
               {
                   find_hide.gameObject.SetActive(false);
               }
           }
       }

       // The guide takes its parent's layer so that the same camera renders it along with the
       // parent.
       GTSceneManager.SetLayerRecursively(m_Object, viewobj.parent.gameObject.layer);
       // Recording the parent here decides which branch the next LoadGuidance call takes.
       pre_parent = viewobj.parent;
       // Yields one frame before the coroutine ends.
       yield return 0;

   }
   public ViewObj GetNexButton(LocalGuidelines localguid,int posi)
   {
       if (m_guidlines.ContainsKey(localguid))
       {
           List<ViewObj> links = null;
           bool success = m_guidlines.TryGetValue(localguid, out links);
           // Returns the step after posi only when both slot posi and slot posi + 1 are filled.
           // With Count 3, posi 1 can return slot 2, but posi 2 returns null.
           if (success && links != null && links.Count > posi + 1 &&links[posi]!=null&&links[posi+1]!=null)
           {
               return links[posi+1];
           }
       }
       return null;
   }
}
