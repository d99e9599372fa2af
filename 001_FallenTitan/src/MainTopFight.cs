/*
 * Sets up the main UI for a top-fight duel. EnterScene calls the Main_Listen toggles with false
 * for the task border, major city, mini-map, both currencies and recharge. It then rearranges the
 * hero panels: the left side hides the player button and shows a TopFight_Role icon chosen by
 * profession, and the right side shows the exit button and a right-hand hero panel. Finally it
 * adds Kessen_RightRole to the main UI and sets the TopFightManage is_Topright_Fb flag.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;

public class MainTopFight : IMainState
{

    GameObject m_TopRight_hero;
    GameObject exit_fb;
    private string image_player_path = "Camera/Panel/Anchor TopLeft/hero/Image Button (player)";
    private string hero_right_path = "Camera/Panel/Anchor TopRight/hero";
    private string exit_fb_path = "Camera/Panel/fight/topRight/offset/exit_fb";


    public MainTopFight()
    {

    }

    public void EnterScene(MainManage main)
    {
        if (main != null && main.MainUiObj != null)
        {
            Main_Listen main_Listen = main.Main_Listen;
            main_Listen.HiddenTaskBorder(false);
            main_Listen.HiddenMajorCity(false);
            main_Listen.HiddenMiniMap(false);
            main_Listen.HiddenTitanGold(false);
            main_Listen.HiddenGold(false);
            main_Listen.HiddenRecharge(false);
            TopLeft_Hero(main, FTPlayerLocal.roleInfo);
            TopRight_Hero(main);
            // TopBattle later fetches this component from the same UI object and calls
            // DestroyScript on it, both when the result window opens and on return to city.
            main.MainUiObj.AddComponent<Kessen_RightRole>();
            TopFightManage.GetInterface().is_Topright_Fb = true;
        }
    }
    private void TopLeft_Hero(MainManage main, Role_BaseInfo info)
    {
        Transform img_player = main.MainUiObj.transform.Find(image_player_path);
        if (img_player != null)
        {
            GameObject obj = img_player.gameObject;
            obj.gameObject.SetActive(false);
        }

        GameObject g = main.MainUiObj.transform.Find("Camera/Panel/Anchor TopLeft/hero/TopFight_Role").gameObject;

        if (g == null)
        {
            return;
        }
        g.SetActive(true);

        UISprite pro = g.transform.Find("icon").GetComponent<UISprite>();

        pro.spriteName = getProfessionName((Profession)info.m_profession);

        PakFileManager mng = PakFileManager.getInstance();

        if (mng == null)
        {
            return;
        }
    }
    /// <summary>
    /// Maps four groups of three professions to profession_1 through profession_4; P_ICEMAGE, for
    /// example, gives profession_2. Any other value yields an empty string.
    /// </summary>
    public string getProfessionName(Profession profession)
    {
        int profNumber = (int)profession;

        string returnString = string.Empty;

        if (profNumber == (int)Profession.P_WARRIOR || profNumber == (int)Profession.P_FIGHTGOD || profNumber == (int)Profession.P_MADWARRIOR)
        {
            returnString = "profession_1";
        }
        else if (profNumber == (int)Profession.P_MAGE || profNumber == (int)Profession.P_ICEMAGE || profNumber == (int)Profession.P_FIREMAGE)
        {
            returnString = "profession_2";
        }
        else if (profNumber == (int)Profession.P_ARCHER || profNumber == (int)Profession.P_MAGICMAN || profNumber == (int)Profession.P_RANGER)
        {
            returnString = "profession_3";
        }
        else if (profNumber == (int)Profession.P_SAINTS || profNumber == (int)Profession.P_LIGHTKNIGHTS || profNumber == (int)Profession.P_DARKKNIGHTS)
        {
            returnString = "profession_4";
        }

        return returnString;
    }

    private void TopRight_Hero(MainManage main)
    {
        Transform b_exit_fb = main.MainUiObj.transform.Find(exit_fb_path);
        if (b_exit_fb != null)
        {
            exit_fb = b_exit_fb.gameObject;
            exit_fb.gameObject.SetActive(true);
            exit_fb.transform.localPosition = new Vector3(0, -7, 0);
        }

        Transform b_TopRight_Hero = main.MainUiObj.transform.Find(hero_right_path);

        if(b_TopRight_Hero != null)
        {
            m_TopRight_hero = b_TopRight_Hero.gameObject;
            m_TopRight_hero.gameObject.SetActive(true);
        }
    }
}
