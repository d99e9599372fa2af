/// <summary>
/// Each value is the numeric message ID sent on the wire, so client and servers must be built from
/// the same numbering. Members with no initialiser take the previous value plus one. Inserting a
/// member in the middle of a block therefore shifts every later implicit member in that block. Add
/// new IDs at the end of a block or give them an explicit value.
/// </summary>
public enum GameMessage : int
{
    /**
     * @type
     * @desc     GameDaemon------>请求StateServer IP地址请求
     * @param    GameDaemon------>
     * @return   
     */
    GM_STATESERVER_CLIENT_CONNECT = 100,

    /**
     * @type
     * @desc     GameServer------>GameServer 初始化工作结束通知
     * @param    GameServer------>
     * @return   LoginServer——>GameServer
     *           Accountname 账户名
     *           Accountpassword 账户密码
     */
    GM_GAMESERVER_INIT_OK,

    /**
     * @type
     * @desc     DatabaseServer------> DatabaseServer 初始化工作结束通知
     * @param    DatabaseServer------>
     * @return   
     */
    GM_DATABASESERVER_INIT_OK,
    /**
     * @type
     * @desc     client------>客户端向登陆服务取得游戏客户端账户登陆信息
     * @param    client------>gameclient
     * @return   LoginServer
     */
    GM_REGISTERLOGSERVER,
    /**
     * @type
     * @desc     login---》client-----》 账户登陆结果
     * @param    client--->Logserver
     * @return   loginServer ---》gameclient
     *           Result 返回登陆结果
     *          使用例：  = LoginResult.RESULT_LOGIN_SUCCEED
     *                    = LoginResult.RESULT_ERROR_ACCPASSWORD
     */
    GM_REGISTERLOGSERVER_RETURN,

    /**
     * @type
     * @desc     Centerserver---->Gameserver
     * @param    Centerserver---->Gameserver
     * @return   GM_REGISTER_GAME_SERVER_RETURN
     */
    GM_REGISTER_GAME_SERVER,

    /**
     * @type
     * @desc     Gameserver---->client  游戏世界地图数据加载完成请求
     * @param    Gameserver---->client
     * @return   GM_INIT_OK_REQUEST
     */
    GM_INIT_OK_REQUEST,

    /**
     * @type
     * @desc     Centerserver---->client  游戏世界地图数据加载完成返回
     * @param    Centerserver---->client
     * @return   GM_INIT_OK_RETURN
     */
    GM_INIT_OK_RETURN,

    /**
     * @type
     * @desc     语音服务器----》中心服务器
     * @param    语音服务器----》中心服务器
     * @return
     */
    GM_REGISTER_AUDIO_SERVER,

    /**
     * @type
     * @desc     serverid---》client    返回客户端账户登陆信息
     * @param    LoginServer---》gameclient
     * @return   serverid 登陆是的服务器编号
     */
    GM_ACCOUNT_SERVER_MESSAGE_START = 199,
    /**
     * @type
     * @desc     Client---》Logserver  客户端向登陆服务器请求验证账户
     *  登陆服务器从数据库服务器验证账户和密码
     * @param    CGAccountRequest message = new CGAccountRequest();
     *           user——name = 账户名  user_password =  账户密码
     * @return   
     */
    GM_ACCOUNT_REQUEST,

    /**
     * @type
     * @desc     logserver---》Client
     *  登陆服务器从数据库服务器验证账户和密码
     * @param    AccountResult.CG_Account_Request_Return
     * @return   使用：
     *              message.result = AccountResult.RESULT_VERIFY_ERROR;
     *              message.result = AccountResult.RESULT_DATABASE_ERROR;
     *              message.result = AccountResult.RESULT_PARAMETER_ERROR;
     */
    GM_ACCOUNT_REQUEST_RETURN,


    /**
     * @type
     * @desc     游戏客户端向登陆服务器请求创建账户
     * @param    user_name 账户名 user_password 账户密码 passport_name 通行证
     * @return   无
     */
    GM_ACCOUNT_VERIFY,

    /**
     * @type
     * @desc     游戏客户端向登陆服务器请求验证账户
     * @param    user_name 账户名 user_password 账户密码 passport_name 通行证
     * @return   无
     */
    GM_ACCOUNT_VERIFY_RETURN,

    /**
     * @type
     * @desc     游戏客户端向登陆服务器请求创建账户
     * @param    user_name 账户名 user_password 账户密码 passport_name 通行证
     * @return   CGAccountCreateReturn =  方法名  将账户通过登陆服务器发送至数据库服务器
     */
    GM_ACCOUNT_CREATE,

    /**
     * @type
     * @desc     游戏客户端向登陆服务器请求创建账户
     * @param    user_name 账户名 user_password 账户密码 passport_name 通行证
     * @return   CGAccountCreateReturn =  方法名  将账户通过登陆服务器发送至数据库服务器
     */
    GM_ACCOUNT_CREATE_RETURN,

    /**
     * @type
     * @desc
     * @param    CGAccountModifyPassword =  方法名  将账户通过登陆服务器发送至数据库服务器
     *               oldpassword = 当前密码   newpassword= 新密码
     * @return  
     */
    GM_PASSWORD_MODIFY,
    GM_PASSWORD_MODIFY_RETURN,

    GM_ACCOUNT_LOGIN_AREA,
    /**
    * @type
    * @desc    执行与choosearea相同操作
    * @param    无
    * @return   无
    */
    GM_ROLE_ENSURE_CHOOSE_AREA,
    /**
     * @type     const
     * @desc     const 登陆2003服务器
     * @param    gate server ok.
     * @return   游戏消息搜索终点
     */
    GM_VERIFY_VERSION,//last&new version check
    GM_VERSION_RETURN,
    //for SELL AREA centerday notify optimize
    SM_NOTIFY_DBWRITE = GM_VERSION_RETURN + 1,
    //notify gameserver & client data reload for used gm_command
    SM_NOTIFY_DATARELOAD,
    //barter system
    GM_NOTIFY_QUEEN_INFO,
    //check offline player
    GM_NOTIFY_TAKELOGIN,
    //erase offline player
    SM_NOTIFY_ERASE_PLAYER,
    /// <summary>
    /// The implicit run starting at GM_ACCOUNT_REQUEST = 200 ends here at 218. It must stay below
    /// the explicit 300 of GM_STATELIST_REQUEST, or two members would share one ID.
    /// </summary>
    GM_IS_EXAMINATION_REQUEST,
    GM_IS_EXAMINATION_RETURN,
    /**
    * @type     
    * @desc     请求服务器列表   
    * @param   
    * @return  
    */
    GM_STATELIST_REQUEST = GM_ACCOUNT_SERVER_MESSAGE_START + 101,
    GM_STATELIST_RETURN,

    GM_CHOOSE_AREA,
    GM_CHOOSE_AREA_RETURN,

    GM_GAMESERVERIP_REQUEST,
    GM_GAMESERVERIP_RETURN,

    /**
     * @type     
     * @desc     游戏服务器--》状态服务器      注册
     * @param    
     * @return      
     */
    GM_REGISTER_STATSERVER,

    /**
* @type     
* @desc     游戏服务器--》状态服务器      取消注册
* @param    
* @return      
*/
    GM_UNREGISTER_STATSERVER,
    //for register area server
    SM_REGISTER_SERVER_TO_GATE,
    /// <summary>
    /// This block runs from 300 up to 309 here. Roughly ninety free IDs remain before the 399 end
    /// marker.
    /// </summary>
    SM_UNREGISTER_SERVER_TO_GATE,
    /**
                * @type     
                * @desc     
                * @param    
                * @return   添加 gameserver消息的终点。在此之前添加的消息必须转发到gameserver处理的
                */
    GM_ACCOUNT_SERVER_MESSAGE_END = 399,
    //登陆状态处理部分
    GATE_MESSAGE_GAME_SERVER_BEGIN = 400,

    /// <summary>
    /// This has the same value, 400, as GATE_MESSAGE_GAME_SERVER_BEGIN. The two are aliases of one
    /// ID, so a switch on GameMessage cannot list both as separate cases.
    /// </summary>
    GM_ROLELIST_REQUEST = 400,
    GM_ROLELIST_RETURN,

    //角色建立角色
    GM_ROLELIST_CREATE_REQUEST,
    GM_ROLELIST_VERTIFY_REQUEST,
    GM_ROLELIST_CREATE_RETURN,

    //角色请求角色信息
    GM_ROLESIMPLEINF_REQUEST,
    GM_ROLESIMPLEINF_RETURN,

    //GameDameon向Database发送创建角色信息请求
    GM_ROLE_CREATE,
    GM_ROLE_CREATE_RETURN,

    //角色删除角色
    GM_ROLE_DELETE,
    GM_ROLE_DELETE_RETURN,

    GM_ROLE_LOGIN,
    GM_ROLE_LOGIN_RETURN,

    //角色名字消息处理
    GM_ROLENAME_REQUEST,
    GM_ROLENAME_REQUEST_RETURN,

    //读取第一次登陆时的角色信息
    GM_READ_SYSTEM_PLAYER,

    /// <summary>
    /// The role block above ends at GM_READ_SYSTEM_PLAYER = 415. The explicit 440 leaves a gap, so
    /// entries added above stay safe up to 439.
    /// </summary>
    GM_AREAACCOUNT_INFO_REQUEST = 440,
    GM_AREAACCOUNT_INFO_RETURN,

    //告诉玩家服务器信息
    GM_SERVER_INFO_NOTIFY,

    //角色创建，删除，公告
    GM_CREATE_ROLE_NOTIFY,
    GM_DELETE_ROLE_NOTIFY,
    GM_ROLE_LEVEL_NOTIFY,

    //通知logserver 和gameserver 丢失login 通知
    GM_NOFIND_LOGINSERVER_NOTIFY,

    //通知客户端 加入成功
    GAME_SERVER_LOGIN_MESSAGE_SPLIT = 450,

    //角色退出到角色列表消息
    GM_ROLE_QUIT,

    //取得对象库
    GM_TYPEOBJECT_REQUEST,
    GM_TYPEOBJECT_REQUEST_RETURN,

    //封号消息
    GM_SEALROLE_REQUEST,
    GM_SEALROLE_REQUEST_RETURN,

    //离线相关
    SM_OFFLINE_INFO_REQUEST,
    SM_OFFLINE_INFO_RETURN,
    GM_RESTORE_CONNECT_FROM_OFFLINEHANG,
    GM_RESTORE_CONNECT_FROM_OFFLINEHANG_OK,
    GM_RESTORE_CONNECT_FROM_OFFLINEHANG_FAILED,
    /// <summary>
    /// This run starts from GAME_SERVER_LOGIN_MESSAGE_SPLIT = 450 and ends here at 462. That is
    /// well below the next explicit value of 520.
    /// </summary>
    GM_ROLE_HANG,
    //角色请求角色查看方面的信息
    GM_CHECK_ROLEINFO_REQUEST = 520,
    /// <summary>
    /// The values run on from 520: this is 521, the next is 522, and so on up to
    /// SM_ROLE_ID_BY_NAME_RETURN = 524.
    /// </summary>
    SM_REQUEST_ROLE_BASE_INFO,
    GM_ROLE_BASEINFO_RETURN,
    SM_ROLE_ID_BY_NAME,
    SM_ROLE_ID_BY_NAME_RETURN,

    /**
      * @type     
      * @desc     角色请求换职请求
      * @param    
      * @return      
      */
    GM_PROFESSION_CHANGE = 530,
    GM_PROFESSION_CHANGE_RETURN,
    /**
      * @type     
      * @desc     请求打造服务器数据库初始化
      * @param    
      * @return      
      */
    GM_MAKE_REQUEST = 540,
    GM_MAKE_REQUEST_RETURN,
    GM_SYCEEMAKE_REQUEST,
    GM_SYCEEMAKE_RETURN,
    /// <summary>
    /// Implicit values from 540 give 544 here, below the 550 auction block.
    /// </summary>
    GM_RELOADLUA,
    /**
        * @type     
        * @desc     请求拍卖服务器数据库初始化
        * @param    
        * @return      
        */
    GM_AUCTION_READ_ALLITEM = 550,
    GM_AUCTION_READ_ALLITEM_RETURN,
    GM_AUCTION_READ_STATISTICS,
    GM_AUCTION_READ_STATISTICS_RETURN,
    GM_AUCTION_READ_SMITHY,
    /// <summary>
    /// The auction reads occupy 550 to 555.
    /// </summary>
    GM_AUCTION_READ_SMITHY_RETURN,

    //登陆中心用，用于账户创建
    GM_ACCOUNT_CREATE_LOGSERVER_USE = 700,

    //登陆中心用，用于账户登陆
    GM_ACCOUNT_LOGIN_LOGSERVER_USE,

    //登陆中心用，用于账户对应的服务器编号
    GM_ACOUNT_SERVERID_LOGSERVER_USE,

    //语音消息
    GM_SEND_AUDIO_REQUEST = 750,
    /// <summary>
    /// The audio block runs from 750 to GM_AUDIOS_CONTENT_RETURN = 758.
    /// </summary>
    GM_SEND_AUDIO_RETURN,
    GM_READ_AUDIO_REQUEST,
    GM_READ_AUDIO_RETURN,
    GM_SEND_AUDIO_CONTENT_REQUEST,
    GM_AUDIOS_NUM_REQUEST,
    GM_AUDIOS_NUM_RETURN,
    GM_AUDIOS_CONTENT_REQUEST,
    GM_AUDIOS_CONTENT_RETURN,
    //排行榜消息处理
    GM_REQUEST_RANKLIST = 1000,
    GM_REQUEST_RANKLIST_RETURN,

    GM_REQUEST_KILLLIST,
    GM_REQUEST_KILLLIST_RETURN,

    GM_REQUEST_GANGRANK,
    GM_RETURN_GANGRANK,

    SM_REQUEST_TOWER_FLOOR,
    SM_RETURN_TOWER_FLOOR,
    /// <summary>
    /// The rank block takes 1000 to 1008.
    /// </summary>
    GM_TOPFIGHT_RANK_SEND,

//商店系统
#region
    GM_REQUEST_SHOPLIST = 1100,
    GM_REQUEST_SHOPLIST_RETURN,
    GM_REQUEST_RELOADSHOP,
    GM_REQUEST_BUY,
    GM_REQUEST_BUY_RETURN,
    GM_REQUEST_SHOPKIND_LIST,
    GM_REQUEST_SHOPKIND_LIST_RETURN,
    GM_REQUEST_HOTLIST,
    GM_REQUEST_HOTLIST_RETURN,
    GM_REQUEST_HOTLIMIT,//限购物品
    GM_REQUEST_HOTLIMITRETURN,
    GM_REQUEST_FOXIN,
    GM_RETURN_FOXIN,
    /// <summary>
    /// The shop region runs from 1100 to 1113 here. The region markers group lines only and do not
    /// affect numbering.
    /// </summary>
    GM_REQUEST_GMTOOL_ADD,
    #endregion
    /// <summary>
    /// The scene and sight block starts at 1300 and ends at GM_CHECKTIME_RETURN = 1325. It has to
    /// stay below 1350, where the mail block begins explicitly.
    /// </summary>
    GM_NOTIFY_ROLE_SIGHT_APPEND = 1300,
    GM_NOTIFY_ROLE_LEAVESIGHT,
    GM_NOTIFY_ALL_ROLE_INSCENE,
    GM_NOTIFY_ROLE_SIGHTREFRESH,
    GM_HEARTBEAT_MESSAGE,
    GM_WEBTEST_MESSAGE,
    //游戏进入场景消息
    GM_LOGIN_SCENE_RETURN,

