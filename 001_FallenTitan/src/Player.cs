/*
 * Builds and updates the visible look of a player character: outfit parts, weapon model, animation
 * motion group, weapon strengthen effect and a pet that goes with it. Server role data arrives
 * through parseData and the show-change messages, which fill the fashion ids and the weapon id.
 * setupRole and updateFashionShow then load each part's prefab asynchronously and graft its mesh
 * onto the body's skeleton by bone name. Rebuilds are serialized by two flags, so a request made
 * during a running rebuild is replayed from Update once it ends. Pet swaps are serialized the same
 * way, and only the latest requested pet is kept while one is loading.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;
using FallenTitan;

public class Player : Character 
{
	/// <summary>
	/// Indexed by the low four bits of a ProfessionCode entry minus one, so codes whose low nibble
	/// is 1 to 4 select these four names in order.
	/// </summary>
	public static readonly string[] OCC_ANIM_ASSETBUNDLE_NAMES   =new string[]{"warrior", "mage", "archer", "pastor"};
    /// <summary>
    /// Indexed by (int)Profession. Only the low four bits are read, so 17 (0x11) and 33 (0x21) both
    /// map to index 0 and 34 (0x22) maps to index 1.
    /// </summary>
    private static readonly ushort[] ProfessionCode = new ushort[]{1, 2, 3, 4, 17, 33, 18, 34, 50, 19, 20, 36};

    /// <summary>
    /// Example: a profession cast to 4 reads code 17, and 17 &amp; 0xF = 1, so the result is
    /// OCC_ANIM_ASSETBUNDLE_NAMES[0], "warrior". A profession value of 12 or more throws
    /// IndexOutOfRangeException.
    /// </summary>
    public static string professhionToResName(Profession pro)
    {
        return OCC_ANIM_ASSETBUNDLE_NAMES[(ProfessionCode[(int)pro] & 0xF) - 1];
    }

    /// <summary>
    /// Collapses this player's profession to one of the four values 0 to 3 with the same low-nibble
    /// rule. For example, index 8 reads 50 (0x32), which gives 2 - 1 = 1.
    /// </summary>
    public Profession getProfessionId()
    {
        return (Profession)((ProfessionCode[(int)profession] & 0xF) - 1);
    }

    /// <summary>
    /// True while changePet is creating a pet. Other changePet calls during that time only queue
    /// their request.
    /// </summary>
    bool m_IsLoadPet = false;
    /// <summary>
    /// Set when a removal (pet id 0) arrives during a load. It is checked once the load ends and
    /// takes precedence over m_NextChangePet.
    /// </summary>
    bool m_RemovePetAfterLoad = false;
    /// <summary>
    /// Pet type id to apply later; 0 means none. parseData and requests that arrive mid-load fill
    /// it, and setupRole and the end of each load consume it.
    /// </summary>
    protected int m_NextChangePet = 0;

    /// <summary>
    /// Runs the base body setup to completion first. It then aligns the motion group with the
    /// current weapon, builds the outfit, starts the strengthen effect, adds the mine controller
    /// and finally applies any pet received in parseData.
    /// </summary>
    protected override IEnumerator setupRole(Transform parent)
    {
        yield return FTSceneManager.GetManager().StartCoroutine(base.setupRole(parent));
        if (m_Animation != null)
        {
            EquipMotionType nextGroup = CharacterFashion.getWeaponMotionGroup(m_WeaponId);
            m_Animation.changeEquip(nextGroup);
        }
        yield return FTSceneManager.GetManager().StartCoroutine(updateFashionShow());
        // Recreated only when missing, for instance after destory has cleared it.
        if (m_StrengtheEff == null)
        {
            m_StrengtheEff = new WeaponStrengthenEff(this);
        }
        StartCoroutine(m_StrengtheEff.refreshEff());

        obj.AddComponent<RoleMineControler>();

        if (m_NextChangePet != 0)
        {
            StartCoroutine(changePet(m_NextChangePet));
        }
    }

    /// <summary>
    /// Does nothing once destory has released the strengthen effect.
    /// </summary>
    public void setWeaponVisible(bool b)
    {
        if (m_StrengtheEff != null)
        {
            m_StrengtheEff.setVisible(b);
        }
    }

    /// <summary>
    /// A call with the same id returns without any work. Otherwise the motion group is switched
    /// unless the player is mounted. The outfit is rebuilt always for a normal weapon, but for a
    /// fashion weapon only when the motion group changed, because fashion weapon models are looked
    /// up per motion group.
    /// </summary>
    private void changeWeapon(int weaponId)
    {
        if (m_WeaponId == weaponId)
        {
            return;
        }
        m_WeaponId = weaponId;
        bool isUpdateFashion = false;
        bool isFashionWeapon = m_Fashion[(int)FashionPart.weapon] == 0 ? false : true;
        EquipMotionType prevGroup = m_Animation.currentMotionGroup;
        // While mounted the mount motion group is kept, and setMount later restores the weapon
        // group from m_WeaponId.
        if (prevGroup != EquipMotionType.MGT_Mount)
        {
            EquipMotionType nextGroup = CharacterFashion.getWeaponMotionGroup(weaponId);
            if (nextGroup != prevGroup)
            {
                m_Animation.changeEquip(nextGroup);
                if (isFashionWeapon)
                {
                    isUpdateFashion = true;
                }
            }
        }
        if(!isFashionWeapon)
        {
            isUpdateFashion = true;
        }
        if (isUpdateFashion)
        {
            FTSceneManager.GetManager().StartCoroutine(updateFashionShow());
        }
    }

    /// <summary>
    /// Each call flips between the mount group and the current weapon's motion group.
    /// </summary>
    public void setMount(bool b)
    {
        EquipMotionType currentMotion = m_Animation.currentMotionGroup;
        EquipMotionType nextGroup;
        if (currentMotion == EquipMotionType.MGT_Mount)
        {
            nextGroup = CharacterFashion.getWeaponMotionGroup(m_WeaponId);
        }
        else
        {
            nextGroup = EquipMotionType.MGT_Mount;
        }
        m_Animation.changeEquip(nextGroup);
    }

    /// <summary>
    /// Creates the strengthen effect early, so setWeaponVisible and fashionShowChange find it even
    /// before setupRole has run.
    /// </summary>
    public override void initMono(GTSceneManager.LAYER layer,CharacterType roleType)
    {
        base.initMono(layer, roleType);
        m_StrengtheEff = new WeaponStrengthenEff(this);
    }

    /// <summary>
    /// The names double as child object names and default prefab names through ToString; for
    /// example, pants gives "pants_default". count sizes m_Fashion, so only head, jacket, pants and
    /// weapon are stored there.
    /// </summary>
    public enum FashionPart
    { 
        head=0, 
        jacket=1, 
        pants=2, 
        weapon = 3,
        count = 4,
        //以下为新添加的部件
        face = 5,
        back = 6,
        gloves = 7,
        shoes = 8,
    };

    /// <summary>
    /// m_IsUpdateFashion marks a rebuild in progress. m_NeedUpdateFashion records a request made
    /// during it, so Update can run it again afterwards.
    /// </summary>
    bool m_IsUpdateFashion = false;
    bool m_NeedUpdateFashion = false;

    /// <summary>
    /// Fashion ids by FashionPart index 0 to 3. A 0 means the part's default model, and a nonzero
    /// weapon entry replaces the look of the equipped weapon.
    /// </summary>
    protected int[] m_Fashion = new int[(int)FashionPart.count]; 
    protected int m_WeaponId = 0;
    private int m_WeaponLv;
    private WeaponStrengthenEff m_StrengtheEff = null;
    /// <summary>
    /// Coroutine that rebuilds every outfit part in order, one load at a time. It then merges the
    /// parts for player-type configs and refreshes the cached renderer and material. A second call
    /// while one is running returns at once and sets m_NeedUpdateFashion. With no body loaded yet
    /// it does nothing.
    /// </summary>
    public IEnumerator updateFashionShow()
    {
        if (m_IsUpdateFashion)
        {
            m_NeedUpdateFashion = true;
            yield break;
        }
        if (bodyObj == null)
        {
            yield break;
        }
        m_IsUpdateFashion = true;
        // Destroys an existing "newbody" child immediately, before the parts are reloaded.
        Transform fashion = bodyObj.transform.Find("newbody");
        if (fashion != null)
        {
            GameObject.DestroyImmediate(fashion.gameObject);
        }
        for (int i = 0; i != m_Fashion.Length;++i )
        {
            FashionPart part = (FashionPart)(i);
            // The weapon's motion group always comes from the equipped m_WeaponId, even when a
            // fashion weapon id is shown instead.
            if (part == FashionPart.weapon)
            {
                EquipMotionType mg = CharacterFashion.getWeaponMotionGroup(m_WeaponId);
                bool isFashion = false;
                int weaponId = m_WeaponId;
                if (m_Fashion[(int)FashionPart.weapon] != 0)
                {
                    isFashion = true;
                    weaponId = m_Fashion[(int)FashionPart.weapon];
                }
                yield return FTSceneManager.GetManager().StartCoroutine(changeWeponFashion(bodyObj, weaponId, mg, isFashion));
            }
            else
            {
                yield return FTSceneManager.GetManager().StartCoroutine(changeFashion(bodyObj, part, m_Fashion[i]));  
            }
        }
        RoleConfig roleConfig = RoleConfigData.singleton().getRoleData(m_CurrentTypeId);
        if (roleConfig != null && roleConfig.type == CharacterType.CT_Player)
        {
            CharacterFashion.combineCharacter(bodyObj);
        }
        // Renderer and material are read again after every rebuild, since the parts and their
        // meshes may have changed.
        m_Render = m_BodyObj.GetComponentInChildren<SkinnedMeshRenderer>();
        if (m_Render != null)
        {
            m_MainMaterial = m_Render.material;
            m_Render.useLightProbes = true;
        }
        m_IsUpdateFashion = false;
    }

    /// <summary>
    /// Replays a rebuild requested while another was running, at most once per frame.
    /// </summary>
    protected override void Update()
    {
        base.Update();
        if (m_NeedUpdateFashion && !m_IsUpdateFashion)
        {
            FTSceneManager.GetManager().StartCoroutine(updateFashionShow());
            m_NeedUpdateFashion = false;
        }
    }

    /// <summary>
    /// Resolves the weapon prefab name. Fashion weapons are looked up by fashion id and motion
    /// group, ordinary equipment by id alone. Id 0 or an empty query result falls back to
    /// weapon_default2 for the two-handed group and weapon_default1 otherwise.
    /// </summary>
    private string getWeaponModel(int weaponId, EquipMotionType motionGroup, bool isFashion)
    {
        if (weaponId == 0)
        {
            if (motionGroup == EquipMotionType.MGT_DoubleHand)
            {
                return "weapon_default2";
            }
            else
            {
                return "weapon_default1";
            }
        }
        string sql;
        if (isFashion)
        {
            sql = "select module from type_fashionfacade where fashionid="
                + weaponId + " and motion_group='" + motionGroup.ToString() + "'";
        }
        else
        {
            sql = "select module from type_equipfacade where id =" + weaponId;
        }

		localItem item = null;
        string model = Helper.readLocalTableToStr(sql, ref item, "module");
        if (string.IsNullOrEmpty(model))
        {
            if (motionGroup == EquipMotionType.MGT_DoubleHand)
            {
                return "weapon_default2";
            }
            else
            {
                return "weapon_default1";
            }
        }
        return model;
    }

    /// <summary>
    /// fbxPath returns "anim/character/", so the path is anim/character/&lt;asset
    /// name&gt;/fashion/&lt;model&gt;.prefab.
    /// </summary>
    private IEnumerator changeWeponFashion(GameObject obj,int id, EquipMotionType motionGroup, bool isFashion)
    {
        string modelName = getWeaponModel(id, motionGroup, isFashion);
        string resName = fbxPath() + getAssertName() + "/fashion/" + modelName + ".prefab";
        yield return FTSceneManager.GetManager().StartCoroutine(changeFashionByResName(obj, FashionPart.weapon, resName));
    }

    /// <summary>
    /// An id of 0 uses the default model "&lt;part&gt;_default", for example "head_default". So
    /// does an id with no table entry, which is also logged.
    /// </summary>
    private IEnumerator changeFashion(GameObject character, FashionPart part, int id)
    {
        string modelName = null;
        if (id == 0)
        {
            modelName = part.ToString() + "_default";
        }
        else
        {
            modelName = CharacterFashion.getFationModuleName(id);
            if (string.IsNullOrEmpty(modelName))
            {
                
                Helper.LogError("player::changeFashion error!,model is not exist in table." + "objname=" + character.name 
                    + ",part=" + part + ",fashionId=" + id);
                modelName = part.ToString() + "_default";
            }
        }
        string equipAssetBundleName = fbxPath() + getAssertName() + "/fashion/" + modelName + ".prefab";
        yield return FTSceneManager.GetManager().StartCoroutine(changeFashionByResName(character, part, equipAssetBundleName));
    }

    /// <summary>
    /// Unlike getWeaponModel, the weapon default here follows the current animation group, so while
    /// mounted weapon_default1 is used.
    /// </summary>
    private string getDefaultFashionResName(FashionPart part)
    {
        if(part != FashionPart.weapon)
        {
            return part.ToString() + "_default";
        }
        EquipMotionType currentMotion = m_Animation.currentMotionGroup;
        if (currentMotion == EquipMotionType.MGT_DoubleHand)
        {
            return "weapon_default2";
        }
        return "weapon_default1";
    }

    /// <summary>
    /// Loads the prefab, falling back once to the part's default prefab. It then copies the
    /// prefab's skinned mesh onto the body child named after the part, creating that child if
    /// absent. Bones are remapped by name onto the body's "root" hierarchy so the new mesh follows
    /// the existing skeleton, and the loaded instance is destroyed afterwards.
    /// </summary>
    private IEnumerator changeFashionByResName(GameObject character, FashionPart part, string resPath)
    { 
        GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsync(
            holder, resPath,true));
        GameObject equip=holder.obj;
        if (equip == null)
        {
            Helper.LogError("changeFashionByResName error,fashion res load failed:name=" + character.name + ",resPath=" + resPath);
            string defaultResName = fbxPath() + getAssertName() + "/fashion/" + getDefaultFashionResName(part) +".prefab";
            yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsync(
			    holder, defaultResName, true));
             if (holder.obj == null)
             {
                Helper.LogError("load default fashion res failed,resname="+defaultResName);
                yield break;
             }
             equip = holder.obj;
        }

        GameObject body = character;
        Transform partTram = body.transform.FindChild(part.ToString());
        SkinnedMeshRenderer smr = null;
        if (partTram != null)
        {
            GameObject partObj = partTram.gameObject;
            smr = partObj.GetComponent<SkinnedMeshRenderer>();
        }
        else
        {
            GameObject obj = new GameObject(part.ToString());
            obj.transform.parent = character.transform;
            obj.transform.localRotation = Quaternion.identity;
            obj.transform.localPosition = Vector3.zero;
            obj.layer = character.layer;
            smr = obj.AddComponent<SkinnedMeshRenderer>();
        }

        SkinnedMeshRenderer smr_equip = equip.GetComponentInChildren<SkinnedMeshRenderer>();
        GameObject anim_bones_root = body.transform.FindChild("root").gameObject;
        List<Transform> anim_bones = new List<Transform>();
        // GetComponentsInChildren also returns root itself, so root appears twice in the list;
        // this does not change the first-match search below.
        anim_bones.Add(anim_bones_root.transform);
        anim_bones.AddRange(anim_bones_root.GetComponentsInChildren<Transform>());

        // Every equipment bone must match a body bone by name. A single missing name logs an
        // error, destroys the loaded instance and leaves the renderer's mesh unchanged.
        Transform[] bones = new Transform[smr_equip.bones.Length];
        for (int i = 0; i < bones.Length; ++i)
        {
            Transform t = null;
            foreach (Transform bone in anim_bones)
            {
                if (smr_equip.bones[i].name == bone.name)
                {
                    t = bone;
                    break;
                }
            }
            if (t == null)
            {
                Helper.LogError("can't find bone " + smr_equip.bones[i].name);
                GameObject.DestroyImmediate(equip);
                yield break;
            }
            bones[i] = t;
        }
        // The prefab renderer's bones, mesh and materials are taken over before the instance is
        // destroyed.
        smr.bones = bones;
        smr.sharedMesh = smr_equip.sharedMesh;
        smr.material = smr_equip.material;
        smr.materials = smr_equip.materials;
        GameObject.DestroyImmediate(equip);
    }

    /// <summary>
    /// Releases the pet and the strengthen effect and resets the weapon id. A later setupRole
    /// recreates the effect.
    /// </summary>
    public override void destory()
    {
        base.destory();
        m_WeaponId = 0;
        if (m_Pet != null)
        {
            FTCharacterManager.GetManager().destoryCharacter(m_Pet);
            m_Pet = null;
        }
        
        if (m_StrengtheEff != null)
        {
            m_StrengtheEff.destory();
            m_StrengtheEff = null;
        }
        
    }

    /// <summary>
    /// Assigned through the onPetCreate callback passed to FTCharacterManager.addCharacter, and
    /// cleared whenever the pet is destroyed.
    /// </summary>
    protected Pet m_Pet=null;
    public Pet pet
    {
        get
        {
            return m_Pet;
        }
    }

    /// <summary>
    /// Plain players report P_WARRIOR; RemotePlayer overrides this from server data.
    /// </summary>
    public virtual Profession profession
    {
        get { return Profession.P_WARRIOR; }
    }

    protected override string fbxPath()
    {
        return "anim/character/";
    }

    protected override IEnumerator loadRoleBody(int tid, GameObject body, bool isBattle)
    {
        yield return FTSceneManager.GetManager().StartCoroutine(base.loadRoleBody(tid, body, isBattle));
    }

    string m_GangName;
    int m_TitleId;

	int m_vip_lv;
    /// <summary>
    /// Besides the text fields, this picks the body type. When isRoleSee() is false it comes from
    /// the profession's resource name, otherwise from the scene manager's roleName. Fashion ids are
    /// copied up to FashionPart.count, and missing ones are set to 0. The pet type is stored for
    /// setupRole to apply.
    /// </summary>
    protected override void parseData(PBMessage.GM_RoleEntryInfo data)
    {
        base.parseData(data);
        m_GangName = data.gangName;
        m_TitleId = data.titleId;
        m_vip_lv = data.viplv;
		if (FTSceneManager.GetManager().isRoleSee() == false)
		{
			string professhionName = professhionToResName(profession);
			m_TypeId = RoleConfigData.stringToTypeid(professhionName);
		}
		else
			m_TypeId = RoleConfigData.stringToTypeid(FTSceneManager.GetManager().roleName);
        
        m_WeaponId = data.equipId;
        for (int i = 0; i != (int)FashionPart.count; ++i)
        {
            if (i == m_Fashion.Length)
            {
                Helper.LogError("parseData error,fashin info is too more,fashion info count=" + data.fashionInfo.Count);
                break;
            }
            if (i < data.fashionInfo.Count)
            {
                m_Fashion[i] = data.fashionInfo[i];
            }else
            {
                m_Fashion[i] = 0;
            }
        }
        m_WeaponLv = data.equiplevel;
        m_NextChangePet = data.petTypeID;
    }

    /// <summary>
    /// Id 0 removes the pet, or marks it for removal once a running load ends. A nonzero id during
    /// a load replaces any queued request and cancels a pending removal. The same pet type is a
    /// no-op. Otherwise the old pet is destroyed and a new one is created from an entry built from
    /// this character's side, scene and position.
    /// </summary>
    public virtual IEnumerator changePet(int petId)
    { 
        if (petId == 0)
        {
            if (m_IsLoadPet)
            {
                m_RemovePetAfterLoad = true;
                m_NextChangePet = 0;
                yield break;
            }
            if (m_Pet != null)
            {
                FTCharacterManager.GetManager().destoryCharacter(m_Pet);
                m_Pet = null;
            }
            yield break;
        }
        if (m_IsLoadPet)
        {
            m_NextChangePet = petId;
            m_RemovePetAfterLoad = false;
            yield break;
        }
        if (m_Pet != null && m_Pet.typeId == petId)
        {
            yield break;
        }
        m_IsLoadPet = true;
        if (m_Pet != null)
        {
            FTCharacterManager.GetManager().destoryCharacter(m_Pet);
            m_Pet = null;
        }
        GM_RoleEntryInfo entry = new GM_RoleEntryInfo();
        // The entry's own hash code serves as the pet's id.
        entry.id = entry.GetHashCode();
        entry.name = string.Empty;
        entry.standPoint = standPoint;
        entry.typeId = petId;
        entry.sceneID = FTSceneManager.GetManager().getMainScene().id;

        entry.type = (int)CharacterType.CT_Pet;
        entry.summonerId = id;
        entry.summonerType = 0;
        entry.posX = serverPos.x;
        // The pet spawns one unit below the owner's server y position.
        entry.posy = serverPos.y - 1.0f;
        yield return StartCoroutine(FTCharacterManager.GetManager().addCharacter(entry, onPetCreate));
        // After loading, a pending removal wins over a queued pet. For example, requests 5, then
        // 7, then 0 during the load of 5 end with no pet.
        m_IsLoadPet = false;
        if (m_RemovePetAfterLoad)
        {
            m_RemovePetAfterLoad = false;
            StartCoroutine(changePet(0));
        }
        else if (m_NextChangePet != 0)
        {
            int nextPetId = m_NextChangePet;
            m_NextChangePet = 0;
            StartCoroutine(changePet(nextPetId));
        }
    }

    private void onPetCreate(Character ch)
    {
        m_Pet = ch as Pet;
    }

    public string gangName { get { return m_GangName; } }
    public int titleId { get { return m_TitleId; } }
    public int vip_lv { get { return m_vip_lv; } }

    /// <summary>
    /// Overwrites all stored fashion ids, padding them with 0 when the message has fewer.
    /// </summary>
    public void fashionShowChange(GM_RoleShowChange pack)
    {
        for (int i = 0; i != m_Fashion.Length; ++i)
        {
            if (i < pack.fashionInfo.Count)
            {
                m_Fashion[i] = pack.fashionInfo[i];
            }
            else
            {

                m_Fashion[i] = 0;
            }
        }
        // A changed weapon goes through changeWeapon, the fashion is rebuilt for the other parts,
        // and the strengthen effect is then refreshed for the new weapon.
        if (m_WeaponId == pack.equipId)
        {
            FTSceneManager.GetManager().StartCoroutine(updateFashionShow());
        }
        else
        {
            changeWeapon(pack.equipId);
            FTSceneManager.GetManager().StartCoroutine(updateFashionShow());
            StartCoroutine(m_StrengtheEff.refreshEff());
        }
    }

    /// <summary>
    /// This and the three handlers below store the new value and broadcast the matching ClientEvent
    /// with this player as payload.
    /// </summary>
    public void nameChange(GM_RoleNameChange pack)
    {
        m_Name = pack.name;
        ClientEvent.singleton().sendEvent(EventId.RoleNameChange, new EventBase(this));
    }

    public void titleChange(GM_RoleTitleChange pack)
    {
        m_TitleId = pack.titleId;
        ClientEvent.singleton().sendEvent(EventId.RoleTitleChange, new EventBase(this));
    }

    public void gangChange(GM_RoleGangChange pack)
    {
        m_GangName = pack.gangName;
        ClientEvent.singleton().sendEvent(EventId.RoleGangChange, new EventBase(this));
    }

    public void vip_lvChange(GM_VIPChange pack)
    {
        m_vip_lv = pack.viplv;
        ClientEvent.singleton().sendEvent(EventId.RoleVipLvChange, new EventBase(this));
    }

    /// <summary>
    /// Exposes the array itself, so callers can change ids in place. Nothing is rebuilt until
    /// updateFashionShow runs.
    /// </summary>
    public int[] fashion
    {
        get { return m_Fashion; }
        set { m_Fashion = value; }
    }

    public int weaponId
    {
        get { return m_WeaponId; }
        set { m_WeaponId = value; }
    }

    public int weaponLv
    {
        get { return m_WeaponLv; }
    }

    ~Player()
    {

    }
}
