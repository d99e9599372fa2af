/// <summary>
/// 单例的 账户管理器
/// </summary>
public class AccountManager {
    public uint totalrank;//总排名
    public uint timerank;//计时排名
    public uint beattackrank;//被攻击排名
    public uint comborank;//combo排名
    public uint hurtrank;//伤害排名
    public uint goldgot;//本局总仙币
    public uint expgot;//通关经验
    public uint teamexp;//组队额外经验
    public string mvpname;//龙心者姓名
    public uint mvphurt;//龙心者伤害
    public uint mvproleID;//龙心者roleid
    public uint mvpprofessionid;//龙心者职业
    public uint mvpLevel;//龙心等级
    public uint mvpExp;//龙心经验增加值
    public uint activityExp;//活动经验
    public uint vipexp;//vip额外经验
    public uint expcard;//经验卡额外经验
    public uint scoreexp;//得分经验
    public uint dragexp;//Mvp得到的额外经验
	public uint assignexp;//随从附身额外经验奖励
    public uint preexp;//记录点
    public int ranklevel;//排名级别
    /// <summary>
    /// Only InitData sets this to true; AddData and SetExpValue leave it unchanged, so it shows
    /// whether a main settlement result has been stored.
    /// </summary>
    public bool _init;
    /// <summary>
    /// The constructor is private, so outside code gets the object through getintance; the
    /// constructor itself records this as the stored instance.
    /// </summary>
    private AccountManager() {
        m_Instaince = this;
        _init = false;
    }


    private static AccountManager m_Instaince = null;
    /// <summary>
    /// Creates the single instance on the first call and returns that same object on every later
    /// call.
    /// </summary>
    public static AccountManager getintance() {
        if ( m_Instaince == null ) {
            m_Instaince = new AccountManager();
        }
        return m_Instaince;
    }


    /// <summary>
    /// Copies the settlement fields from the message one by one and marks the data as initialised;
    /// the extra-reward fields and preexp are not touched here.
    /// </summary>
    public void InitData( PBMessage.GM_PostResult result ) {
        _init = true;
        totalrank = result.totalrank;
        timerank = result.timerank;
        beattackrank = result.beattackrank;
        comborank = result.comborank;
        hurtrank = result.hurtrank;
        goldgot = result.goldgot;
        expgot = result.expgot;
        teamexp = result.teamexp;
        mvpname = result.mvpname;
        mvphurt = result.mvphurt;
        mvproleID = result.mvproleID;
        mvpprofessionid = result.mvpprofessionid;
        ranklevel = result.ranklevel;
        scoreexp = result.scoreexp;
        mvpLevel = result.mvplevel;
        mvpExp = result.mvpexpadd;
    }
    // 副本额外奖励
    public void AddData( PBMessage.GM_PostExtendResult result ) {
        // Fills only the extra-reward fields, which InitData never writes, so the two result
        // messages do not overwrite each other's values.
        vipexp = result.vipexp;
        expcard = result.expcard;
        activityExp = result.activeexp;
	    assignexp = result.assignexp;
        activityExp = 0;
    }

    public void SetExpValue( uint thevalue ) {
        preexp = thevalue;
    }
}
