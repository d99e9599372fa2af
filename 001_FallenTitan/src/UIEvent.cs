/*
 * Forwards input events on its GameObject to handlers held in mDelegate. The OnPress, OnClick and
 * OnDrag messages, plus Update each frame, call the matching delegate with this GameObject when
 * that delegate is set, and do nothing otherwise. Handlers are attached either by assigning
 * mDelegate's fields directly or through the add and sub methods for click, press and drag.
 */
using UnityEngine;

public class UIEvent : MonoBehaviour {

    /// <summary>
    /// Delegate types and their current handlers. update has no add or sub method and is set only
    /// by direct assignment.
    /// </summary>
    public class Delegate {
        public delegate void OnPress(GameObject obj,bool pressed);
        public delegate void OnClick(GameObject obj);
        public delegate void OnDrag(GameObject obj,Vector2 delta);
        public delegate void Update(GameObject obj);
        public OnPress onPress = null;
        public OnClick onClick = null;
        public OnDrag onDrag = null;
        public Update update = null;
    }

    public Delegate mDelegate = new Delegate();
   public void addOnClickFun(Delegate.OnClick fun) {
       // When mDelegate is null, every add and sub method returns without doing anything.
       if(mDelegate == null) {
           return;
       }
       if(mDelegate.onClick != null) {
           mDelegate.onClick = fun;
       } else {
           mDelegate.onClick += fun;
       }
   }

   public void subOnClickFun(Delegate.OnClick fun) {
       if(mDelegate == null) {
           return;
       }
       if(mDelegate.onClick != null) {
           mDelegate.onClick -= fun;
       }
   }

   public void addOnPressFun(Delegate.OnPress fun) {
       if(mDelegate == null) {
           return;
       }
       if(mDelegate.onPress != null) {
           mDelegate.onPress = fun;
       } else {
           mDelegate.onPress += fun;
       }
   }

   public void subOnPressFun(Delegate.OnPress fun) {
       if(mDelegate == null) {
           return;
       }
       if(mDelegate.onPress != null) {
           mDelegate.onPress -= fun;
       }
   }

   public void addOnDragFun(Delegate.OnDrag fun) {
       if(mDelegate == null) {
           return;
       }
       if(mDelegate.onDrag != null) {
           mDelegate.onDrag = fun;
       } else {
           mDelegate.onDrag += fun;
       }
   }

   public void subOnDragFun(Delegate.OnDrag fun) {
       if(mDelegate == null) {
           return;
       }
       if(mDelegate.onDrag != null) {
           mDelegate.onDrag -= fun;
       }
   }
   private void Awake() {
    
   }
    void Start () {
	    
	}
	
	 /// <summary>
	 /// update receives this GameObject once per frame while the component is enabled.
	 /// </summary>
	 void Update () {
        if (mDelegate != null && mDelegate.update != null) {
            mDelegate.update(gameObject);
        }
	}
    /// <summary>
    /// OnPress, OnClick and OnDrag match the message names NGUI sends to the object under the
    /// pointer.
    /// </summary>
    void OnPress(bool pressed) {
        if (mDelegate != null && mDelegate.onPress != null) {
            mDelegate.onPress(gameObject,pressed);   
        }
    }
    void OnClick() {
        if (mDelegate != null && mDelegate.onClick != null) {
            mDelegate.onClick(gameObject);   
        }
    }

    void OnDrag(Vector2 delta) {
        if (mDelegate != null && mDelegate.onDrag != null) {
            mDelegate.onDrag(gameObject,delta);
        }
    }
}
