/*
 * When destroyed, hands its reward list to the active model's SetFlyGoods, if that model exists.
 */
using UnityEngine;
using System.Collections.Generic;

public class GoodsFly : MonoBehaviour {

    public List<RewardObj> list;        //所有的奖励

    //窗口关闭时
    void OnDestroy()
    {
        // A null or empty list skips the model lookup entirely.
        if( null == list || 0 == list.Count )
        {
            return;
        }

        ActiveModel model = (ActiveModel)ModelManager.GetModelManager().GetModelByName( Model_Type.Model_Active );
        if( null != model )
        {
            model.SetFlyGoods( list );
        }
    }
}
