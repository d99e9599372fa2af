/*
 * Holds client-side elite instance state. Elitefb_info_model listens on the logic connection,
 * decodes each GM_ELITE_FB_DATA_RETURN packet into a GM_EliteFBs message and passes it to its view
 * as SaveData. It also keeps the elite instance fought last and whether that battle was won, which
 * EliteFb sets through SendIfOpen. ElitefbinfoManager is a singleton created on first use that
 * turns a GM_EliteFBs message into elitefbdata records keyed by instance type id.
 */
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;
using ZalveFen;
public class Elitefb_info_model :BaseModel
{
      public static int FBId;
      /// <summary>
      /// Written only by SendIfOpen, so it stays false until an elite battle result has been
      /// reported.
      /// </summary>
      private bool IfOpen;
       private int last_fbid;
       public Elitefb_info_model()
        : base( Model_Type.Model_Elitefb)
        {
    }
       /// <summary>
       /// Message ids this model handles; the same array is used both to register and to unregister
       /// OnRecvMessage.
       /// </summary>
       static int[] COMMANDS = new int[] 
       {
           (int)GameMessage.GM_ELITE_FB_DATA_RETURN,
       };
       void Start()
       {
           base.Start();
           InitNetWorkCommand();

           FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
           if (client != null)
           {
               client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
           }
       }
       /// <summary>
       /// Unity calls this when the model is destroyed; it removes the handlers.
       /// </summary>
       void OnDestroy()
       {
           FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
           if (client != null)
           {
               client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
           }
       }

       void InitNetWorkCommand()
       {
           FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
           if (client != null)
           {
               client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
           }
       }
       void Update()
       {
       }
     
       public override void OnPlayerLogin()
       {
          
       }
       void SendForEliteFblist()
       {
           FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
           // The client is not null-checked here, so the logic client must exist when the list is
           // requested; the reply arrives as GM_ELITE_FB_DATA_RETURN.
           client.SendMessageEmpty((int)GameMessage.GM_ELITE_FB_DATA_REQUEST);
       }
       void SendIfOpen(EliteId id)
       {
           IfOpen =id.if_open;
           last_fbid = id.m_fbtypeid;
       }
       public bool GetIfOpen
       {
           get
           {
               return IfOpen;
           }
       }
       public int GetLastId
       {
           get
           {
               return last_fbid;
           }
       }
       void OnRecvMessage(FTGameClient client, GTNetPacket packet)
       {
           // Any command not handled in the switch falls to default and is ignored.
           GameMessage cmd = (GameMessage)packet.command;
           Helper.Log(cmd);
           switch (cmd)
           {
               case GameMessage.GM_ELITE_FB_DATA_RETURN:
                   ProcessFblistinfo(packet);
                   break;
               default:
                   break;
           }
       }
       void ProcessFblistinfo(GTNetPacket packet)
       {
           PBMessage.GM_EliteFBs msg = FTGameClient.DeserializeProtoBuf<PBMessage.GM_EliteFBs>(packet);
           // A packet that fails to deserialize is dropped without notifying the view.
           if (msg == null)
               return;
           updateView("SaveData", msg);
       }
}

/// <summary>
/// Per-instance record built by InitElitefbData from one GM_EliteFBs entry: times, record holder,
/// attempts left today and the lock flag.
/// </summary>
public class elitefbdata
{
    public int m_fbtypeid;
    public int m_recordtime;
    public int hightest_recordtime;
    public string hightest_recordrole;
    public int m_monsterlevel;
    public int Last_times;
    public bool m_islock;
}
public class ElitefbinfoManager
{
    private Dictionary<int, elitefbdata> m_elitefbdatas;
    /// <summary>
    /// Assigned both by the private constructor and by getinstance, which creates the single
    /// instance on first use.
    /// </summary>
    private static ElitefbinfoManager m_instance = null; 
    private ElitefbinfoManager()
{
    m_elitefbdatas = new Dictionary<int, elitefbdata>();
    m_instance = this;
}
public Dictionary<int, elitefbdata> getelitefbdata
{
    get { return m_elitefbdatas; }
}
 

public static ElitefbinfoManager getinstance()
{
    if (m_instance == null)
    {
        m_instance = new ElitefbinfoManager();
    }
    return m_instance;
}
public void InitElitefbData(PBMessage.GM_EliteFBs fbs)
{
    // Entries are added, not replaced: Dictionary.Add throws ArgumentException for a type id that
    // is already present, including one loaded by an earlier call.
    for (int i = 0; i < fbs.fbdatas.Count; i++)
    {
        elitefbdata data = new elitefbdata();
        data.m_fbtypeid = fbs.fbdatas[i].fbtypeid;
        data.m_recordtime = fbs.fbdatas[i].recordtime;
        data.hightest_recordtime = fbs.fbdatas[i].highest_recordtime;
        data.hightest_recordrole = fbs.fbdatas[i].highest_record_rolename; ;
        data.Last_times = fbs.fbdatas[i].todaylefttimes;
        // An isunlock value of 0 sets m_islock to true; any other value, such as 1, leaves it
        // false.
        data.m_islock = (fbs.fbdatas[i].isunlock == 0) ? true : false;
        m_elitefbdatas.Add(data.m_fbtypeid, data);
    }
}
}