    GM_ROLE_HEARTBEAT_MESSAGE,

    GM_NOTIFY_ROLE_ACTION,

    GM_NEWWEBTEST_MESSAGE,//for using web test tools
    GM_NEWWEBTEST_MESSAGE_RETURN,

    GM_ONLINEPLAYER_MESSAGE,
    GM_ONLINEPLAYER_MESSAGE_RETURN,

    SM_SEND_JOIN_SCENE,
    SM_SEND_LEAVE_SCENE,

    SM_REGISTER_SCENE_SERVER,
    SM_RETURN_REGISTER_SCENE_SERVER,

    SM_WATCHDOG_HEARTBEAT,

    GM_NOTIFY_ROLE_SHOW_CHANGE,
    GM_NOTIFY_ROLE_NAME_CHANGE,
    GM_NOTIFY_ROLE_TITLE_CHANGE,
    GM_NOTIFY_ROLE_GANG_CHANGE,
    GM_NOTIFY_ROLE_VIP_CHANGE,
    GM_NOTIFY_ROLE_PET_CHANGE,

    //客户端和服务器的时间间隔
    GM_CHECKTIME_REQUEST,
    GM_CHECKTIME_RETURN,

#region  //邮件处理三个消息规定同一个顺序，顺序决定循环遍历方式
    //邮件消息相关
    SM_MAIL_DATA_RETURN = 1350,
    SM_SEND_MAIL_RETURN,
    //系统邮件
    SM_SYSTEM_MAIL_REQUEST,
    SM_SYSTEM_MAILINFO_RETURN,
    SM_SYSTEM_MAILDATA_RETURN,
    SM_MAIL_ITEM_RETURN,
    SM_MAIL_EQUIP_EXPAND_RETURN,
#endregion

    //聊天消息
    GM_SEND_CHAT_WORD = 1400,
    GM_SEND_SYSTEM_CHAT,

    //泰坦系统
    GM_PVP_TEMP_RANK,
    SM_TEMP_FB_PLAYER_INFO,

    //宠物
    SM_PET_TYPE_REQUEST = 1450,
    SM_PET_TYPE_RETURN,
    SM_PET_ITEM_TYPE_REQUEST,
    SM_PET_ITEM_TYPE_REUTRN,

    //符文系统
    SM_RUNIC_CHIP_TYPE_REQUEST = 1500,
    SM_RUNIC_CHIP_TYPE_RETURN,

    //工会
    SM_ALL_GANG_DATA_REQUEST = 1550,
    SM_ALL_GANG_DATA_RETURN,
    SM_ALL_GANG_ROLE_DATA_RETURN,
    SM_ALL_GANG_APPLY_DATA_RETURN,
    SM_GANG_ROLE_ATTRI_REQUEST,
    SM_GANG_ROLE_ATTRI_RETURN,
    //工会徽章
    SM_GANG_BADGE_RETURN,
    SM_GANG_BADGE_TYPE_REQUEST,
    SM_GANG_BADGE_TYPE_RETURN,
    SM_GANG_SHOP_ITEM_REQUEST,
    SM_GANG_SHOP_ITEM_RETURN,
    //工会挖矿获取类型
    SM_ALL_GANG_ORE_RETURN,
    SM_ALL_GANG_LOG_RETURN,

    //线上玩法
    SM_SUCCESS_TYPE_REQUEST = 1650,
    SM_SUCCESS_TYPE_RETURN,
    SM_SUCCESS_EVENT_TYPE_RETURN,
    SM_DAY_LIMIT_REQUEST,
    SM_DAY_LIMIT_RETURN,

    //称号系统
    SM_TITLE_TYPE_REQUEST = 1700,
    SM_TITLE_TYPE_RETURN,

    //宝石制作
    SM_REEL_MAKE_TYPE_REQUEST = 1750,
    SM_REEL_TYPE_RETURN,
    SM_REEL_REQUEST_TYPE_RETURN,
    /**
    * @type     
    * @desc     踢角色下线请求
    * @param    
    * @return      
    */

    /**
     * @type     
     * @desc     管理员请求踢况id为RoleID的角色 并发送提示（系统频道S Message）
          IDMessage={source source=threeW target id= RoleID message=Message}
     * @param    NextAssess--->Cache
     * @return      
     */
    GM_KICKOUT_PLAYER_REQUEST = 2000,
    /// <summary>
    /// The team block counts up from 2000: 2001 here, then invites, rooms, and finally
    /// GM_REFUSE_JOINTEAM = 2024.
    /// </summary>
    GM_KICKOUT_PLAYER_RETURN,

    /**
* @type     
* @desc     Cache------>NextAssess  踢角色下线通知客户端
* @param    NextAssess--->Cache
* @return      
*/
    GM_NOTIFY_KICKOUT,

    /**
* @type     
* @desc     客户端请求 退出队伍请求
* @param    client--->NextAssess
* @return      
*/
    GM_LEAVETEAM_REQUEST,
    GM_LEAVETEAM_RETURN,
    /**
* @type     
* @desc     添加玩家到现有队伍请求
* @param    
* @return      
*/

    GM_JOINTEAM_REQUEST,
    GM_JOINTEAM_RETURN,
    /**
* @type     
* @desc     创建队伍请求
* @param    
* @return      
*/
    GM_CREATETEAM_REQUEST,
    GM_CREATETEAM_RETURN,
    /**
* @type     
* @desc     解散队伍请求
* @param    
* @return      
*/
    GM_DISSOVE_TEAM_REQUEST,
    GM_DISSOVE_TEAM_RETURN,

    //通知被解散的队友
    GM_NOTIFY_DISSOLVE_TEAM,

    /**
* @type  GM_TEAMLIST_REQUEST   
* @desc     请求队伍列表
* @param    
* @return   GM_TEAMLIST_REQUEST_RETURN
*/
    GM_TEAMLIST_REQUEST,
    GM_TEAMLIST_RETURN,

    /**
 *
 * 发起组队战斗请求
 * @param 
 *      
 * @return GM_TEAMBATTLE_RETURN.              
 */

    GM_TEAMBATTLE_REQUEST,
    GM_TEAMBATTLE_RETURN,

    //广播队伍行为消息,通常用于通知客户端
    GM_BROADCAST_TEAMACTION,

    //组队剩余部分
    /**
 * @type     
 * @desc     邀请玩家加入队伍
 * @param    
 * @return      
 */
    GM_INVITEJOINTEAM,
    GM_INVITEJOINTEAM_RETURN,
    GM_NOTIFYINVIDE_JOIN,

    GM_REQUEST_JOINROOM,
    GM_RETURN_JOINROOM,
    GM_REQUEST_LEAVEROOM,
    GM_RETURN_LEAVEROOM,
    GM_REFUSE_JOINTEAM,
    /**
* @type     
* @desc     挑战副本请求
* @param    
* @return      
*/

    GM_REQUEST_PVEBATTLE = 3000,
    /// <summary>
    /// The instance block runs from 3000 to GM_RETURN_TIREDVALUELOW = 3010.
    /// </summary>
    GM_REQUEST_PVEBATTLE_RETURN,
    /**
 *
 * 放弃当前副本
 * @param 
 *      
 * @return 无.              
 */
    GM_ABORT_FB,
    //回到程序
    GM_BACKTOCITY,

    GM_REQUEST_PVP_JOIN,
    GM_REQUEST_PVP_JOIN_RETURN,

    SM_NOTIFY_PLAYER_DIE,

    SM_NOTIFY_RELIVE,
    GM_REQUEST_RELIVE,
    GM_RETURN_RELIVE,

    //体力不足
    GM_RETURN_TIREDVALUELOW,

    //生产
    SM_PRODUCTION_REQUEST = 3500,
    SM_PRODUCTION_RETURN,

    SM_MOUNT_REQUEST = 3750,
    SM_MOUNT_RETURN,

    /**
     * @type     
     * @desc     向服务器请求当前工会信息
     * @param    客户端向数据库服务器发起请求
     * @return      
     */
    GM_REQUEST_GANGFIGHT_INFO = 5000,

    /**
     * @type     
     * @desc     返回本工会的报名信息
     * @return      
     */
    GM_RETURN_GANGFIGHTAPPLY_INFO,

    /**
    * @type     
    * @desc     返回工会战上届战斗战报信息
    * @return      
    */
    GM_RETURN_GANGFIGHTRACE_INFO,

    /**
    * @type     
    * @desc     请求报名
    * @return      
    */
    GM_REQUEST_APPLY,
    /// <summary>
    /// The guild-war block starts at 5000; this member is 5004. It ends at GM_NOTIFY_PEOPLECOUNT =
    /// 5015, below the PvP block at 5100.
    /// </summary>
    GM_RETURN_APPLY,

    /**
     * @type     
     * @desc     请求战报
     * @param    
     * @return      
     */
    GM_REQUEST_GANG_RACEINFO,
    GM_RETURN_GANG_RACEINFO,

    /**
     * @type     
     * @desc     广播战斗结果
     * @param    
     * @return      
     */
    GM_NOTIFY_FIGHT_RESULT,

    /**
     * @type     
     * @desc     请求加入工会战
     * @param    
     * @return      
     */
    GM_REQUEST_JOIN_GANGFIGHT,
    GM_RETURN_JOIN_GANGFIGHT,

    /**
     * @type     
     * @desc     请求离开工会战
     * @param    
     * @return      
     */
    GM_REQUEST_LEAVE_GANGFIGHT,

    /**
     * @type     
     * @desc     广播通知
     * @param    有人进入混战
     * @return      
     */
    GM_NOTIFY_JOIN_GANGFIGHT,

    /**
     * @type     
     * @desc     广播通知
     * @param    有人离开混战
     * @return      
     */
    GM_NOTIFY_LEAVE_GANGFIGHT,


    GM_RETURN_GANGLEADER_INFO,

    //通知帮战开始
    GM_CENTERBATTLE_START,

    //通知混战人数
    GM_NOTIFY_PEOPLECOUNT,

    /**
     * @type     
     * @desc     请求pvp界面信息
     * @param    
     * @return      
     */
    GM_REQUEST_PVPINFO = 5100,
    /// <summary>
    /// The PvP block counts from 5100 and ends with SM_REGISTER_TMP_TOPFIGHT_CLIENT = 5109.
    /// </summary>
    GM_RETURN_PVPINFO,

    /**
     * @type     
     * @desc     请求pvp匹配
     * @param    
     * @return      
     */
    GM_REQUEST_PVPMATCH,
    GM_RETURN_PVPMATCH,

    /**
  * @type     
  * @desc     pvp匹配返回结果
  * @param    
  * @return      
  */
    GM_RETURN_PVPMATCH_RESULT,

    //发送pvp结果
    GM_SEND_PVP_RESULT,

    /**
    * @type     
    * @desc     取消pvp匹配
    * @param    
    * @return      
    */
    GM_REQUEST_CANEL_PVPMATCH,
    GM_RETURN_CANCEL_PVPMATCH,


    /**
     * @type     
     * @desc     报名注册服
     * @return      
     */
    SM_REGISTER_TOPFIGHTSERVER,

    /**
     * @type     
     * @desc     报名注册到临时服
     * @return      
     */
    SM_REGISTER_TMP_TOPFIGHT_CLIENT,

//CDKEY该为CURRENCY及CONTENT_GIFT
#region
    //gmtool添加cdkey消息
    GM_GMTOOL_REQUEST_ADDCDKEY = 5200,
    /// <summary>
    /// The cdkey region takes 5200 to 5203, and the card region below takes 5300 to 5304.
    /// </summary>
    GM_GMTOOL_RETURN_ADDCDKEY,

    //玩家获取cdkey的消息
    GM_REQUEST_GETCDKEY,
    GM_RETURN_GETCDKEY,
#endregion

#region //扑克牌翻牌活动
    GM_FB_BROADCAST_SWITCHCARD = 5300,
    GM_FB_NOTIFYSTARTSWITCHCARD,
    GM_FB_REQUEST_SWITCHCARD,
    GM_FB_RETURN_SWITCHCARD,
    GM_FB_REQUEST_START_SWITCHCARD,
#endregion
    GM_GET_DYNAMIC_GIFTBAG_DATA_REQUEST = 5400,//动态礼包请求
    GM_GET_DYNAMIC_GIFTBAG_DATA_RETURN,


    GM_GET_DYNAMIC_TYPEOBJECT_REQUEST = 5450,
    GM_GET_DYNAMIC_TYPEOBJECT_RETURN,

    /// <summary>
    /// The offline-player entries follow on from 5460 and end at GM_OFFLINE_PLAYER_FIGHTDATA_RETURN
    /// = 5467.
    /// </summary>
    SM_OFFLINE_PLAYER_APPEND_DATA_REQUEST = 5460,//进入游戏服务器之前得到离线玩家的信息
    SM_OFFLINE_PLAYER_APPEND_DATA_RETURN,

    GM_OFFLINE_FRIEND_DATA_REQUEST,
    GM_OFFLINE_FRIEND_DATA_RETURN,
    GM_OFFLINE_BLACK_DATA_REQUEST,
    GM_OFFLINE_BLACK_DATA_RETURN,

    GM_OFFLINE_PLAYER_FIGHTDATA_REQUEST,
    GM_OFFLINE_PLAYER_FIGHTDATA_RETURN,

    //限购活动 
    GM_GET_LIMIT_ACTIVITY_LIST_REQUEST = 5500,
    GM_GET_LIMIT_ACTIVITY_LIST_RETURN,
    GM_LIMIT_ACTIVITY_UPDATE_NOTIFY,
//动态物品
    //for read dyn object req to center
    SM_GET_DYN_OBJECT_FROM_CENTER_REQUEST = 5550,
    /// <summary>
    /// The dynamic-object block runs from 5550 to SM_GET_TABLE_VERSION_RETURN = 5555.
    /// </summary>
    SM_GET_DYN_OBJECT_FROM_CENTER_RETURN,
    //for read dyn gift bag req to center
    SM_GET_DYN_GIFT_BAG_FROM_CENTER_REQUEST,
    SM_GET_DYN_GIFT_BAG_FROM_CENTER_RETURN,

