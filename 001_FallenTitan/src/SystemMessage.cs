using System;
using System.Collections.Generic;

/**
 * 系统消息类。
 */
public class SystemMessage
{
    /// <summary>
    /// One list shared by every caller; indexes move whenever Add or Delete is used.
    /// </summary>
    private static List<SystemMessage> messageList = new List<SystemMessage>();
    private String text;
    private uint intervalTime;

    public SystemMessage(String text, uint intervalTime)
	{
		this.text = text;
		this.intervalTime = intervalTime;
	}

    /// <summary>
    /// 返回该消息的文本
    /// </summary>
    /// <returns></returns>
	public String GetText()
	{
		return text;
	}

    /// <summary>
    /// 返回该消息的停留时间
    /// </summary>
    /// <returns></returns>
	public uint GetIntervalTime()
	{
		return intervalTime;
	}

	/**
	 * 加入一条系统消息。
	 * @param	index
	 * @param	text
	 * @param	intervalTime
	 */
    /// <summary>
    /// 加入一条系统消息
    /// </summary>
    /// <param name="index"></param>
    /// <param name="text"></param>
    /// <param name="intervalTime"></param>
	public static void Add(int index, String text, uint intervalTime)
	{
        SystemMessage msg = new SystemMessage(text, intervalTime);
		// The index must be within 0..Count; List.Insert throws outside that range.
		messageList.Insert(index, msg);
	}

	/**
	 * 删除一条系统消息。
	 * @param	index
	 */
    /// <summary>
    /// 删除一条系统消息
    /// </summary>
    /// <param name="index"></param>
	public static void Delete(int index)
	{
		// Removes exactly one entry; an index out of range throws, unlike GetMessageByIndex.
		messageList.RemoveRange (index, 1);
	}

    /// <summary>
    /// 清除系统消息
    /// </summary>
	public static void ClearSystemMessage()
	{
		messageList.Clear ();
	}

	/**
	 * 返回该系统消息列表中的消息数量。
	 * @return
	 */
    /// <summary>
    /// 返回该系统消息列表中的消息数量
    /// </summary>
    /// <returns></returns>
	public static int GetMessageLength()
	{
		return messageList.Count;
	}

	/**
	 * 通过索引值得到一份消息数据。
	 * @param	index
	 * @return
	 */
    /// <summary>
    /// 通过索引值得到一份消息数据
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
	public static SystemMessage GetMessageByIndex(int index)
	{
		// An out-of-range index returns null instead of throwing, so GetMessage also returns null.
		if (index < 0 || index >= messageList.Count)
			return null;
		return messageList[index];
	}


    /// <summary>
    /// 通过索引获取消息文本
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
	public static String GetMessage(int index)
	{
		SystemMessage msg = GetMessageByIndex(index);
		return msg == null ? null : msg.text;
	}
}
