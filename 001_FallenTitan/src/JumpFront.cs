/*
 * Button target that jumps to other screens: charge, smithy reinforce and several shop tabs, plus
 * a helper that fades every NGUI panel under the UI root in or out. Shop and smithy models are
 * fetched from ModelManager on first use and cached in fields. Shop jumps write the static
 * ShopModle.type before opening the mall window, so the chosen tab is global state read by the
 * shop model.
 */
using UnityEngine;

public class JumpFront : MonoBehaviour
{
    UIRoot root;

    Smithy_Model smithyModel;
    ShopModle shopModel;
    void Start()
    {
        if (root == null)
        {
            root = NGUITools.FindInParents<UIRoot>(gameObject);
        }
    }
    public bool JumpToChargeView(GameObject go)
    {

        if (shopModel == null)
        {
            shopModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Shop) as ShopModle;
        }
        // The charge callback is cleared before opening so none left by an earlier caller runs;
        // the return value is whatever OpenChargeView reports.
        shopModel.RegistChargeCallback(null);
        return shopModel.OpenChargeView();
    }

    public void JumpToReinforceView(GameObject go)
    {
        if (smithyModel == null)
        {
            smithyModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Smithy) as Smithy_Model;
        }
        bool bResult = smithyModel.OpenSmithyWindowByType(SmithyType.propReinforce);
        // SendMessage reaches every component on this GameObject; DontRequireReceiver avoids an
        // error when none defines SystemLock.
        if (bResult == true)
        {
            gameObject.SendMessage("SystemLock", SendMessageOptions.DontRequireReceiver);
        }
    }

    public void JumpToAdditionView(GameObject go)
    {

    }

    /// <summary>
    /// JumpToShopView, JumpToHotView and JumpToTicketView all select the same HotShop tab.
    /// </summary>
    public void JumpToShopView(GameObject go)
    {
        ShopModle.type = ShopType.HotShop;
        OpenShopView();
    }

    public void JumpToVipView(GameObject go)
    {
        ShopModle.type = ShopType.VIP;
        OpenShopView();
    }
    public void JumpToFashionView(GameObject go)
    {
        ShopModle.type = ShopType.Fashion;
        OpenShopView();
    }
    public void JumpToComprehensiveView(GameObject go)
    {
        ShopModle.type = ShopType.Comprehensive;
        OpenShopView();
    }
    public void JumpToHotView(GameObject go)
    {
        ShopModle.type = ShopType.HotShop;
        OpenShopView();
    }
    public void JumpToToolView()
    {
        ShopModle.type = ShopType.Tools;
        OpenShopView();
    }
    public void JumpToTicketView()
    {
        ShopModle.type = ShopType.HotShop;
        OpenShopView();
    }
    private void OpenShopView()
    {
        if (shopModel == null)
        {
            shopModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Shop) as ShopModle;
        }
        shopModel.openShopMallWindow();
    }
    public void JumpToRuneView(GameObject go)
    {

    }

    /// <summary>
    /// 显示特效和界面
    /// </summary>
    /// <param name="show">true 显示；false 隐藏</param>
    public void ShowEffect(bool show)
    {
        // Repeated here because ShowEffect can be called before Start has run.
        if (root == null)
        {
            root = NGUITools.FindInParents<UIRoot>(gameObject);
        }
        UIPanel[] panels = root.transform.GetComponentsInChildren<UIPanel>();
        if (panels == null || panels.Length == 0) return;
        foreach (UIPanel it in panels)
        {
            TweenAlpha tween = it.transform.GetComponent<TweenAlpha>();
            // Panels without a TweenAlpha snap straight to fully visible or hidden.
            if (tween == null)
            {
                if (show) { it.alpha = 1.0f; }
                else { it.alpha = 0.0f; }
                continue;
            }
            // Looping ping-pong tweens keep their settings and are only paused or resumed.
            if (tween.style == UITweener.Style.PingPong)
            {
                tween.enabled = show;
            }
            else
            {
                // Other tweens are reconfigured on each call: showing fades 0 to 1 over 0.3 s
                // after a 0.1 s delay with ease-in, hiding fades 1 to 0 over 0.15 s at once with
                // ease-out.
                if (show)
                {
                    tween.method = UITweener.Method.EaseIn;
                    tween.delay = 0.1f;
                    tween.duration = 0.3f;
                    tween.from = 0.0f;
                    tween.to = 1.0f;
                }
                else
                {
                    tween.method = UITweener.Method.EaseOut;
                    tween.delay = 0f;
                    tween.duration = 0.15f;
                    tween.from = 1.0f;
                    tween.to = 0.0f;
                }
                // With the receiver cleared no finish callback fires; Reset then Play(true)
                // restarts the tween forward from its new from value.
                tween.eventReceiver = null;
                tween.Reset();
                tween.Play(true);
            }
        }
    }
}
