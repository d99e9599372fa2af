/*
 * Drives one reward row's receive button from a charge state. SetChargeState finds the button's
 * background sprite, and SetSprite records the state, toggles the button's collider and swaps the
 * sprite. When the row cannot be claimed and ActiveManager reports nothing left to claim for this
 * RewardType, CheckState finds that activity's tab in the active list, hides its wan marker and
 * tells ActiveManager to drop the notice. SetGift stores the level and gift id, and SetEffect
 * toggles this row's own wan child.
 */
using System;
using UnityEngine;

public class Active_Level : MonoBehaviour
{
    //充值是否达标
    public int ChargeState { get; set; }

    //活动类型
    public ActivityEnum RewardType { get; set; }

    //这是第几级的奖励
    public int RewardLevel { get; set; }

    //这是奖励列表中的第几个位置
    public int GridNum { get; set; }

    //奖励ID
    public Int64 GiftID { get; set; }

    /// <summary>
    /// 给本组件赋值
    /// </summary>
    /// <param name="level"></param>
    /// <param name="giftID"></param>
    public void SetGift( int level, int giftID )
    {
        this.RewardLevel = level;
        this.GiftID = giftID;
    }

    /// <summary>
    /// 改变领取按钮的状态
    /// </summary>
    /// <param name="chargeState"></param>
    public void SetChargeState( int chargeState )
    {
        SetReceiveBtnState( chargeState );
    }

    /// <summary>
    /// 设置领取按钮的状态
    /// </summary>
    /// <param name="chargeState"></param>
    private void SetReceiveBtnState( int chargeState )
    {
        UISprite spriteBG = null;
        Transform transformBG = this.transform.Find( "Button (receive)/Background" );
        if( null != transformBG )
        {
            spriteBG = transformBG.GetComponent<UISprite>();
        }
        // Falls back to the first UISprite among the children when the named background path is
        // missing.
        if( null == spriteBG )
        {
            spriteBG = this.transform.GetComponentInChildren<UISprite>();
        }
        SetSprite( chargeState, spriteBG );
    }

    public void SetSprite( int chargeState, UISprite sp )
    {
        this.ChargeState = chargeState;

        if( null == sp )
        {
            return;
        }

        // Stays true when there is no collider or the state is outside 0 to 3, so CheckState then
        // does nothing.
        bool hasReceive = true;
        BoxCollider btnCollider = sp.transform.parent.GetComponent<BoxCollider>();
        if( null != btnCollider )
        {
            // Only state 1 leaves the collider enabled; the collider is looked up on the sprite's
            // parent, the button itself.
            switch( chargeState )
            {
                //充值未达标
                case 0:
                    btnCollider.enabled = false;
                    sp.spriteName = "receive_dark";
                    sp.MakePixelPerfect();
                    hasReceive = false;
                    break;
                //可领取
                case 1:
                    btnCollider.enabled = true;
                    sp.spriteName = "receive";
                    sp.MakePixelPerfect();
                    break;
                //已领取
                case 2:
                    btnCollider.enabled = false;
                    sp.spriteName = "hasReceive";
                    sp.MakePixelPerfect();
                    hasReceive = false;
                    break;
                //过期
                case 3:
                    btnCollider.enabled = false;
                    sp.spriteName = "outDate";
                    sp.MakePixelPerfect();
                    hasReceive = false;
                    break;
            }
        }

        CheckState( hasReceive );
    }

    public void CheckState( bool state )
    {
        //检查所有标签的状态
        if( !state && !ActiveManager.GetInstance().FindHasReceiveActive( this.RewardType ) )
        {
            Transform activeListTransform = null;

            // Without a current UI camera it uses the nearest UICamera among the parents; the tab
            // path is keyed by the numeric RewardType.
            if( null == UICamera.currentCamera )
            {
                UICamera curCamera = NGUITools.FindInParents<UICamera>( this.gameObject );
                activeListTransform = curCamera.transform;
            }
            else
            {
                activeListTransform = UICamera.currentCamera.transform;
            }

            if( null != activeListTransform )
            {
                activeListTransform = activeListTransform.Find( "Panel/left/ActiveList/grid/" + ( (int)this.RewardType ) + "/wan" );
                ShowWanEffect( activeListTransform, false );
            }
        }
    }

    /// <summary>
    /// 设置特效
    /// </summary>
    /// <param name="state"></param>
    public void SetEffect( int state )
    {
        // Only state 1 shows the wan child; any other value hides it.
        bool showEffect = state == 1 ? true : false;
        Transform wanTransform = this.transform.Find( "wan" );
        if( null != wanTransform )
        {
            wanTransform.gameObject.SetActive( showEffect );
        }
    }

    /// <summary>
    /// 显示充值礼卷标签上的黄圈
    /// </summary>
    private void ShowWanEffect( Transform target, bool show )
    {
        //消掉这个提示
        if( !show )
        {
            // The ActiveManager entry is removed before the null check, so it happens even when
            // the tab was not found.
            ActiveManager.GetInstance().DeleteHasReceiveActive( this.RewardType );
        }

        if( null == target )
        {
            return;
        }
        target.gameObject.SetActive( show );
    }
}