    SM_GET_TABLE_VERSION_REQUEST,
    SM_GET_TABLE_VERSION_RETURN,


    /**
     * @type     
     * @desc     gameserver向计费服务器请求检查点卷号有效性
     * @return      
     */
    SM_SEND_PAYMENT_REQUEST = 5600,

    /**
     * @type     
     * @desc     计费服务器向gameserver返回检查点卷号结果
     * @return      
     */
    SM_SEND_PAYMENT_RETURN,

    /**
     * @type     
     * @desc     计费服务器向gameserver请求结束充值回话
     *           sessionid    充值会话id
     *           OKCash    额外元宝
     *           VIPOrderCash    额外对应抵扣的额度
     * @return      
     */
    SM_FINISH_PAYMENT_REQUEST,

    /**
     * @type     
     * @desc     计费服务器向gameserver返回充值会话结果
     * @return      
     */
    SM_FINISH_PAYMENT_RETURN,

    /**
     * @type     
     * @desc     玩家登陆信息
     * @param    游戏客户端与游戏服务器
     * @return      
     */
    GM_PLAYERLOGIN_INFO = 8000,

    /**
* @type     
* @desc     玩家登出信息
* @param    游戏客户端与游戏服务器
* @return      
*/
    GM_PLAYERLOGINOFF_INFO,

    /**
     * @type     
     * @desc     Gameserver 通知当前货币改变
     * @param    游戏客户端与游戏服务器
     * @return   
     *           Account = 帐户 MaxID = 进入数据库id; 货币类型 money = 钱; 关注
     *  1.金币铜币是一类，表示银子类。
     *  2.声望是一类，声望消耗都是在此类下进行消耗。
     *  3.元宝这一类也就一类不会在发生第二个完全相同的消耗行为。
     *  4.荣誉定义为通过玩法获取，在特定功能拿消耗的一类。
     * @result   
     */
    GM_NOTIFY_CURRENCY_CHANGE,

    //通知客户端包裹变化
    GM_NOTIFY_PACKAGE_CHANGE,

    //玩家交易
    GM_NOTIFY_PLAYER_TRADE,

    //通知玩家工会消息
    GM_NOTIFY_PLAYER_GANG_INFO,

    //临时日志消息
    SM_TASKLOG_TEMP_ACCEPTING,
    /// <summary>
    /// The logging block counts on from GM_PLAYERLOGIN_INFO = 8000, one ID per recorded action. It
    /// stays well below GMTOOL_START = 9000, so new log kinds can go at its end.
    /// </summary>
    SM_TASKLOG_TEMP_ACCEPTED,
    SM_TASKLOG_TEMP_COMPLETING,
    SM_TASKLOG_TEMP_COMPLETED,

    SM_TASKLOG_TEMP_FOR_LOGIN,
    SM_TASKLOG_TEMP_FOR_LOGOUT,

    //创建账号临时日志下载功能
    GM_NOTIFY_DOWNLOAD_CLIENT,
    GM_NOTIFY_ACCOUNT_CREATE,
    GM_NOTIFY_ACCOUNT_LOGIN,
    GM_NOTIFY_ROLE_CREATE,
    GM_NOTIFY_ROLE_LOGIN,
    GM_NOTIFY_ROLE_DELETE,
    //玩家升级临时日志
    GM_NOTIFY_ROLE_UPGRADE,
    //玩家任务临时日志
    GM_NOTIFY_TASK,
    //玩家升级技能
    GM_NOTIFY_UPGRADE_SKILL,
    //玩家工会技能
    GM_NOTIFY_UPGRADE_GANG_SKILL,

    //time 08/07/30 玩家时装分解
    GM_NOTIFY_FASHION_DECOMPOSITION,
    //玩家装备强化
    GM_NOTIFY_EQUIP_REINFORCE,
    //玩家升星装备
    GM_NOTIFY_EUQIP_UPSTAR,
    //玩家装备转移
    GM_NOTIFY_EQUIP_TRANSFER,
    //玩家添加激活属性
    GM_NOTIFY_EQUIP_ADD_ACTIVATION,
    //玩家萃取
    GM_NOTIFY_EQUIP_SUCCINCT,
    //玩家镶嵌装备
    GM_NOTIFY_EQUIP_DECORATE,
    //玩家附魔装备
    GM_NOTIFY_EQUIP_ENCHANTING,
    //玩家兑换附魂石
    GM_NOTIFY_ORB_EXCHANGE,
    //玩家替换装备
    GM_NOTIFY_REPLACE_EQUIP,

    //玩家镶嵌宝石
    GM_NOTIFY_GEM_COMPOSITE,

    //缺玻
    GM_NOTIFY_DUEL_TOP,

    //死亡塔
    GM_NOTIFY_DEATH_TOWER,

    //屠魔塔
    GM_NOTIFY_ABATTOIR,

    //副本
    GM_NOTIFY_COPY,

    //屠魔榜
    GM_NOTIFY_DEATH_MONSTERS,

    //银子产生
    GM_NOTIFY_SILVER_PRODUCE,

    //银子收入
    GM_NOTIFY_SILVER_INCOME,

    //铜钱消耗
    GM_NOTIFY_GOLD_PRODUCE,

    //铜钱收入
    GM_NOTIFY_GOLD_INCOME,

    //声望消耗
    GM_NOTIFY_POINT_PRODUCE,

    //声望收入
    GM_NOTIFY_POINT_INCOME,

    //经验消耗
    GM_NOTIFY_EXP_PRODUCE,

    //物品掉落
    GM_NOTIFY_DROP_OBJECT,

    //得到物品
    GM_NOTIFY_OBJECT_PRODUCE,

    //使用物品
    GM_NOTIFY_USE_OBJCET,

    //玩家加入工会
    GM_NOTIFY_ROLE_GANG,

    //工会成立
    GM_NOTIFY_GANG_ESTABLISH,

    //修改玩家工会身份
    GM_NOTIFY_ROLE_GANG_POSITION,

    //玩家退出
    GM_NOTIFY_ROLE_GANG_EXIT,

    //解散工会
    GM_NOTIFY_GANG_DISSOLVE,

    //获得工会供奉
    GM_NOTIFY_GANG_DONATION,

    //商城消费
    GM_NOTIFY_STORE_ORDER,

    /// <summary>
    /// This pairs with GM_NOTIFY_STORE_ORDER just above. Each implicit member still takes its own
    /// consecutive ID.
    /// </summary>
    GM_NOTIFY_STORE_CONSUME,
    //NPC回收
    GM_NOTIFY_NPC_RECYCLE,

    //NPC出售
    GM_NOTIFY_NPC_SELL,

    //自由交易
    GM_NOTIFY_FREE_TRADE,

    //自由交易内容
    GM_NOTIFY_FREE_TRADE_CONTENT,

    //寄售道具
    GM_NOTIFY_CONSIGNMENT_GOODS,

    //寄售道具出售
    GM_NOTIFY_CONSIGNMENT_GOODS_SALE,

    //寄售货币
    GM_NOTIFY_CONSIGNMENT_SILVER,

    //寄售货币销售
    GM_NOTIFY_CONSIGNMENT_SILVER_SALE,

    //充值
    GM_NOTIFY_RECHARGE_ORDER,

    /// <summary>
    /// This pairs with GM_NOTIFY_RECHARGE_ORDER just above. Each implicit member takes its own
    /// consecutive ID.
    /// </summary>
    GM_NOTIFY_RECHARGE,

    //增加好友
    GM_NOTIFY_ROLE_ADD_FRIEND,

    //删除好友
    GM_NOTIFY_ROLE_DELETE_FRIEND,

    //增加黑名单
    GM_NOTIFY_ROLE_BLACK_LIST,

    //删除黑名单
    GM_NOTIFY_ROLE_DELETE_BLACK,

    //私聊
    GM_NOTIFY_SINGLE_CHAT,

    //群聊
    GM_NOTIFY_GROUP_CHAT,

    //发送邮件
    GM_NOTIFY_SEND_MAIL,

    //提取附件
    GM_NOTIFY_MAIL_ATTACHMENT,

    //收取邮件
    GM_NOTIFY_MAIL_RECEIVE,

    //重置技能
    GM_NOTIFY_RESET_SKILL,

    //强化属性
    GM_NOTIFY_INTENSIFY_ATTRIBUTE,

    //升级装备
    GM_NOTIFY_EQUIP_ELEVATE,

    //宠物孵化
    GM_NOTIFY_PET_UPGRADE,

    //法术强化
    GM_Notify_MASTER_MIND,

    //在线人数
    GM_NOTIFY_ONLINE_COUNT,

    //主动技能消费
    GM_NOTIFY_ACTIVESKILL,

    //副本
    GM_NOTIFY_ELITECOPY,
    GM_NOTIFY_DEVILCOPY,
    GM_NOTIFY_TREASUREBOXCOPY,

    //玩家死亡
    GM_NOTIFY_DEATHPLAYER,

    //公会贡献
    GM_NOTIFY_HONORPOINTPRODUCE,
    //公会贡献
    GM_NOTIFY_HONORPOINTINCOME,

    //VIP商店
    GM_NOTIFY_VIPSALEMACHINE,

    //在线包裹
    GM_NOTIFY_ONLINEPACKAGE,

    //素菜馒头
    GM_NOTIFY_PORTABLETANK,

    //许愿礼包
    GM_NOTIFY_WISHBOX,

    //领取福利记录
    GM_NOTIFY_WELFARERECEIVE,

    //成就完成
    GM_NOTIFY_ACHIEVEMENTFINISH,

    //成就领取
    GM_NOTIFY_ACHIEVERECEIVE,

    //活跃度
    GM_NOTIFY_ACTIVEFINISH,

    //领取体力奖励
    GM_NOTIFY_FATIGUERECEIVE,

    //幸运转盘
    GM_NOTIFY_LUCKY,

    //体力领取
    GM_NOTIFY_FATIGUEBUY,
    //领取VIP奖励
    GM_NOTIFY_VIP,
    //发起装备解锁
    GM_NOTIFY_EQUIPUNLOCK,
    //发起装备修复
    GM_NOTIFY_EQUIPREPAIR,
    //卸载装备附魔
    GM_NOTIFY_EQUIPUNDECORATE,
    //Arena记录
    GM_NOTIFY_Arena,
    //3v3记录
    GM_NOTIFY_3v3Log,
    //领取世界BOSS奖励
    GM_NOTIFY_BossCopy,
    //领取守护芙罗拉奖励
    GM_NOTIFY_GuardLafuer,
    //兑换灵玉
    GM_NOTIFY_GEMCONVERSION,
    //合成时装
    GM_NOTIFY_COMPOSITEFASHION,

//GM工具
    GMTOOL_START = 9000,
    /// <summary>
    /// Admin-tool IDs lie between GMTOOL_START = 9000 and GMTOOL_END = 9999. The implicit run here
    /// reaches only the low 9100s, which leaves room before the end marker.
    /// </summary>
    GMTOOL_GETONLINE_REQUEST,
    GMTOOL_GETONLINE_RETURN,
    GM_SEND_SYSTEM_MAIL_REQUIST,
    GM_SEND_SYSTEM_MAIL_RETURN,

    GM_REQUEST_LOADPLUG,
    GM_REQUEST_UNLOADPLUG,
    GM_RETURN_PLUGRESULT,

    //GMTOOL不仅封号还要使该玩家下线
    GMTOOL_SEALPLAYER_REQUEST,
    GMTOOL_SEALPLAYER_RETURN,

    //仅仅为了使玩家下线
    GMTOOL_KICKOFF_REQUEST,
    GMTOOL_KICKOFF_RETURN,

    //解封
    GMTOOL_REMOVE_SEALPLAYER_REQUEST,
    GMTOOL_REMOVE_SEALPLAYER_RETURN,

    //取得
    GMTOOL_GET_SEALPLAYER_LIST_REQUEST,
    GMTOOL_GET_SEALPLAYER_LIST_RETURN,
#region  //动态礼包消息设置处理
    /// <summary>
    /// The request and return members in this region are interleaved rather than paired. Each still
    /// gets the next consecutive ID, so the order here fixes their numbers.
    /// </summary>
    GMTOOL_ADD_DYNAMIC_GIFTBAG_REQUEST,
    GMTOOL_ADD_SHOP_ITEM_REQUEST,
    GMTOOL_ADD_DYNAMIC_GIFTBAG_RETURN,
    GMTOOL_ADD_SHOP_ITEM_RETURN,

    GMTOOL_REMOVE_DYNAMIC_GIFTBAG_REQUEST,
    GMTOOL_REMOVE_DYNAMIC_GIFTBAG_RETURN,

    GMTOOL_MODIFY_DYNAMIC_GIFTBAG_REQUEST,
    GMTOOL_MODIFY_SHOP_ITEM_REQUEST,
    GMTOOL_MODIFY_DYNAMIC_GIFTBAG_RETURN,
    GMTOOL_MODIFY_SHOP_ITEM_RETURN,
    GMTOOL_HEART_BEAT,
    GMTOOL_HEART_BEAT_RETURN,
#endregion

    //获取当前注册的人数
    GMTOOL_GET_CURRENT_REGISTER_PLAYER_COUNT_REQUEST,
    GMTOOL_GET_CURRENT_REGISTER_PLAYER_COUNT_RETURN,
    //限购活动
    GMTOOL_GET_ACTIVITY_TIME_LIST_REQUEST,
    GMTOOL_GET_ACTIVITY_TIME_LIST_RETURN,
    GMTOOL_SET_ACTIVITY_TIME_REQUEST,
    GMTOOL_SET_ACTIVITY_TIME_RETURN,
    //封号登陆器账号
    GMTOOL_GET_SEAL_ACCOUNT_LIST_REQUEST,
    GMTOOL_GET_SEAL_ACCOUNT_LIST_RETURN,
    GMTOOL_ADD_SEAL_ACCOUNT_REQUEST,
    GMTOOL_ADD_SEAL_ACCOUNT_RETURN,

    GMTOOL_REMOVE_SEAL_ACCOUNT_REQUEST,
    GMTOOL_REMOVE_SEAL_ACCOUNT_RETURN,
    //群发系统邮件
    GMTOOL_SEND_GROUP_SYSTEM_MAIL_REQUEST,
    GMTOOL_SEND_GROUP_SYSTEM_MAIL_RETURN,

    GMTOOL_MOVE_PLAYER_TO_CITY_REQUEST,
    GMTOOL_MOVE_PLAYER_TO_CITY_RETURN,
    //在线修改密码
    GMTOOL_MODIFY_PASSWORD_REQUEST,
    GMTOOL_MODIFY_PASSWORD_RETURN,
    //发送系统消息
    GMTOOL_SEND_SYSTEM_WORD_REQUEST,
    GMTOOL_SEND_SYSTEM_WORD_RETURN,

