/*
 * Keeps a boolean per role and per UI in an XML file under the save path, loaded once by the
 * lazily created singleton. The file is shaped Root > Player[@id] > UI[@name] with the flag as
 * text, for example <Player id="7"><UI name="Shop">False</UI></Player>. Lookups create any missing
 * Player and UI nodes on the way, and new UI nodes default to true. Only UpdateElement writes the
 * document back to disk.
 */
using System.IO;
using System.Xml;
using ZalveFen;

public class BindMoneyConfig
{
    private static BindMoneyConfig instance;
    private XmlDocument doc;
    private string filePath;

    private BindMoneyConfig()
    {
		filePath = ZalveFen.GTResourceManager.GetSavePath()+"/BindMoney.txt";
        FileInfo info = new FileInfo(filePath);
        if (!info.Exists)
        {
            // A missing file is seeded with an empty Root, so Load always finds a document
            // element.
            File.WriteAllText(filePath, "<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\"?><Root></Root>"); 
        }
        doc = new XmlDocument();
        // With no resolver, the XML is parsed without fetching external entities or DTDs.
        doc.XmlResolver = null;
        doc.Load(filePath);
    }

    public static BindMoneyConfig GetInstance()
    {
        if(instance == null)
        {
            instance = new BindMoneyConfig();
        }
        return instance;
    }




    public void UpdateElement(int roleId, string uiName, bool flyWord)
    {
        if(doc == null)
            return;

        XmlNode root = doc.DocumentElement;
        XmlNode nodeRole = ExistPlayer(root, roleId);
        SetModule(nodeRole, uiName, flyWord);

        doc.Save(filePath);
    }


    public bool ExistElement(int roleId, string uiName)
    {
        // Returns true for a UI that was never stored, because ExistModule creates it with the
        // text true. Unparseable text yields false, since TryParse sets the result to false on
        // failure. Nodes created here stay in memory until the next UpdateElement save.
        if (doc == null)
            return false;
        bool isExist = true;

        XmlNode root = doc.DocumentElement;
        XmlNode nodeRole = ExistPlayer(root, roleId);
        XmlNode nodeModule = ExistModule(nodeRole, uiName);
        bool.TryParse(nodeModule.InnerText, out isExist);
      
        return isExist;
    }


    private XmlNode ExistPlayer(XmlNode root, int roleId)
    {
        string str = string.Format("Player[@id='{0}']", roleId);
        XmlNode role = root.SelectSingleNode(str);

        if (role == null)
        {
            XmlElement element = doc.CreateElement("Player");
            element.SetAttribute("id", roleId.ToString());

            root.AppendChild(element);
            role = element;
        }
        return role;
    }

    private XmlNode ExistModule(XmlNode root, string uiName)
    {
        XmlNode module = null;
        foreach (XmlNode child in root.SelectNodes("UI"))
        {
            XmlElement childElement = child as XmlElement;
            if (childElement != null && childElement.GetAttribute("name") == (uiName ?? string.Empty))
            {
                module = child;
                break;
            }
        }

        if (module == null)
        {
            XmlElement element = doc.CreateElement("UI");
            element.SetAttribute("name", uiName);
            element.InnerText = "true";
            root.AppendChild(element);
            module = element;
        }
        return module;
    }


    private void SetModule(XmlNode root, string uiName, bool flyWord)
    {
        XmlNode module = ExistModule(root, uiName);

        if (module != null)
        {
            // Writes True or False. bool.TryParse ignores case, so ExistElement reads the value
            // back.
            module.InnerXml = flyWord.ToString();
        }
    }

}
