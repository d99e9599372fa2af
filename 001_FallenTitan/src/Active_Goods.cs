/*
 * Shows one reward item in the UI. SetObj stores a RewardObj, and SetTexture, ShowNum and ShowName
 * then read its TypeId and Count to fill the icon, the count label and the coloured name from the
 * local type table. Clicking opens a goods dialog. SetTexture, ShowNum and ShowName use the stored
 * object directly, so SetObj must come first, while GetObj creates an empty RewardObj on demand.
 * Items whose TypeId equals TitleTypeId show no count and open the dialog with a count of 1.
 */
using UnityEngine;
using FallenTitan;

public class Active_Goods : MonoBehaviour {

    /// <summary>
    /// Type id handled specially: its count is never displayed and OnClick passes 1 to the dialog.
    /// </summary>
    private const int TitleTypeId = 1308530002;

    private RewardObj rewardObj;
    private Type_Object curTypeObj;

    /// <summary>
    /// 给本组件设置数据
    /// </summary>
    /// <param name="rewardObj"></param>
    public void SetObj( RewardObj rewardObj )
    {
        this.rewardObj = rewardObj;
    }

    /// <summary>
    /// 拿到本物品组件的数据
    /// </summary>
    /// <returns></returns>
    public RewardObj GetObj()
    {
        if( rewardObj == null )
        {
            rewardObj = new RewardObj();
        }
        return rewardObj;
    }

    /// <summary>
    /// 拿到图标
    /// </summary>
    private UITexture GetTexture()
    {
        // Prefers a UITexture on a child named icon; without that child it falls back to one on
        // this object, which may be null and is then ignored by SetTexture.
        UITexture texture;
        Transform iconTransform = this.transform.Find( "icon" );
        if( null == iconTransform )
        {
            texture = this.transform.GetComponent<UITexture>();
        }
        else
        {
            texture = iconTransform.GetComponent<UITexture>();
        }
        return texture;
    }

    /// <summary>
    /// 从自身的子节点设置纹理（这种情况下是美术做的表现需要操作的部分中有纹理）
    /// </summary>
    public void SetTexture()
    {
        SetTexture( GetTexture() );
    }

    /// <summary>
    /// 设置纹理
    /// </summary>
    /// <param name="texture"></param>
    public void SetTexture( UITexture texture )
    {
        if( null == texture )
        {
            return;
        }

        curTypeObj = Local_Type_Object.getInstance().GetObj( (uint)rewardObj.TypeId );
        UI_Smithy_Common.SetTexture( curTypeObj, texture );
    }

    /// <summary>
    /// 显示物品个数
    /// </summary>
    public void ShowNum()
    {
        // Example: Count 3 writes "3" into the child Label; Count 1 leaves that label unchanged.
        if( rewardObj.Count > 1 && rewardObj.TypeId != TitleTypeId )
        {
            FallenTitan.FTFunctionClass.ChangeLabeText( this.transform, "Label", rewardObj.Count.ToString() );
        }
    }

    /// <summary>
    /// 设置物品名字
    /// </summary>
    public void ShowName()
    {
        UILabel nameLabel = this.transform.Find( "Label1" ).GetComponent<UILabel>();
        if( nameLabel != null )
        {
            Type_Object obj = Local_Type_Object.getInstance().GetObj( (uint)rewardObj.TypeId );
            if( obj != null )
            {
                // The localized string for the key "color " plus the item's m_color is prepended
                // to the name.
                string colorStr = Localization.Localize( "color " + obj.m_color );
                if( rewardObj.TypeId == TitleTypeId || rewardObj.Count <= 1 )
                {
                    nameLabel.text = colorStr + obj.m_name;
                }
                else if( rewardObj.Count > 1 )
                {
                    nameLabel.text = colorStr + obj.m_name + "×" + rewardObj.Count;
                }
            }
        }
    }

    void OnClick()
    {
        if( null == rewardObj )
        {
            return;
        }

        // Places the dialog horizontally at this item's x in the UI camera's local space before
        // showing it.
        UtilityDialogFactory.pos.x = UICamera.currentCamera.transform.InverseTransformPoint( this.transform.position ).x;

        int showNum = rewardObj.Count;
        if( rewardObj.TypeId == TitleTypeId )
        {
            showNum = 1;
        }

        UtilityDialogFactory.ShowGoodsDialog( (uint)rewardObj.TypeId, showNum );
    }
}