    GMTOOL_GET_PLAYER_BASEINFO_REQUEST,
    GMTOOL_GET_PLAYER_BASEINFO_RETURN,

    GMTOOL_GET_PLAYER_BAGS_REQUEST,
    GMTOOL_GET_PLAYER_BAGS_RETURN,

    GMTOOL_GET_PLAYER_SKILL_REQUEST,
    GMTOOL_GET_PLAYER_SKILL_RETURN,

    GMTOOL_GET_PLAYER_TASK_REQUEST,
    GMTOOL_GET_PLAYER_TASK_RETURN,

    SM_GMTOOL_LOOK_ROLEINFO_BY_NAME_REQUEST,
    SM_GMTOOL_LOOK_ROLEINFO_BY_NAME_RETURN,

    SM_GMTOOL_LOOK_BAGS_BY_NAME_REQUEST,
    SM_GMTOOL_LOOK_BAGS_BY_NAME_RETURN,

    SM_GMTOOL_LOOK_SKILL_BY_NAME_REQUEST,
    SM_GMTOOL_LOOK_SKILL_BY_NAME_RETURN,

    SM_GMTOOL_LOOK_TASK_BY_NAME_REQUEST,
    SM_GMTOOL_LOOK_TASK_BY_NAME_RETURN,

    GMTOOL_GET_CDKEY_DATALIST_REQUEST,
    GMTOOL_GET_CDKEY_DATALIST_RETURN,

    GMTOOL_DELETE_CDKEY_REQUEST,
    GMTOOL_DELETE_CDKEY_RETURN,

    GMTOOL_MODIFY_CDKEY_REQUEST,
    GMTOOL_MODIFY_CDKEY_RETURN,

    GMTOOL_CREATE_CDKEYS_REQUEST,
    GMTOOL_CREATE_CDKEYS_RETURN,

    //增加任务
    GMTOOL_ADD_TASK_REQUEST,
    GMTOOL_ADD_TASK_RETURN,

    //删除任务
    GMTOOL_REMOVE_TASK_REQUEST,
    GMTOOL_REMOVE_TASK_RETURN,

    //直接执行Server端GM指令
    GMTOOL_GM_COMMAND_REQUEST,
    GMTOOL_GM_COMMAND_RETURN,

    //删除物品
    GMTOOL_REMOVE_OBJECT_REQUEST,
    GMTOOL_REMOVE_OBJECT_RETURN,

    //给玩家增加活动
    GMTOOL_ADD_ACTIVITY_REQUEST,
    GMTOOL_ADD_ACTIVITY_RETURN,

    //gmtool下线某个玩家
    GMTOOL_LOGIN_PLAYER,
    GMTOOL_LOGIN_PLAYER_RETURN,
    SM_GMTOOL_LOGIN_PLAYER,
    SM_GMTOOL_LOGIN_PLAYER_RETURN,

    //异地领取物品(邮件);
    GMTOOL_BACK_OBJECT,
    GMTOOL_BACK_OBJECT_RETURN,
    //增加商品功能
    //××××XML解析
    //查看商品列表
    GMTOOL_GET_SHOP_ITEM_LIST,
    GMTOOL_GET_SHOP_ITEM_LIST_RETURN,

    //查看商品索引列表
    GMTOOL_GET_SHOP_INDEX_LIST,
    GMTOOL_GET_SHOP_INDEX_LIST_RETURN,

    //增加商品类型
    GMTOOL_ADD_SHOP_INDEX,
    GMTOOL_ADD_SHOP_INDEX_RETURN,

    //删除商品类型
    GMTOOL_REMOVE_SHOP_INDEX,
    GMTOOL_REMOVE_SHOP_INDEX_RETURN,

    //广播全服已经被封角色
    GMTOOL_BOARDCAST_SEAL_ACCOUNT,

    //GM工具直接修改等级
    GMTOOL_UPGRADE_PLAYER,
    GMTOOL_UPGRADE_PLAYER_RETURN,

    //发物品
    GMTOOL_SEND_ITEMS,
    GMTOOL_SEND_ITEMS_RETURN,

    //封号角色以excel形式返回
    GMTOOL_EXCEL_SEAL_PLAYERS,
    GMTOOL_EXCEL_SEAL_PLAYERS_RETURN,

    //封号账号以excel形式返回
    GMTOOL_EXCEL_SEAL_ACCOUNT,
    GMTOOL_EXCEL_SEAL_ACCOUNT_RETURN,

    //领取cdkey奖励；
    GMTOOL_CDKEY_REWARD_REQUEST,
    GMTOOL_CDKEY_REWARD_RETURN,
    //更改战斗服务器策略
    GMTOOL_GET_AREA_STRATEGY,
    GMTOOL_GET_AREA_STRATEGY_RETURN,
    GMTOOL_CHANGE_AREA_STRATEGY,
    GMTOOL_CHANGE_AREA_STRATEGY_RETURN,

    //data read in mysql
    GM_HTTPSERVER_INIT_OK,

    //得到服务器人物的状态
    GMTOOL_GET_AREA_FLAG,
    GMTOOL_GET_AREA_FLAG_RETURN,
    //根据不同的值设置服务器的状态
    GMTOOL_CHANGE_AREA_FLAG,
    GMTOOL_CHANGE_AREA_FLAG_RETURN,

    /// <summary>
    /// The explicit 9999 keeps the end marker fixed, however many admin-tool members are added
    /// above it.
    /// </summary>
    GMTOOL_END = 9999,

//玩家GameObject相关的GameMessage开始
    PLAYER_MESSAGE_START = 10000,
    /// <summary>
    /// This has the same value, 10000, as PLAYER_MESSAGE_START. The start marker and the first task
    /// message are aliases of one ID.
    /// </summary>
    GM_REQUEST_PLAYERTASK = 10000,
    GM_REQUEST_PLAYERTASK_RETURN,

    GM_ROLE_ALLOC_TASK,
    GM_ROLE_ALLOC_TASK_RETURN,
    GM_ROLE_FINSH_TASK,
    GM_ROLE_COMMIT_TASK,
    GM_ROLE_COMMIT_TASK_RETURN,

    GM_ROLE_ACCEPT_TASK_REQUEST,
    GM_ROLE_ACCEPT_TASK_RETURN,

    GM_INFORM_STATE_CHANGE,

    //与某NPC交事件
    GM_TALK_EVENT,

    //提交了某物品
    GM_COMMIT_OBJECT,

    GM_TASK_PROGRESS_CHANGE,

//背包操作
    GM_PACK_REQUEST = 10050,
    GM_PACK_REQUEST_RETURN,

    GM_PACK_DELOBJECT,
    GM_PACK_DELOBJECT_RETURN,

    GM_PACK_MOVE,
    GM_PACK_MOVE_RETURN,

    GM_PACK_TIDY,
    GM_PACK_TIDY_RETURN,

    GM_PACK_SPLIT,
    GM_PACK_SPLIT_RETURN,

    GM_PACK_EQUIP,
    GM_PACK_EQUIP_RETURN,

    GM_PACK_DECOMPOSE,
    GM_PACK_DECOMPOSE_RETURN,

    GM_PACK_NOTIFY,

    GM_PACK_STRIP,
    GM_PACK_STRIP_RETURN,

    GM_PACK_NOTIFY_ALLGRID,

    GM_PACK_SETTING,
    GM_PACK_SETTING_RETURN,

    GM_PACK_UNLOCK_GRID,
    GM_PACK_UNLOCK_GRID_RETURN,

    GM_PACK_VALIDGRID_NOTIFY,//包裹内容修改通知

    GM_PACK_STOREOBJECT,//将物品第一次放置在包裹中
    GM_PACK_STOREOBJECT_RETURN,

    GM_PACK_RESTOREOBJECT,//将离线期间增加的物品置放在包裹格子中
    GM_PACK_RESTOREOBJECT_RETURN,

    //通灵卷轴
    GM_EQUIP_COMPOSE,
    /// <summary>
    /// The pack block ends here at 10078, close to the explicit 10100 of the chat block. Only about
    /// twenty more pack members fit.
    /// </summary>
    GM_EQUIP_COMPOSE_RETURN,
    // Bag_info_model listens for it; the id is not known, 10079 is the next free id after the pack block (inferred).
    GM_UPDATE_USEABLE = 10079,

    /**
     * @type     
     * @desc     返回聊天信息
     * @param    
     * @return      
     */
    GM_GET_CHAT_RETURN = 10100,
    //获取私聊信息
    GM_GET_PERSONAL_CHAT,
    GM_CHAT_ERROR,

    //语音服务器
    GM_AUDIO_SERVERIP_REQUEST,
    GM_AUDIO_SERVERIP_RETURN,

//邮件相关
    GM_MAIL_REQUEST = 10200,
    GM_MAIL_REQUEST_RETURN,

    GM_DELETE_MAIL_REQUEST,
    GM_DELETE_MAIL,
    GM_DELETE_MAIL_RETURN,

    GM_READ_MAIL_REQUEST,

    GM_SEND_MAIL_REQUEST,
    GM_SEND_MAIL_RETURN,

    GM_GET_ONE_MAIL,
    GM_GET_ITEM_REQUEST,
    GM_GET_ITEM_RETURN,

    SM_MAIL_DATA_REQUEST,
    GM_GET_ALL_ITEM_REQUEST,
    GM_GET_ALL_ITEM_RETURN,

    //宠物消息
    GM_PET_DATA_REQUEST = 10300,
    GM_PET_DATA_RETURN,
    GM_PET_FIGHT,
    GM_PET_FIGHT_RETURN,
    GM_PET_RENAME,
    GM_PET_RENAME_RETURN,
    GM_PET_UPLEVEL,
    GM_PET_UPLEVEL_RETURN,

    //VIP
    GM_REQUEST_PLAYERVIP = 10400,
    GM_REQUEST_PLAYERVIP_RETURN,
    GM_REQUEST_BUY_VIP_REQUEST,
    GM_REQUEST_BUY_VIP_RETURN,
    GM_REQUEST_FINDBACKEXP_REQUEST,
    GM_REQUEST_FINDBACKEXP_RETURN,
    GM_REQUEST_TIREDVALUE_INFO,
    GM_RETURN_TIREDVALUE_INFO,

    //节点塔
    GM_REQUEST_PLAYERTOWER = 10450,
    GM_RETURN_PLAYERTOWER,
    GM_REQUEST_CHALLENGE_TOWER,
    GM_RETURN_CHALLENGE_TOWER,
    GM_NOTIFY_TOWERFLOOR_FINISHED,
    SM_FINISHFLOOR,
    GM_NOTIFY_FLOOR_REWARD,
    GM_NOTIFY_TOWER_RELIVE,
    GM_REQUEST_TOWER_RELIVE,
    GM_RETURN_TOWER_RELIVE,
//生产系统
    GM_REQUEST_PLAYERSECPRO = 10470,
    GM_RETURN_PLAYERSECPRO,
    GM_REQUEST_LEARNSECPRO,
    GM_RETURN_LEARNSECPRO,
    GM_REQUEST_LEARNBLUEPRINT,
    GM_RETURN_LEARNBLUEPRINT,
    GM_REQUEST_COMPOSEBLUEPRINT,
    GM_RETURN_COMPOSEBLUEPRINT,
    /**
    * @type          
    * @desc          请求强化锻造
    * @param    
    * @return      
    */
    GM_SMITHY_REINFORCE = 10500,
    GM_SMITHY_REINFORCE_RETURN,

    GM_SMITHY_REINFORCE_REQUEST_MATERIAL,
    GM_SMITHY_REINFORCE_REQUEST_MATERIAL_RETURN,

    GM_SMITHY_ADDITION,
    GM_SMITHY_ADDITION_RETURN,

    GM_SMITHY_ADDITION_MATERIAL,
    GM_SMITHY_ADDITION_MATERIAL_RETURN,

    GM_SMITHY_ADDITION_ROLLMATERIAL,
    GM_SMITHY_ADDITION_ROLLMATERIAL_RETURN,

    GM_SMITHY_ADDITION_ROLL,
    GM_SMITHY_ADDITION_ROLL_RETURN,


    GM_SMITHY_SAGECRAFT,
    GM_SMITHY_SAGECRAFT_RETURN,

    GM_SMITHY_FORGE,
    GM_SMITHY_FORGE_RETURN,

    GM_SMITHY_GEW_HOLE,
    GM_SMITHY_GEW_HOLE_RETURN,

    GM_SMITHY_SETGEM,
    GM_SMITHY_SETGEM_RETURN,

    GM_SMITHY_REQUEST_REINFORCEINFOR,
    GM_SMITHY_REQUEST_REINFORCEINFOR_RETURN,

    GM_SMITHY_REQUEST,
    GM_SMITHY_REQUEST_RETURN,

    GM_SMITHY_ADDITION_AFRESHMATERIAL,
    GM_SMITHY_ADDITION_AFRESHMATERIAL_RETURN,

    GM_SMITHY_ADDITION_AFRESH,
    GM_SMITHY_ADDITION_AFRESH_RETURN,

    GM_SMITHY_UPDATE_REINFORCE,
    GM_SMITHY_UPDATE_ADDITION,
    GM_SMITHY_UPDATE_SAGECRAFT,
    GM_SMITHY_UPDATE_FORGE,
    GM_SMITHY_UPDATE_GEM,
    GM_SMITHY_SMITHY_DELETE,

    GM_SMITHY_REINFORCE_TICKET,
    GM_SMITHY_REINFORCE_TICKET_RETURN,
    //消息处理改造
    GM_REQUEST_ADDITION,
    GM_ADDITION_RETURN,
    GM_REQUEST_SAGECRAFT,
    GM_SAGECRAFT_RETURN,
    GM_REQUEST_REINFORCE,
    GM_REINFORCE_RETURN,
    GM_REQUEST_GEM,
    GM_GEM_RETURN,

    GM_SMITHY_UPSTAR,
    GM_SMITHY_UPSTAR_RETURN,

    GM_REINFORCE_TRANSFER,
    /// <summary>
    /// The smithy block counts from 10500 and ends here at 10547, leaving about fifty IDs before
    /// the runic block at 10600.
    /// </summary>
    GM_REINFORCE_TRANSFER_RETURN,
    //符文系统
    GM_RUNIC_REQUEST = 10600,
    GM_RUNIC_RETURN,

    SM_RUNIC_STATUE_RETURN,
    GM_RUNIC_STATUE_LVUP,
    GM_RUNIC_STATUE_LVUP_RTURN,

    GM_RUNIC_EQUIP,
    GM_RUNIC_EQUIP_RETURN,

