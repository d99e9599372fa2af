/*
 * Caches the player's mail on the client as a lazily created singleton, holding received mail,
 * sent mail, and a map from each received mail's gmid to its attachment entries. Incoming mail is
 * routed by state: MS_Send goes to the send list and every other state to the receive list, where
 * the mail's attachments are copied into EmailItemProp entries. Removing one received mail or
 * clearing the receive box also drops the matching attachments, so the map follows the receive
 * list. The counting helpers read this cache to drive the new-mail badge and the number of mails
 * that still carry attachments.
 */
using System;
using System.Collections.Generic;
using PBMessage;

/// <summary>
/// Client-side copy of one mail attachment; the constructor copies the server fields, while Obj and
/// IsDynamicGift are filled in later by callers.
/// </summary>
public class EmailItemProp
{
    private int typeId;
    public EmailItemProp()
    { }

    public EmailItemProp(GM_MailItem item)
    {
        typeId = item.typeId;
        Gmid = item.gmid;
        Num = item.num;
        Indate = item.indate;
        Seal = item.seal;
    }

    public int TypeId { get { return typeId; } }

    public bool IsDynamicGift { get; set; }

    public long Gmid { get; set; }

    public Type_Object Obj { get; set; }

    public int Num { get; set; }

    public int Indate { get; set; }

    public int Seal { get; set; }
}

public class EmailManager
{
    private static EmailManager instance;

    private List<GM_Mail> receiveList;
    /// <summary>
    /// Keyed by mail gmid; each value lists that mail's remaining attachments and shrinks as they
    /// are claimed.
    /// </summary>
    private Dictionary<ulong, List<EmailItemProp>> itemDic;
    private List<GM_Mail> sendList;

    private EmailManager() { }

    public List<GM_Mail> ReceiveList
    {
        get
        {
            return receiveList;
        }
    }

    public List<GM_Mail> SendList
    {
        get
        {
            return sendList;
        }
    }

    public Dictionary<ulong, List<EmailItemProp>> ItemDic
    {
        get
        {
            return itemDic;
        }
    }

    /// <summary>
    /// The first call creates the instance together with its three empty collections, so later
    /// calls find them ready.
    /// </summary>
    public static EmailManager GetInstance()
    {
        if (instance == null)
        {
            instance = new EmailManager();
            instance.receiveList = new List<GM_Mail>();
            instance.sendList = new List<GM_Mail>();
            instance.itemDic = new Dictionary<ulong, List<EmailItemProp>>();
        }
        return instance;
    }

    public void ClearCache()
    {
        DeleteAllEmailInReceiveBox();
        DeleteAllEmailInSendBox();
    }

    public int GetReceiveBoxNum()
    {
        return receiveList.Count;
    }

    public int GetSendBoxNum()
    {
        return sendList.Count;
    }

    public GM_Mail FindEmailInReceiveBox(ulong gmid)
    {
        if (receiveList == null || receiveList.Count == 0)
        {
            return null;
        }

        foreach(GM_Mail mail in receiveList)
        {
            if (mail.gmid == gmid)
            {
                return mail;
            }
        }
        return null;
    }

    public GM_Mail FindEmailInSendBox(ulong gmid)
    {
        if (sendList == null || sendList.Count == 0)
        {
            return null;
        }

        foreach (GM_Mail mail in sendList)
        {
            if (mail.gmid == gmid)
            {
                return mail;
            }
        }
        return null;
    }

    /// <summary>
    /// Accepts every state except MS_Send; AddEmailToSendBox accepts only MS_Send, so a mail fits
    /// just one box.
    /// </summary>
    public bool AddEmailToReceiveBox(GM_Mail mail)
    {
        if (mail == null || mail.state == (uint)MailState.MS_Send)
        {
            return false;
        }

        if (receiveList == null)
        {
            receiveList = new List<GM_Mail>();
        }

        receiveList.Add(mail);
        // Only received mail has its attachments indexed.
        AddItem(mail.gmid, mail.items);

        return true;
    }

    public bool AddEmailToSendBox(GM_Mail mail)
    {
        if (mail == null || mail.state != (uint)MailState.MS_Send)
        {
            return false;
        }

        if (sendList == null)
        {
            sendList = new List<GM_Mail>();
        }

        sendList.Add(mail);

        return true;
    }

    public bool DeleteOneEmailInReceiveBox(ulong gmid)
    {
        GM_Mail mail = FindEmailInReceiveBox(gmid);
        if (mail == null)
        {
            return false;
        }

        receiveList.Remove(mail);
        RemoveItem(gmid);

        return true;
    }

