/*
 * Keeps one shared set of six consumable hotkey slots. Each slot is either null or a ShortCutGoods
 * holding an item type, the slot Id and the count of that type in the consumable bag. Initdata
 * fills all slots at once from six type ids, ChangeConsumable sets one slot, Exchange swaps two
 * slots, and ChangeForAddDelete refreshes one slot's count from the bag. Slot indexes run from 0
 * to 5, and each stored item's Id is its index plus one. Callers reach the data through
 * getinstance, which creates the instance on first use.
 */
using System.Collections.Generic;

public class Consumable
{
    List<ShortCutGoods> m_consumable;
    private static Consumable m_instance;
    /// <summary>
    /// Number of slots; the list is sized and padded to this count so that indexes 0 through 5 can
    /// be assigned directly.
    /// </summary>
    static readonly int TOTAL_COUNT = 6;

    public static Consumable getinstance()
    {
        if(m_instance == null)
        {
            m_instance = new Consumable();
        }
        return m_instance;
    }
    
    private Consumable()
    {
      
        m_consumable = new List<ShortCutGoods>(TOTAL_COUNT);
        // Filling the list with six nulls gives it a Count of six. Capacity alone would leave it
        // empty, and the indexed writes in the other methods would throw.
        m_consumable.AddRange(new ShortCutGoods[TOTAL_COUNT]);
        m_instance = this;

    }
    public List<ShortCutGoods> consumable
    {
        get { return m_consumable; }
    }
    /// <summary>
    /// Each argument is the item type for slots 0 to 5 in order. A type of 0 leaves that slot null.
    /// Any other value stores a new entry whose Id is the slot plus one and whose count is the
    /// bag's total for that type.
    /// </summary>
    public void Initdata(int type1,int type2,int type3,int type4,int type5, int type6)
    {
 	   Bag pBag = PlayerBagManager.getInstance().getBagByType( BagType.BT_Consumable );
       ShortCutGoods item1 = new ShortCutGoods();
       if( type1 == 0 )
       {
           m_consumable[0] = null;
       }
       else
       {
           item1.typeid = type1;
           item1.Id = 1;
           item1.GoodsCount = pBag.getAllcountBytypeid((uint)type1);
           m_consumable[0] = item1;
       }
	
		ShortCutGoods item2 = new ShortCutGoods();
        if( type2 == 0 )
        {
            m_consumable[1] = null;
        }
        else
        {		
            item2.typeid = type2;
            item2.Id = 2;
            item2.GoodsCount = pBag.getAllcountBytypeid((uint)type2);
            m_consumable[1] = item2;
        }
		
		ShortCutGoods item3 = new ShortCutGoods();
        if( type3 == 0 )
        {
            m_consumable[2] = null;
        }
        else
        {
            item3.typeid = type3;
            item3.Id = 3;
            item3.GoodsCount = pBag.getAllcountBytypeid((uint)type3);
            m_consumable[2] = item3;
        }
		
		 ShortCutGoods item4 = new ShortCutGoods();		 
		 if( type4 == 0 )
         {
            m_consumable[3] = null;
         }
		 else
         {
            item4.typeid = type4;
            item4.Id = 4;
            item4.GoodsCount =  pBag.getAllcountBytypeid((uint)type4);
            m_consumable[3] = item4;
         }
		
		ShortCutGoods item5 = new ShortCutGoods();
		if( type5 == 0 )
        {
            m_consumable[4] = null;
        }
		else
        {
            item5.typeid = type5;
            item5.Id = 5;
            item5.GoodsCount =  pBag.getAllcountBytypeid((uint)type5);
            m_consumable[4] = item5;
        }
		
		
		ShortCutGoods item6 = new ShortCutGoods();	
		if( type6 == 0 )
        {
            m_consumable[5] = null;
        }
		else
        {
            item6.typeid = type6;
            item6.Id = 6;
            item6.GoodsCount =  pBag.getAllcountBytypeid((uint)type6);
            m_consumable[5] = item6;
        }

    }
    //这个函数是由操作面板产生更改的，如果此类型的物品没有了就显示没有，如果重复设置了同一个物品就替换以前的
    public void ChangeConsumable(int posi, int type)
    {
        // posi is the zero-based slot. When the bag holds none of the type, no other slot is
        // touched and the slot ends up with the new entry at count 0. When the bag holds some, any
        // slot already holding that type is cleared, so a type sits in one slot only. For example,
        // setting type 7 from slot 4 into slot 1 leaves slot 4 null and slot 1 with Id 2.
        bool sameTypeFound = false;
        ShortCutGoods updata = new ShortCutGoods();
        Bag pBag = PlayerBagManager.getInstance().getBagByType( BagType.BT_Consumable );
        updata.typeid = type;
        updata.Id = posi + 1;
        updata.GoodsCount = pBag.getAllcountBytypeid((uint)type);

        if( pBag.getAllcountBytypeid((uint)type) == 0 )
        {
            if( m_consumable[posi] != null )
            {
                m_consumable[posi].typeid = type;
                m_consumable[posi].GoodsCount = 0;
            }
        }
        else
        {
            for(int i = 0;i <m_consumable.Count; i++)
            {
                if(m_consumable[i] != null &&  type == m_consumable[i].typeid )
                {
                    sameTypeFound = true;

                    m_consumable[i] = null;
                    m_consumable[posi] = updata;
                }
            }
        }
        
        if(!sameTypeFound)
        {
            m_consumable[posi] = updata;
        }
    }
    //调换6个消耗品
    public void Exchange(int pre_posi, int cur_posi)
    {
        // When either slot is empty, the entries themselves are swapped and each moved entry gets
        // its new Id. For example, moving slot 0 into an empty slot 3 gives that entry Id 4 and
        // leaves slot 0 null.
        if( m_consumable[pre_posi] == null || m_consumable[cur_posi] == null )
        {
            ShortCutGoods moved = m_consumable[pre_posi];
            m_consumable[pre_posi] = m_consumable[cur_posi];
            m_consumable[cur_posi] = moved;
            if( m_consumable[pre_posi] != null ) m_consumable[pre_posi].Id = pre_posi + 1;
            if( m_consumable[cur_posi] != null ) m_consumable[cur_posi].Id = cur_posi + 1;
            return;
        }
        // With both slots filled, type and count are swapped between the existing objects, so each
        // object keeps its own slot's Id.
        ShortCutGoods temp_consumpremsg = new ShortCutGoods();
        temp_consumpremsg.GoodsCount = m_consumable[pre_posi].GoodsCount;
        temp_consumpremsg.typeid = m_consumable[pre_posi].typeid;

        m_consumable[pre_posi].GoodsCount = m_consumable[cur_posi].GoodsCount;
        m_consumable[pre_posi].typeid = m_consumable[cur_posi].typeid;
        m_consumable[cur_posi].typeid = temp_consumpremsg.typeid;
        m_consumable[cur_posi].GoodsCount = temp_consumpremsg.GoodsCount;
    }
    //用于消耗品和包包里的东西发生同步的
    public void ChangeForAddDelete(int posi, int count, int m_way)
    {
        // Only the slot's count is refreshed, from the bag total for the type already stored
        // there, so the slot must hold an entry.
        Bag pBag = PlayerBagManager.getInstance().getBagByType( BagType.BT_Consumable );
        m_consumable[posi].GoodsCount = pBag.getAllcountBytypeid((uint)m_consumable[posi].typeid);
    }
}