    GM_UPDATE_RUNIC,
    GM_UPDATE_RUNIC_STATUE,
    GM_UPDATE_RUNIC_EQUIP,
    GM_RUNIC_INFO_CHANGE,

    GM_UPDATE_RUNIC_GRID,

    GM_RUNIC_EATCHIP_REQUEST,
    GM_RUNIC_EATCHIP_RETURN,

    GM_RUNIC_CHIP_LVUP_REQUEST,
    GM_RUNIC_CHIP_LVUP_RETURN,

    GM_UPDATE_RUNIC_COOLING,

    GM_UPDATE_DRAW_BOX,

    GM_RUNIC_OPEN_DRAWBOX_REQUEST,
    GM_RUNIC_OPEN_DRAWBOX_RETURN,

    /// <summary>
    /// The runic block runs from 10600 to 10620.
    /// </summary>
    SM_RUNIC_DRAWBOX_OPENINFO_RETURN,



    /**
     * @type     
     * @desc     变更玩家基本数值的消息
     * @param    
     * @return      
     */
    GM_NOTIFY_MONEYCHANGE = 10700,//改变玩家银币数量的消息
    GM_NOTIFY_GOLDCHANGE,//改变玩家铜钱数量
    GM_NOTIFY_SCORECHANGE,//改变玩家声望值
    GM_NOTIFY_HPCHANGE,//改变玩家当前的生命值
    GM_NOTIFY_MPCHANGE,//改变玩家当前的蓝值
    GM_NOTIFY_EXPCHANGE,//改变玩家当前的魂值
    GM_NOTIFY_TIREDVALUE_CHANGE,//改变玩家当前的疲劳值
    GM_NOTIFY_PRESTIGE_CHANGE,//通知声望改变
    GM_NOTIFY_COMMON_CHANGE,//增加购买类
    GM_NOTIFY_GANG_RICHIES_CHANG,//通知玩家身上财富值发生改变
    GM_NOTIFY_STRENGTH_CHANGE,//通知玩家力量改变
    GM_NOTIFY_INTELLECT_CHANGE,//通知玩家智力改变
    GM_NOTIFY_STAMINA_CHANGE,//通知玩家体质改变
    GM_NOTIFY_SPIRIT_CHANGE,//通知玩家精神改变
    GM_NOTIFY_HONOR_CHANGE,//名望改变
    GM_NOTIFY_FIGHTVAL_CHANGE,//战斗力改变
    GM_NOTIFY_NAMECHANGE,//改名
    GM_NOTIFY_FIGHTDATA_CHANGE,//战斗属性发生变化
    GM_NOTIFY_CHANGE_int32,//引擎传上来的基本属性每个用到的属性最好有一个消息
    GM_NOTIFY_CHANGE_LONG64,
    GM_NOTIFY_CHANGE_float,
    /// <summary>
    /// The value-change notices take 10700 to 10721, one ID per kind of change.
    /// </summary>
    GM_NOTIFY_CHANGE_xstring,

    /**
	 * @type     
	 * @desc     读取技能列表
	 * @param    client------>Player
	 * @return    Player------>client
	 */
    GM_READ_SKILLINFO = 10800,
    GM_READ_SKILLINFO_RETURN,

    /**
     * @type     
     * @desc     升级技能
     * @param    client------>Player
     * @return    Player------>client
     */
    GM_SKILL_UPGRADE,
    GM_SKILL_UPGRADE_RETURN,

    /**
	 * @type     
	 * @desc     新技能到来
	 * @param    client------>Player
	 * @return    Player------>client
	 */
    GM_NEW_SKILL_NOTIFY,

    /**
	 * @type     
	 * @desc     读取技能快捷键信息
	 * @param    client------>Player
	 * @return    Player------>client
	 */
    GM_READ_SKILL_HOTKEY,
    GM_READ_SKILL_HOTKEY_RETURN,

    /**
	 * @type     
	 * @desc     设置快捷键
	 * @param    client------>Player
	 * @return    Player------>client
	 */
    GM_SKILL_SETHOTKEY,
    GM_SKILL_SETHOTKEY_RETURN,

    //重置技能
    GM_SKILL_RESET,
    GM_SKILL_RESET_RETURN,
    GM_CONSUM_HOTKEY_REQUEST,
    GM_CONSUM_HOTKEY_RETURN,
    GM_EXCHANGE_CONSUME_HOTKEY_REQUEST,
    /// <summary>
    /// The skill block runs from 10800 to GM_EXCHANGE_CONSUME_HOTKEY_RETURN = 10813.
    /// </summary>
    GM_EXCHANGE_CONSUME_HOTKEY_RETURN,

    /**
     * @type     
     * @desc     打开工会界面请求
     * @param    client------>Player
     * @return    Player------>client
     */
    GM_OPEN_GANG_REQUEST = 10900,

    /**
     * @type     
     * @desc     返回所有工会数据
     * @param    client------>Player
     * @return    Player------>client
     */
    GM_ALL_GANG_INFO_RETURN,

    /**
     * @type     
     * @desc     申请加入工会请求
     * @param    client------>Player
     * @return    Player------>client
     */
    GM_REQUEST_JOIN_GANG,

    /**
     * @type     
     * @desc     返回自己所在的工会数据
     * @param    client------>Player
     * @return    Player------>client
     */
    GM_MY_GANG_INFO_RETURN,

    /**
     * @type     
     * @desc     返回加入工会请求
     * @param    client------>Player
     * @return    Player------>client
     */
    GM_REQUEST_JOIN_GANG_RETURN,

    /**
 * @type     
 * @desc     创建工会请求
 * @param    client------>Player
 * @return    Player------>client
 */
    GM_REQUEST_CREATE_GANG,

    /**
 * @type     
 * @desc     返回创建工会请求
 * @param    client------>Player
 * @return    Player------>client
 */
    GM_REQUEST_CREATE_GANG_RETURN,

    /**
 * @type     
 * @desc     踢出玩家
 * @param    client------>Player
 * @return    Player------>client
 */

    GM_REQUEST_KICK_OUT_GANG,
    /**
 *
 * 踢出工会返回
 * @param 
 *      
 * @return GM_KICK_OUT_GANG_RETURN.              
 */
    GM_KICK_OUT_GANG_RETURN,

    GM_NOTIFY_KICKED_OUT_GANG,//告诉该玩家他被踢出工会

    GM_GANG_MEMBER_REQUEST,

    GM_GANG_MEMBER_RETURN,

    GM_GANG_ROLE_JOB_CHANGE,

    GM_GANG_ROLE_JOB_CHANGE_RETURN,

    GM_CHANGE_LEADER_REQUEST,

    GM_CHANGE_LEADER_RETURN,

    GM_REQUEST_GANG_APPLY,

    GM_GANG_APPLY_RETURN,

    //申请列表
    GM_HANDLE_GANG_APPLY,

    GM_HANDLE_GANG_APPLY_RETURN,

    GM_GANG_APPLY_HANDLE_NOTIFY,

    /**
     * @type     
     * @desc      解散工会消息
     * @param    client------>Player
     * @return    Player------>client
     */
    GM_DISMISS_GANG,
    GM_DISMISS_GANG_RETURN,

    GM_NOTIFY_DISMISS_GANG,

    GM_QUIT_GANG_REQUEST,

    GM_QUIT_GANG_RETURN,
    GM_QUICK_JOIN,

    GM_QUICK_JOIN_RETURN,
    GM_CHANGE_GANG_NOTICE_REQUEST,

    GM_CHANGE_GANG_NOTICE_RETURN,

    /**
     * @type     
     * @desc 攻会供奉
     * @param    client------>Player
     * @return    Player------>client
     */
    GM_GANG_PRESENT_REQUEST,
    GM_GANG_PRESENT_RETURN,

    /**
    * @type     
    * @desc 工会技能
    * @param    client------>Player
    * @return    Player------>client
    */
    GM_GANG_SKILL_REQUEST,
    GM_GANG_SKILL_RETURN,

    /**
     * @type     
     * @desc 工会技能升级
     * @param    client------>Player
     * @return    Player------>client
     */
    GM_GANG_SKILL_LVUP_REQUEST,
    GM_GANG_SKILL_LVUP_RETURN,

    GM_RESET_GANG_SKILL,
    GM_RESET_GANG_SKILL_RETURN,

    GM_GANG_SKILL_UPDATE,

    /**
     * @type     
     * @desc 工会徽章
     * @param    client------>Player
     * @return    Player------>client
     */
    GM_GANG_BADGE_REQUEST,
    GM_GANG_BADGE_RETURN,

    GM_GANG_BUY_BADGE_REQUEST,
    GM_GANG_BUY_BADGE_RETURN,

    GM_GANG_EQUIP_BADGE_REQUEST,
    GM_GANG_EQUIP_BADGE_RETURN,

    GM_GANG_UNEQUIP_BADGE_REQUEST,
    GM_GANG_UNEQUIP_BADGE_RETURN,

    /**
     * @type     GM_GANG_SHOP_REQUEST
     * @desc     工会商店
     * @param    client------>Player
     * @return    Player------>client
     */
    GM_GANG_SHOP_REQUEST,
    /// <summary>
    /// The leading commas on the lines below only move the separator. The members still take
    /// consecutive values.
    /// </summary>
    GM_GANG_SHOP_RETURN

    //购买物品
        , GM_GANG_BUY_ITEM_REQUEST,
    GM_GANG_BUY_ITEM_RETURN,

    //矿物管理

    GM_GANG_ORE_REQUEST,
    GM_GANG_ORE_RETURN,

    GM_GANG_PRESENT_ORE_REQUEST,
    GM_GANG_PRESENT_ORE_RETURN

        , GM_GANG_BUY_ORE_REQUEST,
    GM_GANG_BUY_ORE_RETURN

    //工会日志
        , GM_GANG_LOG_REQUEST,
    GM_GANG_LOG_RETURN,

    //工会挖矿
    GM_GANG_MINING_REQUEST,
    GM_GANG_MINING_RETURN,

    GM_GANG_STOP_MINING_REQUEST,
    GM_GANG_STOP_MINING_RETURN,

    SM_GANG_MINING_DATA_REQUEST,
    SM_GANG_MINING_DATA_RETURN,

    /**
     * @type     
     * @desc     工会活跃度
     * @param    client------>Player
     * @return    Player------>client
     */

    SM_PLAYER_GANG_ACTIVE_REQUEST,
    SM_PLAYER_GANG_ACTIVE_RETURN,

    GM_ACTIVE_PRIZES_REQUEST,
    GM_ACTIVE_PRIZES_RETURN,

    GM_LUCK_PRIZE_REQUEST,
    GM_LUCK_PRIZE_RETURN,

    GM_GANG_SIGN_REQUEST,/*请求打卡*/
    GM_GANG_SIGN_RETURN,

    SM_GANG_SKILL_DATA_REQUEST,
    SM_GANG_SKILL_DATA_RETURN,

    SM_PLAYER_EXIT_TIME_REQUEST,
    SM_PLAYER_EXIT_TIME_RETURN,

    /**
     * @type     
     * @desc     取消加入工会请求
     * @param    client------>Player
     * @return    Player------>client
     */
    GM_CANCLE_GANG_REQUEST,
    GM_CANCLE_GANG_RETURN,

    /**
     * @type     
     * @desc     工会邀请
     * @param    client------>Player
     * @return    Player------>client
     */

    SM_INVITE_JOIN_GANG_REQUEST,
    SM_INVITE_JOIN_GANG_RETURN,

    GM_INVITE_JOIN_GANG_REQUEST,

    GM_INVITE_JOIN_GANG_RETURN,
    GM_INVITE_ME_JOIN_GANG_REQUEST,
    GM_INVITE_ME_JOIN_GANG_RETURN,
    GM_REFUSE_REQUEST,
    GM_REFUSE_RETURN,

    GM_NOTIFY_CLIENT_OPER_SUCCESS,

    /**
    * @type     
    * @desc     客户端通知服务器删除已加入工会的申请记录
    * @param    
    * @return      
    */
    GM_CLIENT_APPLYGANG_RESULT_REQUEST,

    /**
     * @type     
     * @desc     请求工会简介
     * @param    
     * @return      
     */
    GM_GANG_INTRODUCTION_REQUEST,
    GM_GANG_INTRODUCTION_RETURN,

    /**
     * @type
     * @desc     请求贡献排行榜信息
     * @param
     * @return
     */

    GM_GANG_PRESENT_RANK_REQUEST,
    /// <summary>
    /// The guild block starts at 10900 and ends here at 10992. Only seven IDs remain before the
    /// explicit 11000 of the buff block.
    /// </summary>
    GM_GANG_PRESENT_RANK_RETURN,

    //buff相关的消息。
    GM_REQUEST_ALL_BUFF = 11000,
    GM_REQUEST_ALL_BUFF_RETURN,

    GM_ADD_BUFF_NOTIFY,
    GM_REMOVE_BUFF_NOTIFY,
    GM_UPDATE_BUFF_NOTIFY,

    SM_GET_PLAYER_ALL_BUFF,
    SM_GET_PLAYER_ALL_BUFF_RETURN,

    //增益系统

    /**
     * @type     
     * @desc     读取玩家属性相关的消息
     * @param    玩家升级，加点等引起的属性变动。导致战斗力变化，等级发生变化。
     * @return      
     */
    GM_READ_PLAYER_APPEND = 11100,
    GM_READ_PLAYER_APPEND_RETURN,

    GM_UPDATE_SKILLPOINT,

    GM_SET_CONSUMABLE_HOTKEY,
    GM_SET_CONSUMABLE_HOTKEY_RETURN,

    //获取角色场景消费信息
    GM_REQUEST_FBUNLOCKINFO,
    GM_RETURN_FBUNLOCKINFO,

    /** 
	 * @type     
	 * @desc     新手指引相关的信息
	 * 
	 * @return      
	 */
    //读取新手指引状态
    GM_GET_NEWPLAYERGUIDE_REQUEST = 11150,
    GM_GET_NEWPLAYERGUIDE_RETURN,

    //完成新手指引请求
    GM_FINISH_NEWPLAYERGUIDE_REQUEST,
    GM_FINISH_NEWPLAYERGUIDE_RETURN,

    GM_NEWGUIDE_INDEX_NOTIFY,

    GM_UNLOCKSYSTEM,

    GM_UNLOCKSYSTEMLIST_REQUEST,
    GM_UNLOCKSYSTEMLIST_RETURN,

    GM_SIGLESYSTEMUNLOCKSTATE_REQUEST,/*单个系统解锁状态请求*/
    GM_SIGLESYSTEMUNLOCKSTATE_RETURN,/*单个系统解锁状态返回*/

    GM_NOTIFY_AFRESH_DAILYCOUNT,/*刷新每日次数的*/

    GM_REQUEST_BUY_TOPFIGHT_TIME,
    GM_RETURN_BUY_TOPFIGHT_TIME,