    private void AddItem(ulong gmid, List<GM_MailItem> list)
    {
        if (list == null || list.Count == 0)
        {
            return;
        }
        if (itemDic == null)
        {
            itemDic = new Dictionary<ulong, List<EmailItemProp>>();
        }

        // A fresh list is built on each call, so adding a mail whose gmid is already indexed
        // replaces its attachment list instead of merging into it.
        List<EmailItemProp> pList = new List<EmailItemProp>();
        foreach(GM_MailItem item in list)
        {
            EmailItemProp prop = new EmailItemProp(item);
            pList.Add(prop);
        }

        if (itemDic.ContainsKey(gmid))
        {
            itemDic[gmid] = pList;
        }
        else
        {
            itemDic.Add(gmid, pList);
        }
    }

    private void RemoveItem(ulong gmid)
    {
        if (itemDic != null && itemDic.ContainsKey(gmid))
        {
            itemDic.Remove(gmid);
        }
    }

    public bool DeleteAllEmailInReceiveBox()
    {
        // Attachments are cleared before the emptiness check, so they are dropped even when the
        // method returns false.
        if (itemDic != null)
        {
            itemDic.Clear();
        }
        if (receiveList == null || receiveList.Count == 0)
        {
            return false;
        }

        receiveList.Clear();
        return true;
    }

    public bool DeleteOneEmailInSendBox(ulong gmid)
    {
        GM_Mail mail = FindEmailInSendBox(gmid);
        if (mail == null)
        {
            return false;
        }

        sendList.Remove(mail);

        return true;
    }

    public bool DeleteAllEmailInSendBox()
    {
        if (sendList == null || sendList.Count == 0)
        {
            return false;
        }

        sendList.Clear();

        return true;
    }

    /// <summary>
    /// Returns the cached list itself, so removals made by callers change the cache directly.
    /// </summary>
    public List<EmailItemProp> FindItemInReceiveBox(ulong emailGmid)
    {
        if (itemDic.ContainsKey(emailGmid))
        {
            return itemDic[emailGmid];
        }

        return null;
    }

    public Type_Object GetItemByIndex(ulong gmid, int index)
    {
        if (!itemDic.ContainsKey(gmid))
        {
            return null;
        }

        List<EmailItemProp> list = itemDic[gmid];
        // Only the upper bound is checked; an index equal to or past the count yields null.
        if (list == null || list.Count <= index)
        {
            return null;
        }

        EmailItemProp prop = list[index];
        if (prop == null)
        {
            return null;
        }
        return prop.Obj;
    }

    /// <summary>
    /// Sets the object of an existing attachment entry at that position. It never creates entries,
    /// and a missing mail or an out-of-range index is ignored.
    /// </summary>
    public void AddItem(ulong emailGmid, int index, Type_Object to)
    {
        List<EmailItemProp> list = FindItemInReceiveBox(emailGmid);
        if (list == null || list.Count <= index)
        {
            return;
        }

        EmailItemProp prop = list[index];
        if (prop != null)
        {
            prop.Obj = to;
        }
    }

    public bool DeleteItemInReceiveBox(ulong emailGmid, long itemGmid)
    {
        List<EmailItemProp> list = FindItemInReceiveBox(emailGmid);
        if (list == null || list.Count == 0)
        {
            return false;
        }

        // Removes the first entry with the matching gmid and returns at once, so the enumeration
        // never resumes after the list has changed.
        foreach(EmailItemProp prop in list)
        {
            if (prop != null && prop.Gmid == itemGmid)
            {
                list.Remove(prop);
                return true;
            }
        }

        return false;
    }

    public int GetEmailIndex(GM_Mail mail)
    {
        if (receiveList == null || receiveList.Count == 0)
        {
            return -1;
        }
        return receiveList.IndexOf(mail);
    }

    /// <summary>
    /// Counts received mails whose state is non-zero; e.g. states 0, 1 and 2 give 2.
    /// </summary>
    public int GetNewEmailNum()
    {
        if (receiveList == null || receiveList.Count == 0)
        {
            return 0;
        }

        int max = 0;
        foreach(GM_Mail mail in receiveList)
        {
            if (mail != null && mail.state != 0)
            {
                max++;
            }
        }
        return max;
    }

    /// <summary>
    /// Counts received mails that still have at least one indexed attachment; a mail whose
    /// attachments were all claimed no longer counts.
    /// </summary>
    public int GetEmailNumHasItem()
    {
        if (receiveList == null || receiveList.Count == 0)
        {
            return 0;
        }
        if (itemDic == null || itemDic.Count == 0)
        {
            return 0;
        }

        int max = 0;
        foreach(GM_Mail mail in receiveList)
        {
            if (mail != null && itemDic.ContainsKey(mail.gmid))
            {
                List<EmailItemProp> list = itemDic[mail.gmid];
                if (list != null && list.Count > 0)
                {
                    max++;
                }
            }
        }
        return max;
    }
}
