/*
 * Defines an obstacle scene object that is spawned as a character at runtime, along with its
 * XML-serialized attribute set. addSelf builds a role entry from the attribute's ids and its
 * position, converted to server coordinates, then starts the character manager's addCharacter
 * coroutine on the scene manager. The new character then faces along this object's forward.
 * OnLoadedXml only registers for SceneLoadEnd. The handler looks up this obstacle's child under
 * the current area, raises an organ-creation event if it is found, and unregisters itself.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Xml.Serialization;
using FallenTitan;
using PBMessage;

/// <summary>
/// A monster id and count pair, written as XML attributes and stored as repeated elements in
/// Attribute.monsters.
/// </summary>
[System.Serializable]
public class EditorMonster
{
    [System.Xml.Serialization.XmlAttributeAttribute]
    public int monsterId = 0;
    [System.Xml.Serialization.XmlAttributeAttribute]
    public int monsterNum = 0;
}

public class FTObstaleRole : FTSceneObject
{
    [HideInInspector]
    public GameObject m_box_parent;
    [HideInInspector]
    public Attribute attribute = new Attribute();
    public override FTComponent.FTAttribute GetAttribute()
    {
        return UpdateTransform(attribute);
    }

    public override void SetAttribute(FTComponent.FTAttribute attr)
    {
        base.SetAttribute(attr);
        // If attr is not an FTObstaleRole.Attribute, the as-cast leaves attribute null.
        attribute = attr as Attribute;
    }

    public void addSelf()
    {
        GM_RoleEntryInfo pRoleInfo = new GM_RoleEntryInfo();
        pRoleInfo.id = attribute.obstacleId;
        // The position string is parsed as a world Vector3, then converted to a 2D server point
        // whose x and y fill posX and posy.
        Vector3 pos = Helper.stringToVector3(attribute.position);
        Vector2 pPoint = FTCharacterManager.GetManager().PosWorldToServer(pos);

        pRoleInfo.posX = pPoint.x;
        pRoleInfo.posy = pPoint.y;
        pRoleInfo.standPoint = 100;
        pRoleInfo.type = 2;
        pRoleInfo.typeId = attribute.typeId;

        //角色属性
        GM_BattleRoleInfo attriInfo = new GM_BattleRoleInfo();
        // The battle info carries fixed values of 1 for maximum hp, hp and camps, and it is the
        // only fullInfo entry added here.
        attriInfo.maxHp = 1;
        attriInfo.hp = 1;
        attriInfo.camps = 1;
        pRoleInfo.fullInfo.Add(attriInfo);

        // addCharacter runs as a coroutine hosted by the scene manager, so it can span frames, and
        // onLoadComplete is passed to it as the callback.
        FTSceneManager.GetManager().StartCoroutine(FTCharacterManager.GetManager().addCharacter(pRoleInfo, onLoadComplete));
    }

    void onSceneLoadEnd(EventId eveId, EventBase data)
    {
        SceneEvent se = data as SceneEvent;
        // This chain requires the loaded scene to have an FTGameScene, a current room and an
        // FTGroundArea under that room.
        FTGameScene gameScene = se.scene.gameObject.GetComponentInChildren<FTGameScene>();
        FTGameRoom currentRoom = gameScene.currentRoom;
        FTGroundArea currentArea = currentRoom.GetComponentInChildren<FTGroundArea>();
        GameObject areaObj = currentArea.areaObj;

        // The child is found by a path relative to areaObj; for example, obstacleId 7 looks up
        // "obstacles/7".
        Transform t = areaObj.transform.Find("obstacles/" + attribute.obstacleId);
        if (t != null)
        {
            PrefabOrganCreate bc = new PrefabOrganCreate(t.gameObject, this);
            ClientEvent.singleton().sendEvent(EventId.CE_CREATE_Organ, bc);
        }
        // Unregistering here makes the handler run once for each OnLoadedXml registration.
        ClientEvent.singleton().unregisterEvent(EventId.SceneLoadEnd, onSceneLoadEnd);
    }

    void OnDestroy()
    {
        // This also unregisters on destroy, in case SceneLoadEnd never fired after registration.
        ClientEvent.singleton().unregisterEvent(EventId.SceneLoadEnd, onSceneLoadEnd);
    }

    void onLoadComplete(Character ch)
    {
        ch.dir = gameObject.transform.forward;
    }

    public override IEnumerator OnLoadedXml()
    {
        ClientEvent.singleton().registerEvent(EventId.SceneLoadEnd, onSceneLoadEnd);
        yield break;
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// The root element is "FTObstaleRole" and scalar fields become XML attributes. Monsters are
    /// written as repeated EditorMonster elements, and monstersParent is left out by XmlIgnore.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlRoot("FTObstaleRole")]
    public class Attribute : ObjectAttribute
    {
        [XmlAttribute]
        public int obstacleId = 0;
        [XmlAttribute]
        public int typeId = 0;
        [XmlAttribute]
        public int num = 0;
        [XmlAttribute]
        public int possible = 0;
        [XmlAttribute]
        public string box_pos;
        [XmlAttribute]
        public string box_scale;
		[XmlAttribute]
		public string dieAudio;
        // 怪物 资源
        [XmlElement(ElementName = "EditorMonster")]
        public EditorMonster[] monsters;
        [System.Xml.Serialization.XmlIgnore]
        public GameObject[] monstersParent;
    }
}