    GM_REQUEST_MODULEFIGHTVALUE,
    GM_MODULEFIGHTVALUE_RESULT,

    GM_NOTIFY_FB_UNLOCK,
    GM_SYSTEM_LOCK_STATE_NOTIFY,

    /// <summary>
    /// The guide block runs from 11150 to GM_NEW_FB_UNLOCK_NOTIFY = 11167, below the auction block
    /// at 11200.
    /// </summary>
    GM_NEW_FB_UNLOCK_NOTIFY,

    /*拍卖相关的消息*/

    GM_AUCTION_SALE_SINGLE = 11200,//竞价上架，单件玩
    GM_AUCTION_SALE_SINGLE_RETURN,
    GM_AUCTION_SALE_MULTI,//竞价上架，多件物品
    GM_AUCTION_SALE_MULTI_RETURN,
    GM_AUCTION_SALE_GOLD,//一口价上架
    GM_AUCTION_SALE_GOLD_RETURN,
    GM_AUCTION_CANCEL_SALE,//撤销上架
    GM_AUCTION_CANCEL_SALE_RETURN,
    GM_AUCTION_QUERY_KINDS,//查询物品类型
    GM_AUCTION_QUERY_KINDS_RETURN,
    GM_AUCTION_SORT,			//拍卖物品排序
    GM_AUCTION_SORT_RETURN,
    GM_AUCTION_QUERY_PAGE,//查询物品列表
    GM_AUCTION_QUERY_PAGE_RETURN,
    GM_AUCTION_BUY,//购买物品
    GM_AUCTION_BUY_RETURN,
    GM_AUCTION_STATISTICS,//拍卖品统计
    GM_AUCTION_STATISTICS_RETURN,
    GM_AUCTION_REQUEST_MINE,//请求自己上架物品
    GM_AUCTION_REQUEST_MINE_RETURN,
    /// <summary>
    /// The auction block runs from 11200 to 11220.
    /// </summary>
    GM_ACUTION_EXIT,//退出拍卖行


//DailyReward
    GM_SUCCESS_REQUEST = 11300,
    GM_SUCCESS_RETURN,

    GM_REWARD_REQUEST,
    GM_REWARD_RETURN,

    GM_SUCCESS_COMPLETE,

    SM_SUCCESS_DATA_REQUEST,
    SM_PLAYER_SUCCESS_RETURN,

    SM_LIMITDATA_REQUEST,
    SM_LIMITDATA_RETURN,

    /// <summary>
    /// The daily reward block takes 11300 to 11309.
    /// </summary>
    GM_DEGREE_RETURN,//日常连续登录达到一定天数，返回该消息

//好友系统
    //向登录服务器发送添加好友消息
    SM_GS_SEND_FRIEND_REQUEST_TO_DB = 11400,
    GM_GS_GET_FRIEND_DATA_FROM_DB,

    SM_GS_SEND_BLACKLIST_REQUEST_TO_DB,
    GM_GS_GET_BLACKLIST_DATA_FROM_DB,

    GM_GS_GET_FRIEND_REQUEST_FROM_CLIENT,
    GM_GS_SEND_FRIEND_DATA_TO_CLIENT,

    GM_GS_GET_BLACKLIST_REQUEST_FROM_CLIENT,
    GM_GS_SEND_BLACKLIST_DATA_TO_CLIENT,

    GM_GS_GET_NEARBY_REQUEST_FROM_CLIENT,
    GM_GS_SEND_NEARBY_DATA_TO_CLIENT,

    GM_ADD_FRIEND_REQUEST,
    GM_GS_SEND_ADD_FRIEND_NOTIFY,

    SM_GS_SEND_ADD_FRIEND_REQUEST_TO_DB,
    GM_GS_GET_ADD_FRIEND_DATA_FROM_DB,

    GM_GS_SEND_ADD_FRIEND_REQUEST_TO_CLIENT,
    GM_ASK_ADD_FRIEND_REQUEST_ANSWER,

    GM_GS_GET_DELETE_FRIEND_REQUEST_FROM_CLIENT,
    GM_GS_SEND_DELETE_FRIEND_RETURN_TO_CLIENT,

    GM_GS_GET_ADD_BLACKLIST_REQUEST_FROM_CLIENT,
    GM_GS_SEND_ADD_BLACKLIST_RETURN_TO_CLIENT,

    GM_GS_SEND_DELETE_BLACKLIST_RETURN_TO_CLIENT,
    GM_GS_GET_DELETE_BLACKLIST_REQUEST_FROM_CLIENT,

    SM_GS_SEND_OFF_FRIEND_REQUEST_TO_DB,
    GM_GS_GET_OFF_FRIEND_DATA_FROM_DB,

    SM_GS_SEND_OFF_BLACKLIST_REQUEST_TO_DB,
    GM_GS_GET_OFF_BLACKLIST_DATA_FROM_DB,

    GM_PLAYER_GET_ADD_FRIEND_REQUEST_FROM_OTHER,
    GM_GET_ADD_FRIEND_INFO_REQUEST,

    SM_GS_SEND_AGREE_ADD_FRIEND_OFFLINE_TO_DS,
    GM_ADD_FRIEND_REQUEST_RESULT,

    GM_GS_SEND_FRIEND_TO_CLIENT,
    GM_GS_SEND_BLACKLIST_TO_CLIENT,

    SM_GS_SEND_DEL_FRIEND_TO_DB,
    SM_GS_SEND_DEL_BLACK_TO_DB,

    GM_FRIEND_ONLINE_TO_CLIENT,
    GM_FRIEND_FB_TO_CLIENT,
    //附近人信息
    GM_GET_NEARBY_PLAYER_REQUEST,
    GM_GET_NEARBY_PLAYER_RETURN,
        //按照名字查询列表中的人信息
    GM_GET_PLAYER_LIST_REQUEST,
    GM_GET_PLAYER_LIST_RETURN,

        //支持一次增加多个好友
    GM_ADD_LIST_FRIENDS_REQUEST,
    GM_ADD_LIST_FRIENDS_RETURN,

    //根据名子获取对应的ID
    GM_GET_PLAYER_ID_BY_NAME_REQUEST,
    /// <summary>
    /// The friend block starts at 11400 and ends here at about 11467, below the 11600 block.
    /// </summary>
    GM_GET_PLAYER_ID_BY_NAME_RETURN,

    /**
    * @type     
    * @desc     角色运营信息更新
    * @param    
    * @return  
    */
    SM_OPERATE_DATA_REQUEST = 11600,
    SM_OPERATE_DATA_RETURN,

    /**
    * @type     
    * @desc     角色称号
    * @param    
    * @return  
    */
    SM_TITLE_REQUEST = 11700,
    SM_TITLE_RETURN,
    SM_TITLE_INFO_RETURN,

    GM_TITLE_REQUEST,
    GM_TITLE_RETURN,

    GM_EQUIP_TITLE_REQUEST,
    GM_EQUIP_TITLE_RETURN,

    /**
    * @type     
    * @desc     玩家物品操作
    * @param    
    * @return  
    */
    SM_GET_ALL_PLAYER_ITEM_REQUEST = 11800,
    SM_GET_ALL_PLAYER_ITEM_RETURN,

    /**
    * @desc     使用物品请求
    * @param    
    * @return  
    */
    GM_USE_ITEM_REQUEST,
    GM_USE_ITEM_REQUEST_RETURN,

    /**
    * @desc     带次数的物品请求
    * @param    
    * @return  
    */
    GM_USE_TIMES_REQUEST,
    GM_USE_TIMES_REQUEST_RETURN,

    /**
    * @type     
    * @desc     宝石合成
    * @param    
    * @return  
    */
    GM_GEM_COMPOSE,
    GM_GEM_COMPOSE_RETURN,


    GM_NOTIFY_USE_NAMECHANGECARD,
    GM_USE_NAMECHANGECARD_REQUEST,
    GM_USE_NAMECHANGECARD_RETURN,

    GM_NOTIFY_USE_ASSIGNROLE,
    GM_USE_ASSIGNROLE_REQUEST,
    GM_USE_ASSIGNROLE_RETURN,
    //小坦克buff设置
    GM_TANK_BUFF_USETIMES_REQUEST,
    GM_TANK_BUFF_USETIMES_RETURN,
    //设置小坦克选择
    GM_USE_TANK_REQUEST,
    GM_USE_TANK_RETURN,

    //许愿活动
    GM_USE_WISHGIFT_REQUEST,
    GM_USE_WISHGIFT_RETURN,
    //合成类物品
    GM_USE_OBJCOMPOSE_REQUEST,
    GM_USE_OBJCOMPOSE_RETURN,
    //副本服务器
    GM_IN_FBSERVER_USE_ITEM_REQUEST,
    GM_IN_FBSERVER_USE_ITEM_RESULT,

    //礼包使用
    GM_OPEN_GIFTBAG_REQUEST,
    GM_OPEN_GIFTBAG_RETURN,

    //使用灵玉包
    GM_OPEN_GEMBAG_REQUEST,
    GM_OPEN_GEMBAG_RETURN,
    //男银币使用消息
    GM_REAL_USE_SILVER_REQUEST,
    GM_REAL_USE_SILVER_RETURN,

    /// <summary>
    /// The item-use block counts from 11800 and ends here at 11832, below 11900.
    /// </summary>
    GM_NOTIFY_CLIENT_USEITEM,

    /**
    * @type     
    * @desc     装备功能
    * @param    
    * @return  
    */
    GM_OPEN_EQUIP_DRAWING = 11900,
    /**
    * @type     
    * @desc     OpenEquipDrawing()的相关消息：
    * @param    
    * @return  
    */

    /**
    * @desc     装备升阶
    * @param    
    * @return  
    */
    GM_LVUP_EQUIP_REQUEST,
    GM_LVUP_EQUIP_RETURN,

    /**
    * @type     
    * @desc     较新的时装功能
    * @param    
    * @return  
    */
    GM_FASHION_EQUIP = 11900,
    GM_FASHION_EQUIP_RETURN,
    GM_FASHION_UNEQUIP,
    GM_FASHION_UNEQUIP_RETURN,
    GM_FASHION_DECOMPOSE,
    GM_FASHION_DECOMPOSE_RETURN,

    GM_EQUIP_DESEAL,
    GM_EQUIP_DESEAL_RETURN,

    GM_FASHION_ADJUST,
    GM_FASHION_ADJUST_RETURN,

    GM_FASHION_COMPOSE,
    GM_FASHION_COMPOSE_RETURN,

    GM_NOTIFY_BETTER_EQUIP,//存储装备属性

    GM_FASHION_SELL,
    GM_FASHION_SELL_RETURN,

    /**
    * @type     
    * @desc     每日充值
    * @param    
    * @return  
    */
    GM_REQUEST_CHARGE_INFO = 12000,
    /// <summary>
    /// The daily charge block uses 12000 to 12007.
    /// </summary>
    GM_RETURN_CHARGE_INFO,

    GM_REQUEST_GETREWARD,
    GM_RETURN_GETREWARD,

    /**
    * @type     
    * @desc     登录送东西
    * @param    
    * @return  
    */
    GM_REQUEST_LOGINREWARDINFO,
    GM_RETURN_LOGINREWARDINFO,

    GM_REQUEST_FLOPCARD,
    GM_RETURN_FLOPCARD,

    GM_REQUEST_LOGINREWARDPACKAGE,
    GM_RETURN_LOGINREWARDPACKAGE,

    /**
    * @type     
    * @desc     材料加工
    * @param    
    * @return  
    */
    GM_PRODUCTION_REQUEST = 12100,
    GM_PRODUCTION_RETURN,

    /**
    * @type     
    * @desc     工艺制造
    * @param    
    * @return  
    */
    GM_ARTICLE_REQUEST,
    GM_ARTICLE_RETURN,

    GM_COMPOSE_REQUEST,
    GM_COMPOSE_RETURN,

    /**
    * @type     
    * @desc     装备修理
    * @param    
    * @return  
    */
    SM_REPAIR_REQUEST = 12200,
    SM_REPAIR_RETURN,

    GM_REPAIR_ALL_REQUEST,
    GM_REPAIR_ALL_RETURN,

    GM_ENSURE_REPAIR_ALL_REQUEST,
    GM_ENSURE_REPAIR_ALL_RETURN,

    GM_REPAIR_SINGLE_REQUEST,
    GM_REPAIR_SINGLE_RETURN,

    GM_ENSURE_REPAIR_SINGLE_REQUEST,
    GM_ENSURE_REPAIR_SINGLE_RETURN,

    GM_DURABILITY_SCORE_REQUEST,
    GM_DURABILITY_SCORE_RETURN,

    GM_NOTIFY_DURABILITY_WARING,//通知客户端玩家装备耐久过低

    GM_SINGLE_DURABILITY_REQUEST,
    GM_SINGLE_DURABILITY_RETURN,

    GM_ALL_EQUIP_DURABILITY_REQUEST,//ALL EQUIP DURABILITY REPAIR COST REQUEST
    GM_ALL_EQUIP_DURABILITY_RETURN,

    GM_ROLE_REPAIR_ALL_EQUIP_REQUEST,//REPAIR ALL EQUIP REQUEST FROM CLIENT
    GM_ROLE_REPAIR_ALL_EQUIP_RETURN,

    GM_ROLE_ENTRUE_REPAIR_ALL_REQUEST,//ENSURE REPAIR ALL EQUIP FROM CLIENT
    GM_ROLE_ENTRUE_REPAIR_ALL_RETURN,

    GM_BELOW_WARING_VALUE_REQUEST,
    /// <summary>
    /// The repair block runs from 12200 to GM_BELOW_WARING_VALUE_RETURN = 12222.
    /// </summary>
    GM_BELOW_WARING_VALUE_RETURN,
    /**
    * @type     
    * @desc     坐骑系统
    * @param    
    * @return  
    */
    GM_MOUNT_REQUEST = 12300,
    GM_MOUNT_RETURN,

    GM_RIDE_REQUEST,
    GM_RIDE_RETURN,

    SM_PLAYERMOUNT_REQUEST,
    SM_PLAYERMOUNT_RETURN,

    SM_MOUNTSTATE_REQUEST,
    SM_MOUNTSTATE_RETURN,
    /**
    * @type     
    * @desc     日常任务
    * @param    
    * @return  
    */
    SM_PLAYER_ALL_REWARDTASK_REQUEST = 12400,
    SM_PLAYER_ALL_REWARDTASK_RETURN,

    GM_OPEN_REWARDTASK_BOARD_REQUEST,
    GM_OPEN_REWARDTASK_BOARD_RETURN,

    GM_GET_TASK_REWARD_REQUEST,
    GM_GET_TASK_REWARD_RETURN,

