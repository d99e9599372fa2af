/*
 * Builds one buff instance from the local config tables and drives its lifetime. The constructor
 * reads the type_buff row for type, rank, visual and default duration. It then goes through the
 * type_buff_client rows for the buff, looks up each one with a structure id in type_buff_structure
 * and creates a BuffEffect from its class_name. The owner calls begin, update each frame, end and
 * destory; begin, update and end reach only enabled effects. update asks the owner to remove the
 * buff when its time runs out.
 */
using System.Collections.Generic;
using UnityEngine;

public class BuffBase
{
	private	BuffShow		m_Show;

	public	int				m_Id;
	private	Character		m_Owner;
	public	float			m_KeepTime;					//持续时间
	/// <summary>
	/// -1 means not counting; the constructor sets 0 at its end, and update only advances a value
	/// that is not -1.
	/// </summary>
	public	float			m_CurrentTime = -1f;		//当前持续的时间
	public	int				m_BuffType;					//Buff类型
	public	int				m_BuffRank;					//Buff等级
	public	int				m_AvailableType;			//Buff类型，外置buff还是内置Buff，内置的buff右上角无图片

	private	List<BuffEffect>	m_Effects = new	List<BuffEffect> ();

    public BuffBase(Character owner, int id, float keepTime)
    {
        m_Owner = owner;
        m_Id = id;

        string buffSql = "select * from type_buff where id=" + id;
        localItem buffRow;
        LocalConifg.getInstance().getLocalItem(buffSql, out buffRow);
        // If there is no row, type, rank and available type stay 0; with keepTime also 0,
        // m_KeepTime stays 0 and the first update removes the buff.
        if (buffRow.read())
        {
            int showId = buffRow.getByColumnName("show_id", 0);
            if (showId != 0)
            {
                m_Show = new BuffShow(showId, m_Owner);
            }

            m_BuffType = buffRow.getByColumnName("type", 0);
            m_BuffRank = buffRow.getByColumnName("rank", 0);
            m_AvailableType = buffRow.getByColumnName("available_type", 0);
            // A keepTime of 0 asks for the table value.
            if (keepTime == 0)
            {
                m_KeepTime = buffRow.getByColumnName("keep_time", 0);
            }
        }

        string clientSql = "select * from type_buff_client where buffid=" + id;
        localItem clientRow = null;
        LocalConifg.getInstance().getLocalItem(clientSql, out clientRow);
        if (clientRow != null)
        {
            while (clientRow.read())
            {
                int structureId = clientRow.getByColumnName("structureid", 0);
                if (structureId != 0)
                {
                    string structureSql = "select * from type_buff_structure where id=" + structureId;
                    localItem structureRow;
                    LocalConifg.getInstance().getLocalItem(structureSql, out structureRow);
                    if (structureRow.read())
                    {

                        string className = structureRow.getByColumnName("class_name", string.Empty);
                        bool	controlOnly = false;
                        int isControlOnly = structureRow.getByColumnName("control_only", 0);
                        if (isControlOnly == 0)
                        {
                            controlOnly = false;
                        }
                        else
                        {
                            controlOnly = true;
                        }

                        if (!string.IsNullOrEmpty(className))
                        {
                            //判定这个构造在这个buff中是否被定义过
                            bool define = true;
                            // If an effect in the list already reports this structure id, no
                            // second one is created, so the first row for it wins.
                            for (int i = 0; i < m_Effects.Count; ++i )
                            {
                                if (m_Effects[i].id == structureId)
                                {
                                    define = false;
                                }
                            }

                            if (define)
                            {
                                // The explicit cast throws if the created object is not a
                                // BuffEffect; a null result is skipped.
                                BuffEffect newEffect = (BuffEffect)Helper.createObjectByString(className);
                                if (newEffect != null)
                                {
                                    // Each effect receives the client row while it sits on the row
                                    // that named this structure.
                                    newEffect.init(structureId, m_Id, m_Owner, clientRow, controlOnly);
                                    if (newEffect != null)
                                    {
                                        m_Effects.Add(newEffect);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
		// The caller's value, unless it is 0 and the table keep_time read above applies.
		if (keepTime != 0)
		{
			m_KeepTime = keepTime;
		}
		m_CurrentTime = 0;
	}

	public	bool	hasEffect(int id)
	{
		foreach(BuffEffect eff in m_Effects)
		{
			if (eff.id == id && eff.enable)
			{
				return true;
			}
		}
		return false;
	}

	public	void	begin()
	{
		if (m_Show != null)
		{
			m_Show.onBuffTrigger();
		}
		foreach(BuffEffect eff in m_Effects)
		{
			if (eff.enable)
			{
				eff.onBuffBegin();
			}
		}
	}

	public	void	update()
	{
		if (m_Show != null)
		{
			m_Show.update();
		}

		foreach(BuffEffect eff in m_Effects)
		{
			if (eff.enable)
			{
				eff.update();
			}
		}

		// A keep time of -1 never expires. Otherwise time accumulates per frame: with m_KeepTime
		// 5, removal is requested on the first frame where the running total reaches 5.
		if ((m_KeepTime != -1) && (m_CurrentTime != -1))
		{
			m_CurrentTime += UnityEngine.Time.deltaTime;
			if (m_CurrentTime >= m_KeepTime)
			{
				m_Owner.removeBuff(m_Id);
			}
		}
	}

	/// <summary>
	/// Effects end before the visual, the reverse of the order in begin.
	/// </summary>
	public	void	end()
	{
		foreach(BuffEffect eff in m_Effects)
		{
			if (eff.enable)
			{
				eff.onBuffEnd();
			}
		}

		if (m_Show != null)
		{
            m_Show.onBuffEnd();
		}
	}

	/// <summary>
	/// Goes through immediateRemoveBuff, unlike the timed expiry in update, which calls removeBuff.
	/// </summary>
	public	void	removeBuff()
	{
		m_Owner.immediateRemoveBuff (m_Id);
	}

	/// <summary>
	/// Releases only the visual; effects get their onBuffEnd from end, not here.
	/// </summary>
	public	void	destory()
	{
		if (m_Show	!=	null)
		{
			m_Show.destory();
			m_Show = null;
		}
	}
}
