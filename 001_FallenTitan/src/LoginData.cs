using System;
using ZalveFen;
using PBMessage;
using ProtoBuf;

public class CAccountPassword //客户端 -> 服务器
{
    public string m_account;//账号id
    public string m_password;//账号密码
    public string m_active;//账号激活码
    public int m_platform = 0;//账号平台
}

public class CAccountReturn //服务器 -> 客户端
{
    /// <summary>
    /// 0 is success; other values give the reason for failure.
    /// </summary>
    public int m_result; //返回结果 0成功 1确认账号不存在 2确认密码错误 3确认重复登录
    public int m_account_id; //注册返回账号id
    public String m_randstr; //加密字符串   
    public int m_last_login_serverID; //所在区id  服id
    public int m_last_login_serverID2; // 服id
    public string m_area_name; // 分区名字
    public int m_state; //原错误码 0：账号未注册，1：密码错误
}

public class CAccountCreateReturn //服务器 -> 客户端
{
    /// <summary>
    /// Unlike CAccountReturn, here 1 means success.
    /// </summary>
    public int m_result; // 1成功 返回AccountID,无用 3平台前缀名字非法 4平台前缀名字长度超过3 5密码长度超过32 6账号名字已存在
    public int m_accountID; //账号id
    public string m_account_name; //如果为空则进入设置账号密码界面
    public string m_password;//密码
}

public class CAccountExistRequestReturn //服务器 -> 客户端
{
    public int m_result; //1账号存在 0账号不存在
}

public class CVerifyVersionReturn //服务器 -> 客户端
{
    public int m_result; //1正确 0错误
    public string serverversion; // 服务器版本
}