    GM_DELETE_REWARDTASK_REQUEST,
    GM_DELETE_REWARDTASK_RETURN,

    GM_SPEEDUP_REWARDTASK_REQUEST,
    GM_SPEEDUP_REWARDTASK_RETURN,

    /**
    * @type     
    * @desc     读取装备附加属性
    * @param    client------>Playercached
    * @return    Player------>client
    */
    GM_READ_APPENDATTR = 12500,
    GM_READ_APPENDATTR_RETURN,

    GM_READ_APPENDBUFF,
    GM_READ_APPENDBUFF_RETURN,

    GM_READ_APPEND_DATA,
    GM_READ_APPEND_DATA_RETURN,

    /**
    * @type     
    * @desc     读取成绩单
    * @param    
    * @return    
    */
    GM_REQUEST_SCORERECORD = 12600,
    GM_RETURN_SCORERECORD,
//广宾相关的全局脚本和GM命令相关的数据库访问消息
#region   洗点消息处理
    SM_WASH_REQUEST_TO_DS = 12700,
    GM_WASH_DATA_FROM_DS,
#endregion
#region  //在线奖励
    //for online reward system
    SM_GB_REWARD_REQUEST_TO_DS,
    GM_GB_REWARD_DATA_FROM_DS,
    SM_GB_ONLINE_REQUEST_TO_DS,
    GM_GB_ONLINE_DATA_FROM_DS,
    GM_GB_REQUEST_FROM_CLIENT,
    SM_GB_DATA_TO_CLIENT,
    GM_GB_REWARD_FROM_CLIENT,
    SM_GB_REWARD_RETURN_TO_CLIENT,
    SM_ONLINE_REWARD_RETURN_TO_CLIENT,
    SM_GB_TASKNUM_REQUEST_TO_DS,
    GM_GB_TASKNUM_DATA_FROM_DS,
    GM_GB_ACTIVITYS_REQUEST_FROM_CLIENT,
    SM_GB_ACTIVITYS_DATA_TO_CLIENT,
    GM_GB_HOLIDAYLIST_REQUEST_FROM_CLIENT,
    SM_GB_HOLIDAYLIST_DATA_TO_CLIENT,
    //for request cdkey [time & desc]
    GM_GET_CDKEY_TIME_AND_DESC_REQUEST,
    GM_GET_CDKEY_TIME_AND_DESC_RETURN,
    //for create dynamic gift bag
    GM_NOTIFY_GIFTBAG_CREATE,
    //for request used cdkey [gameserver -> loginserver -> dbserver]
    GM_USE_KEY_REQUEST,
    GM_USE_KEY_RETURN,
    GM_USE_KEY_REQUEST_FROM_GAMESERVER,
    GM_USE_KEY_RETURN_FROM_GAMESERVER,
    //for   reload all type of the online config
    GM_GET_OTHER_ACTIVITY_HAS_GIFTBAG,
    GM_GET_OTHER_ACTIVITY_HAS_GIFTBAG_RETURN,

    //for online time data req and res
    GM_GET_ONLINE_DATA,
    GM_GET_ONLINE_DATE_RETURN,

    //新的在线奖励领取消息
    GM_GET_ONLINE_REWARD,
    GM_GET_ONLINE_REWARD_RETURN,
    SM_CREATE_GIFTBAG_REQUEST,

    //BUG:#8378闪购功能
    GM_FLASH_SALE_REQUEST,
    GM_FLASH_SALE_RETURN,
    GM_FLASH_BUY_REQUEST,
    /// <summary>
    /// The online reward region ends here at 12733, below the magic tower region at 12800.
    /// </summary>
    GM_FLASH_BUY_RETURN,
    // Sent after role login (LoginRoleModel); the id is not known, 12735 is the next free id in this welfare block (inferred).
    CS_LEVELBONUS_REQUEST_INFO = 12735,
#endregion

#region  //魔塔系统，
    GM_REQUEST_MAGICTOWERDATA = 12800,
    GM_RETURN_MAGICTOWERDATA,
    GM_REQUEST_CLIMBTOWER,
    GM_RETURN_CLIMBTOWER,
    GM_REQUEST_GETTHINGS,
    GM_RETURN_GETTHINGS,
    GM_REQUEST_SELLPIECE,
    GM_RETURN_SELLPIECE,
    GM_REQUEST_VIPJUMP,
    GM_RETURN_VIPJUMP,
#endregion

    /**
    * @type     
    * @desc     vip商店
    * @param    
    * @return  
    */
    SM_ALL_VIPVENDOR_REQUEST = 12850,
    SM_ALL_VIPVENDOR_RETURN,

    GM_OPEN_VIPVENDOR_REQUEST,
    GM_OPEN_VIPVENDOR_RETURN,

    GM_USE_VIPVENDOR_REQUEST,
    GM_USE_VIPVENDOR_RETURN,

    /**
	* @type     
	* @desc     读取装备附加数据
	* @param    client------>Player
	* @return    Player------>client
	*/

    //副本
    GM_READ_FIGHTDATA = 12900,
    GM_READ_FIGHTDATA_RETURN,
    /// <summary>
    /// This restarts at an explicit 13000, so it does not follow on from GM_READ_FIGHTDATA_RETURN =
    /// 12901.
    /// </summary>
    GM_FB_EXPCHANGE = 13000,
    GM_FB_EXPCHANGE_RETURN,
    GM_MONSTERKILL_MSG,
    SM_GOLDPICKUP,
    SM_OBJ_PICKUP,
    SM_NOTIFY_VALUE_CHANGE,
    SM_NOTIFY_ATTACK_ACTION,
    SM_NOTIFY_ADDBUFF,
    SM_NOTIFY_REMOVEBUFF,
    SM_MYDADISLIGANG,
    GM_BROADCAST_FIGHTDATA_CHANGE,
    GM_BROADCAST_HPMPNOW_CHANGE,
    GM_POSITIONCALIBRATION,
    GM_NOTIFY_BATTLEENDTIME,
    GM_REQUEST_RETRY,
    GM_RETURN_RETRY,
    //玩家是否准备好
    SM_PLAYER_FBREADY,
    GM_NOTIFY_FINISH_REWARD,
    GM_FINISHFB_INFO,
    SM_KILL_OBSTALE,
    //开宝箱消息
    GM_REQUEST_OPEN_BOX,
    GM_NOTIFY_LAST_DAMAGE,

    //购买体力
    GM_REQUEST_BUY_TIREDVALUE,
    GM_RETURN_BUY_TIREDVALUE,

    //丢战斗服务器进入挂机
    SM_ADD_AIPLAYER,
    //请求购买体力面板
    GM_TIRED_VALUE_BUY_DATA_REQUEST,
    /// <summary>
    /// The instance-combat block runs from 13000 to 13026.
    /// </summary>
    GM_TIRED_VALUE_BUY_DATA_RETURN,

    // 玩家交易
    GM_REQUEST_TRADE = 13100,
    /// <summary>
    /// The trade block runs from 13100 to GM_NOTIFY_FINISH_TRADE = 13115.
    /// </summary>
    GM_REQUEST_TRADE_RETURN,
    GM_TRADE_CANCEL,
    GM_TRADE_LOCK,
    GM_TRADE_LOCK_RETURN,
    GM_TRADE_COMMIT,
    GM_NOTIFY_TRADE_UNLOCK,	//通知玩家，对方解锁了
    GM_NOTIFY_TRADE_PEER_OFFLINE,	//通知玩家，对方下线了。
    GM_NOTIFY_BEGIN_TRADE,  //通知玩家，交易已开始
    GM_NOTIFY_TRADE_ITEM,   //通知玩家，对方放了物品（通过这个消息GameObject读取自己对象字符串取得对方放在交易框上的东西的信息）
    GM_NOTIFY_CANCEL_TRADE,	//通知玩家，对方/自己取消交易
    GM_NOTIFY_LOCK_TRADE,	       //通知玩家，对方锁定了交易框
    GM_NOTIFY_CAN_COMMIT,	       //通知玩家，可以提交了。
    GM_NOTIFY_COMMIT_TRADE,	//通知玩家，交易提交
    GM_NOTIFY_TRADE_FAILED,	//通知TP，交易由于某种原因失败
    GM_NOTIFY_FINISH_TRADE,//通知TP，交易已完成。

    //剿匪副本相关
    GM_REQUEST_JOIN_QUNPI = 13200,
    GM_RETURN_JOIN_QUNPI,
    GM_NOTIFY_KILL_PLAYER,
    GM_NOTIFY_QUNPIREALTIME_REPORT,
    GM_NOTIFY_QUNPIBATTLE_RESULT,
    GM_REQUEST_QUNPI_REPORT,
    //for qunpi relive
    GM_REQUEST_QUNPI_RELIVE,
    GM_RETURN_QUNPI_RELIVE,

    //玩家激活码数量
    SM_DB_SEAL_COUNT_REQUEST = 13300,
    SM_DB_SEAL_COUNT_RETURN,
    GM_SEAL_COUNT_NOTIFY,
    GM_SEAL_COUNT_REQUEST,
    GM_SEAL_COUNT_RETURN,
    GM_USE_SEAL_REQUEST,
    GM_USE_SEAL_RETURN,

    GM_USE_FORGET_WATER_REQUEST = 13400,
    GM_USE_FORGET_WATER_RETURN,

    //游戏设置
    SM_All_SYSTEM_SET_REQUEST = 13500,
    SM_All_SYSTEM_SET_RETURN,
    GM_ALL_SYSTEM_SET_REQUEST,
    GM_ALL_SYSTEM_SET_RETURN,
    GM_SET_SYSTEM_REQUEST,
    GM_SET_SYSTEM_RETURN,

    GM_QUERY_DRESSABLE_DATA = 13550,
    GM_QUERY_DRESSABLE_DATA_RETURN,

    GM_EQUIP_GRADE_REQUEST,
    GM_EQUIP_GRADE_RETURN,
    GM_EQUIP_GRADE_UPDATE,
    GM_QUERY_OTHERPLAYER,
    GM_OTHERPLAYER_RETURN,

    GM_LOGOUT_TO_ROLE_LIST_REQUEST = 13600,
    GM_LOGOUT_TO_ROLE_LIST_RETURN,

    GM_KICKOFF_PLAYER,

    GM_REQUEST_LOGIN_SCENE = 13700,

    SM_SEND_PLAYER_INFO,
    SM_SEND_BROADCASTCOUNT,

    GM_NOTIFY_START_DANCE,
    GM_NOTIFY_DANCE_EXPADD,


    SM_ALL_BOOKMARK_REQUEST = 13800,
    SM_ALL_BOOKMARK_RETURN,
    GM_BOOKMARK_REQUEST,
    GM_BOOKMARK_RETURN,
    GM_ADD_BOOKMARK_REQUEST,
    GM_ADD_BOOKMARK_RETURN,
    GM_REMOVE_BOOKMARK_REQUEST,
    GM_REMOVE_BOOKMARK_RETURN,

    SM_MESSAGESOURCE_REQUEST = 13900,
    SM_MESSAGESOURCE_RETURN,
    SM_SEND_MESSAGE_REQUEST,
    GM_SEND_NEW_MESSAGE,
    GM_SEND_ALL_MESSAGE,
    GM_REMOVE_MESSAGE,

    //渗入行为消息
    SM_TASKLOG_TEMP_SELECT_RETURN = 13940,

    //情侣副本
    //情侣副本续命
    GM_REQUEST_LOVER_RELIVE = 13950,
    GM_RETURN_LOVER_RELIVE,
    //结算情侣副本
    GM_POST_LOVER_RESULT,
    //购买
    GM_REQUEST_LOVER_BUY,
    GM_RETURN_LOVER_BUY,
    GM_BROADCAST_LASTBUY_LAST,

    //图鉴消息
    SM_DB_HANDBOOK_REQUEST = 13970,
    SM_DB_HANDBOOK_RETURN,
    GM_HANDBOOK_REQUEST,
    GM_HANDBOOK_RETURN,
    GM_HANDBOOK_MAKEGEM_REQUEST,
    GM_HANDBOOK_MAKEGEM_RETURN,

    GM_LIMIT_ACTIVITY_REQUEST = 14000,
    GM_LIMIT_ACTIVITY_RETURN,

    //套装消息
    GM_SUITINFO_REQUEST = 14500,
    GM_SUITINFO_RETURN,

    /**
	* @type     
	* @desc     请购买物品   
	* @param   
	* @return  
	*/
    GM_GS_GET_NPC_BUY_REQUEST_FROM_CLIENT = 14600,
    SM_GS_SEND_NPC_BUY_RETURN_TO_CLIENT,

    /**
	* @type     
	* @desc     请求出售物品
	* @param   
	* @return  
	*/
    GM_GS_GET_NPC_SELL_REQUEST_FROM_CLIENT,
    SM_GS_SEND_NPC_SELL_RETURN_TO_CLIENT,

    /**
	* @type     
	* @desc     请求出售物品列表
	* @param   
	* @return  
	*/
    GM_GS_GET_NPC_SELL_LIST_REQUEST_FROM_CLIENT,
    SM_GS_SEND_NPC_SELL_LIST_DATA_TO_CLIENT,
    GM_GET_NPC_OBJECTLIST_REQUEST_FROM_CLIENT,
    SM_SEND_NPC_OBJECTLIST_DATA_TO_CLIENT,

    GM_QUICK_SELL_REQUEST,
    GM_QUICK_SELL_RETURN,



    /**
     * @type     
     * @desc     客户端请请求服务器全局唯一的充值会话
     * @param    充值客户端向充值会话服务器发送充值会话请求
     * @return      
     */
    GM_CREATE_PAYMENT_REQUEST = 14700,
    /// <summary>
    /// The payment block counts from 14700 to GM_RECHARGE_BUTTON_NOTIFY = 14709.
    /// </summary>
    GM_CREATE_PAYMENT_RETURN,

    /**
     * @type     
     * @desc     客户端全局唯一充值会话定购请求
     * @param    向GameServer发送一个全局唯一的充值会话
     * @return      
     */
    SM_CREATE_PAYMENT_REQUEST,
    SM_CREATE_PAYMENT_RETURN,

    /**
     * @type     
     * @desc     gameserver向充值会话服务器请求充值会话
     * @param    sessionid    充值会话id
     * @return      
     */
    SM_GET_PAYMENT_REQUEST,

    //瓮法服务器验证请求
    GM_APPSTORE_VERIFY_ORDER_REQUEST,
    SM_APPSTORE_VERIFY_ORDER_REQUEST,
    SM_APPSTORE_VERIFY_ORDER_RETURN,
    GM_APPSTORE_VERIFY_ORDER_RETURN,

    //充值按钮status
    GM_RECHARGE_BUTTON_NOTIFY,

