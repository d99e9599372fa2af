/*
 * Stores an item's GM id and type id for a chat goods button.
 */
using UnityEngine;

public class ChatGoods_Button : MonoBehaviour {
    public long GM_Id = 0;       // 得到物品的Id
    public uint type_Id = 0;     //  物品Id
}