    //七日惊喜
    SM_DB_SURPRISE_REQUEST = 14800,
    SM_DB_SURPRISE_RETURN,
    GM_SEVEN_SURPRISE_REQUEST,
    GM_SEVEN_SURPRISE_RETURN,
    GM_SEVEN_SURPRISE_REWARD_REQUEST,
    GM_SEVEN_SURPRISE_REWARD_RETURN,
    GM_SEVEN_NOTIFY_ZEROCLOCK_REFRESH,

    //天界对决
    GM_TOPFIGHT_RANKLIST_REQUEST = 15000,
    GM_TOPFIGHT_RANKLIST_RETURN,

    //BOSS挑战
    GM_REQUEST_BOSSFIGHT_DATA = 15100,
    GM_RETURN_BOSSFIGHT_DATA,
    GM_REQUEST_HARDLEVELINFO,
    GM_RETURN_HARDLEVELINFO,
    GM_REQUEST_TAKEBOSSFIGHT,
    GM_RETURN_TAKEBOSSFIGHT,
    GM_REQUEST_BOSSFIGHT_RELIVE,
    GM_RETURN_BOSSFIGHT_RELIVE,
    GM_NOTIFY_BOSSFIGHT_RELIVEFEE,
    //3v3
    GM_REQUEST_3V3RANK_DATA = 15200,
    GM_RETURN_3V3RANK_DATA,
    GM_REQUEST_3V3SELFINFO,
    GM_RETURN_3V3SELFINFO,

    /// <summary>
    /// The room-based 3v3 IDs start at 15250, separate from the rank IDs 15200 to 15203. They run
    /// to GM_NOTIFY_3V3_RELIVEFEE = 15266.
    /// </summary>
    GM_REQUEST_TAKE3V3HOUSE = 15250,
    GM_RETURN_TAKE3V3HOUSE,
    GM_RETURN_3V3HOUSEINFO,
    GM_RETURN_3V3MASTERCHANGE,
    GM_NOTIFY_3V3PLAYERJOIN,
    GM_NOTIFY_3V3PLAYERLEAVE,
    GM_NOTIFY_STARTCOUNT,
    GM_REQUEST_START_3V3BATTLE,
    GM_RETURN_START_3V3BATTLE,
    GM_NOTIFY_3V3BATTLE_STATUECHANGE,
    GM_NOTIFY_SINGLESCORE_CHANGE,
    GM_NOTIFY_GROUPSCORE_CHANGE,
    GM_NOTIFY_3V3BATTLE_RESULT,
    GM_REQUEST_3V3HOUSEINFO,
    GM_REQUEST_3V3RELIVE,
    GM_RETURN_3V3RELIVE,
    GM_NOTIFY_3V3_RELIVEFEE,
    // Sent when the 3v3 battle UI is ready (PK3V3_Model); the id is not known, 15267 is the next free id in the 3v3 block (inferred).
    GM_C_3V3BattleInitOK = 15267,
    //地精商店
    GM_GoblinShop_Choice = 15400,
    GM_GoblinShop_Choice_Return,
    GM_GoblinShop_Open,
    GM_GoblinShop_Open_Return,
    //精英副本
    SM_ELITE_FB_DB_REQUEST = 15500,
    SM_ELITE_FB_DB_RETURN,
    GM_ELITE_FB_DATA_REQUEST,
    GM_ELITE_FB_DATA_RETURN,
    GM_JOININ_ELITEBOSS_REQUEST,
    GM_JOININ_ELITEBOSS_RETURN,
    SM_FINISH_ELITEFIGHT_NOTIFY,
    //装备强化
    GM_REQUEST_EQUIP_UPGRADEINFO = 15800,
    GM_RETURN_EQUIP_UPGRADEINFO,

    GM_EQUIP_UPGRADE,
    GM_EQUIP_UPGRADE_RETURN,

    GM_EQUIP_INHERIT,
    GM_EQUIP_INHERIT_RETURN,
    //装备属性强化
    GM_IntensifyAttribute = 15900,
    GM_IntensifyAttributeResult,

    SM_IntensifyAttributeRecord_Request,
    SM_IntensifyAttributeRecord_Return,

    GM_IntensifyAttribute_Open,
    GM_IntensifyAttribute_Open_Return,
    //活跃度
    GM_Activeness_Open =16000,
    GM_Activeness_Return,
    GM_Activeness_BoxOpen,     
    GM_Activeness_BoxReturn,
    GM_Activeness_FinishOne,
    GM_Activeness_Login_Request,
    //幸运树
    GM_WISHWELL_OPEN_REQUEST = 16100,
    GM_WISHWELL_OPEN_RESULT,
    GM_WISHWELL_REQUEST,
    GM_WISHWELL_RESULT,
    //合灵珠
    SM_JEWEL_DB_REQUEST =16200,
    SM_JEWEL_DB_RETURN,
    GM_JEWEL_HOLE_REQUEST,
    GM_JEWEL_HOLE_RETURN,

    GM_JEWEL_INSERT_REQUEST,
    GM_JEWEL_INSERT_RETURN,

    GM_JEWEL_COMPOSE_REQUEST,
    GM_JEWEL_COMPOSE_RETURN,

    GM_JEWEL_CONVERT_REQUEST,
    GM_JEWEL_CONVERT_RETRUN,
    GM_JEWEL_DOWN_REQUEST,
    GM_JEWEL_DOWN_RETURN,
    //元徐宝匣
    GM_YUXBAO_OPEN_REQUEST = 16300,
    GM_YUXBAO_OPEN_RESPONSE,
    GM_YUXBAO_BUYFOUND_REQUEST,
    GM_YUXBAO_BUYFOUND_RESPONSE,
    GM_YUXBAO_GETREBATE_REQUEST,
    GM_YUXBAO_GETREBATE_RESPONSE,
    GM_YUXBAO_BUYFOUND_FLAG,
    SM_YUXBAO_RECORD_REQUEST,
    SM_YUXBAO_RECORD_RETURN,
    //排位赛
    GM_REQUEST_LADDER = 16500,
    GM_RETURN_LADDER,
    GM_REQUEST_REPORT,
    GM_RETURN_REPORT,
    GM_REQUEST_CHALLENGE,
    GM_RETURN_CHALLENGE,
    GM_REQUEST_CHALLENGE_RESULT,
    GM_RETURN_CHALLENGE_RESULT,
    //bug:8213,清除冷却时间
    GM_REQUEST_KILLCD,
    GM_REQUEST_KILLCD_RETURN,
  /*添加两种挑战次数购买方法*/
    GM_REQUEST_ADDCHALLENGENUM,
    GM_RETURN_ADDCHALLENGENUM,
    /*实时通知声望值以及排名相关消息*/
    GM_REQURST_TOPLIST,
    GM_RETURN_TOPLIST,
    GM_REQUEST_GETLADDERREWARD,
    GM_RETURN_GETLADDERREWARD,
    GM_NOTIFY_REWARD_PRESTIGE,

    //天使祝福系统代码
    GM_REQUEST_ANGEL = 16600,
    GM_REQUEST_ANGEL_RETURN,
    GM_ANGEL_BLESS,
    GM_ANGEL_BLESS_RETURN,
    GM_ANGEL_VIP,
    GM_ANGEL_VIP_RETURN,
    GM_ANGEL_PICKBLESS,
    GM_ANGEL_PICKBLESS_RETURN,
    GM_ANGEL_PICKALLBLESS,
    GM_ANGEL_PICKALLBLESS_RETURN,

    //祈福
    GM_BLESS_REQUEST=16650,
    /// <summary>
    /// The bless block takes 16650 to 16669, below the 16700 block.
    /// </summary>
    GM_BLESS_RETURN,
    GM_BLESS_EAT,
    GM_BLESS_EAT_RETURN,
    GM_BLESS_ONKEY_EAT,
    GM_BLESS_ONKEY_EAT_RETURN,
    GM_BLESS_USED,
    GM_BLESS_USED_RETURN,
    GM_BLESS_CANCEL,
    GM_BLESS_CANCEL_RETURN,
    GM_BLESS_UNLOCK_PACKAGE,
    GM_BLESS_UNLOCK_PACKAGE_RETURN,
    GM_LOCK__BLESS,
    GM_LOCK_BLESS_RETURN,
    GM_UNLOCK__BLESS,
    GM_UNLOCK__BLESS_RETURN,
    GM_REQUEST_DEBRISEXCHAGELIST,
    GM_DEBRISEXCHANGE_LIST,
    GM_EXCHANGE_BLESS,
    GM_EXCHANGE_BLESS_RETURN,

    //黄金副本
    GM_INTO_GOLDFB_REQUEST = 16700,
    GM_INTO_GOLDFB_RETURN,
    GM_CHALLENGE_GOLDFB_REQUEST,
    GM_CHALLENGE_GOLDFB_RETURN,
    GM_RELIVE_GOLDFB_REQUEST,
    GM_RELIVE_GOLDFB_RETURN,
    //跨服消息开始
    GATE_MESSAGE_GAME_SERVER_END = 100000,
    /// <summary>
    /// Cross-server messages start here, immediately after the game-server end marker, at 100001 =
    /// 100000 + 1.
    /// </summary>
    GATE_MESSAGE_CROSS_SERVER_BEGIN = 100001,
    GM_REGISTER_FBSERVER = 100002,
    //活动参与人数
    GM_REQUEST_ACTIVENUM = 100003,
    GM_REQUEST_ACTIVENUM_RETURN,

    GM_NOTIFY_BACK,//获取返回地图消息

    //战斗相关
    GM_REQUEST_BATTLE,
    GM_REQUEST_BATTLE_RETURN,
    GM_FBSERVERINFO_RETURN,
    GM_LOGINFB_REQUEST,
    GM_LOGINFB_RETURN,
    GM_BATTLE_OVER,

    //战斗相关的广播消息
    GM_BROADCAST_BATTLESCENE,
    GM_BROADCAST_BATTLESCENE_LEAVE,
    GM_INFORM_PLAYER_ACTION,//三条命令帮战中还在使用
    GM_NOTIFY_ROLELOGIN_FBSERVER,

    GM_ATTACK,
    GM_ATTACK_RETURN,
    GM_NOTIFY_DIE,
    GM_MONSTER_SELTARGET,

    GM_REQUEST_FULL_ROLEINFO,
    GM_RETURN_FULL_ROLEINFO,

    //战斗中拾取掉落的消息
    GM_GOLDDROP_MSG,
    GM_GOLDPICKUP,
    GM_OBJ_DROP_MSG,
    GM_OBJ_PICKUP,
    GM_TASKLIST_TRAN,
    GM_NOTIFY_RESULT,
    GM_NOTIFY_EXTEND_RESULT,

    //玩家间军团PK
    GM_REQUEST_PVPBATTLE,
    GM_REQUEST_PVPBATTLE_RETURN,
    GM_NOTIFY_JOINBATTLE,//通知玩家加入战斗

    GM_NOTIFY_RELIVE,
    GM_BATTLE_USE_SKILL,
    GM_BATTLE_USE_SKILL_RETURN,
    GM_BATTLE_NEW_CHARACTER,//广播通知新角色加入
    GM_NOTIFY_NEWWAVE_START,//怪物下一波
    GM_NOTIFY_NEWWAVE_END,

    // 通知玩家属性变更消息
    GM_NOTIFY_PLAYERINFOCHANGED,
    // 通知玩家技能等级变更，确保和服务器保持一致
    GM_NOTIFY_SKILLLEVEL_CHANGED,

    //强行关闭战斗地图
    GM_FORCE_FINISH_BATTLE,

    //使用技能
    GM_SKILL_ADDBUFF_REQUEST,

    //当输了的时候重置副本
    GM_FB_RESET_REQUEST,
    GM_FB_RESET_RETURN,

    //领取下一层奖励
    GM_REQUEST_GOTONEXTFLOOR,
    GM_RETURN_GOTONEXTFLOOR,

    //玩家副本中跳转某个地点的消息
    GM_SEND_READY,
    GM_ALLPLAYER_READY,

    //非法行为
    GM_NOTIFY_ILLEAGAL_ACTION,

    //包裹已满无法继续拾取
    GM_NOTIFY_BAGFULL_CANTPICK,

    //角色进入副本界面
    GM_NOTIFY_ROLE_LOADREADY,

    //取消buff
    GM_SKILL_REMOVEBUFF_REQUEST,

    //客户端通知服务器怪物或玩家的客户端死亡实现
    GM_CLIENT_NOTIFY_DIE,

    SM_REQUEST_JOINPVE,
    SM_RETURN_JOINPVE,

    //客户端请求副本数据
    GM_REQUEST_FBINFO,
    GM_RETURN_FBINFO,

    // 玩家魔法值变化通知
    GM_CLIENT_MP_CHANGE_NOTIFY,
    GM_NOTIFY_VIEWSTATE,
    //extent activity
    GM_ACTIVEBIGWAV,

    //挖矿
    GM_MINE_ADD_NOTIFY = 110000,
    GM_MINING_REQUEAST,
    GM_MINE_DISAPEAR_NOTIFY,
    GM_TREASURE_NOTIFY = 110100,
    GM_NOVIP_ATTACK_VIPBOX_NOTIFY,
    GM_TREASURE_FINISH_REWARD_NOTIFY,

    //跨服副本相关消息
    GM_REQUEST_FBLIST = 150001,//客户端->服务器 请求跨服副本列表
    GM_RETURN_FBLIST,//服务器->客户端
    GM_REQUEST_PLAYERLIST,//客户端->服务器 
    GM_RETURN_PLAYERLIST,
    GM_NOTIFY_NEWFB_INCOME,// 服务器会向该广播消息
    GM_NOTIFY_FB_DESTROY,// 服务器会向副本玩家广播消息

    //跨服模拟器相关消息
    GM_SWITCH_DBGWIN,
    GM_DBGWIN_MESSAGE,
    GM_REGISTER_DBG,

    //临时消息，broadcast battle scene to client
    GM_CLIENT_NOTIFY_BATTLE_NEW_CHARACTER,

    //临时消息，broadcast dead beaten monster
    GM_SERVER_NOTIFY_CLEAR_ELEMENT,

    //Mind Control
    GM_MIND_CONTROL,
    /// <summary>
    /// This closes the cross-server range. The scene-server range follows at 200001 and ends at
    /// 300000.
    /// </summary>
    GATE_MESSAGE_CROSS_SERVER_END = 200000,
    GATE_MESSAGE_SCENE_SERVER_BEGIN = 200001,
    GM_ROLE_ACTION,
    GM_GOTO_SCENE,
    GM_SCENE_RESET_REQUEST,
    GM_SCENE_RESET_RETURN,
    GATE_MESSAGE_SCENE_SERVER_END = 300000,
    /// <summary>
    /// This takes 300001, one past the scene end marker, so it is greater than every other member.
    /// </summary>
    GM_MAX_MESSAGE,

}
