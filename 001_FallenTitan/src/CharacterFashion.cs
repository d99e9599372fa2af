/*
 * Builds a character's visible body from per-part fashion ids. getFashionBody loads the
 * profession's base prefab into a holder. For each list entry it resolves a prefab name from the
 * local tables, or a part default, and awaits changeFashionByResName, which grafts that prefab's
 * skinned mesh onto the base skeleton by bone name and then discards the loaded object. The weapon
 * entry resolves its motion group and model separately, and that group also picks the idle clip
 * and the strengthen effect started at the end. combineCharacter is a separate step that merges
 * all skinned renderers of a character into one mesh with a packed texture atlas.
 */
using System;
using ZalveFen;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

internal class CharacterFashion
{
	/// <summary>
	/// Values run head 0, jacket 1, pants 2, weapon 3, count 4, then face onward; getFashionBody
	/// casts each list index to this enum, so the fashion list order must follow it.
	/// </summary>
	public enum FashionPart
	{
		head = 0,
		jacket,
		pants,
		weapon,
		count,
		face,
		back,
		gloves,
		shoes,
	}

	/// <summary>
	/// A coroutine that awaits each part load in turn, so parts are applied in list order on the
	/// same body object; it stops early with no body if the holder is null, the profession has no
	/// resource name, or the base prefab fails to load.
	/// </summary>
	public static IEnumerator getFashionBody( GTResourceManager.GameObjectHolder holder
								, List<int> fashionInfo
								, int weaponId
								, Profession pro)
	{
		if (holder == null)
		{
			yield break;
		}

		string resName = Player.professhionToResName(pro);
		if (string.IsNullOrEmpty(resName))
		{
			Helper.LogError("CharacterFashion,getFashionBody failed!profession is no res name,profession="+pro);
			yield break;
		}

		if (holder.obj != null)
		{
			UnityEngine.Object.Destroy(holder.obj);
		}

		string resPath = "anim/character/"+resName+"/";
		//base character model
		string baseBodyPath = resPath+resName+".prefab";

		// The base body loads into the caller's holder, replacing the destroyed object; a null
		// holder.obj afterwards is how a failed load is detected.
		yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsync(holder, baseBodyPath, true));

		if (holder.obj == null)
		{
			Helper.LogError("CharacterFashion,getFashionBody failed!base body not exist!path="+baseBodyPath);
			yield break;
		}

		// Stays single-hand unless the list reaches the weapon index, so a list shorter than four
		// entries plays "idle" and gets the single-hand strengthen effect.
		EquipMotionType mg = EquipMotionType.MGT_SingleHand;
		for (int i=0; i<fashionInfo.Count; ++i)
		{
			FashionPart part = (FashionPart)i;
			int fashionId = fashionInfo[i];
			if (part == FashionPart.weapon)
			{
				// The motion group comes from the equipment id, not the fashion id, and is then
				// used to filter the fashion row by motion_group.
				mg = getWeaponMotionGroup(weaponId);
				bool isFashion = false;
				// The model lookup uses the fashion id when one is set, while weaponId keeps the
				// equipment id, which is then used for the strengthen effect.
				int wId = weaponId;//for get template
				//use fashion weapon first
				if (fashionInfo[3] != 0)
				{
					isFashion = true;
					wId = fashionInfo[3];
				}
				string modelName = getWeaponModel(wId, mg, isFashion);
				modelName = resPath + "fashion/" + modelName + ".prefab";

				yield return FTSceneManager.GetManager().StartCoroutine(changeFashionByResName(holder.obj, FashionPart.weapon, modelName));
			}
			else
			{
				string modelName = null;
				if (fashionId == 0)
				{
					// The enum name gives the default, e.g. a zero jacket id loads resPath +
					// "fashion/jacket_default.prefab".
					modelName = part + "_default";
				}
				else
				{
					modelName = CharacterFashion.getFationModuleName(fashionId);

					if (string.IsNullOrEmpty(modelName))
					{
						Helper.LogError("getFashionBody error!,model is not exist in table,part="+part+",fashionId="+fashionId);
						modelName = part+"_default";
					}
				}
				string equipAssetBundleName = resPath+"fashion/"+modelName+".prefab";

				yield return FTSceneManager.GetManager().StartCoroutine(changeFashionByResName(holder.obj, part, equipAssetBundleName));
				
			}
		}

		if (holder.obj != null && holder.obj.animation != null)
		{
			if (mg == EquipMotionType.MGT_DoubleHand)
			{
				holder.obj.animation.Play("idle_a",PlayMode.StopAll);
			}
			else
			{
				holder.obj.animation.Play("idle",PlayMode.StopAll);
			}
		}

		if (holder.obj != null)
		{
			// Started without waiting for it, and given the equipment weaponId even when a fashion
			// weapon model was shown.
			FTSceneManager.GetManager().StartCoroutine(WeaponStrengthenEff.staticAddWeaponEff(holder.obj, pro, mg, weaponId, 0));
		}
	}

	/// <summary>
	/// Returns weapon_default2 for double-hand and weapon_default1 otherwise, both when the id is 0
	/// and when the table has no module; fashion rows match on fashionid and the motion group's
	/// enum name, equipment rows on id.
	/// </summary>
	static private string getWeaponModel(int weaponId, EquipMotionType motionGroup, bool isFashion)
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

		string strSql;
		if (isFashion)
		{
			strSql = "select module from type_fashionfacade where fashionid="+weaponId+" and motion_group='"+motionGroup+"'";
		}
		else
		{
			strSql = "select module from type_equipfacade where id ="+weaponId;
		}
		localItem item = null;
		string module = Helper.readLocalTableToStr(strSql, ref item, "module");

		if (string.IsNullOrEmpty(module))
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

		return module;
	}

	public static string getFationMaterialName(int fationId)
	{
		// Non-positive ids stand for a part: -2 maps to pants and returns the pants name with the
		// fixed suffix; positive ids are looked up by the id column, unlike getFationModuleName,
		// which uses fashionid.
		if (fationId <= 0)
		{
			FashionPart fp = (FashionPart)(-fationId);
			string name = fp.ToString()+"_defualt.png";
			return name;
		}

		localItem item = null;
		string strSql = "select material from type_fashionfacade where id ="+fationId;
		string anim = Helper.readLocalTableToStr(strSql, ref item, "material");

		if (item != null)
		{
			return anim+".png";
		}

		return string.Empty;
	}

	public static string getFationModuleName(int fationId)
	{
		localItem item = null;
		string strSql = "select module from type_fashionfacade where fashionid ="+fationId;
		string module = Helper.readLocalTableToStr(strSql, ref item, "module");

		// A non-null item means a row was found; with no row the result is an empty string, which
		// getFashionBody replaces with the part default.
		if (item != null)
		{
			return module;
		}

		return string.Empty;
	}

	public static EquipMotionType getWeaponMotionGroup(int weaponId)
	{
		if (weaponId == 0)
		{
			return EquipMotionType.MGT_SingleHand;
		}

		localItem item = null;
		string strSql = "select motion_group from type_equipfacade where id ="+weaponId;
		string anim = Helper.readLocalTableToStr(strSql, ref item, "motion_group");

		if (string.IsNullOrEmpty(anim))
		{
			Helper.LogError("player::getWeaponMotionGroup error,weaponId="+weaponId);
			return EquipMotionType.MGT_SingleHand;
		}
	
		// The table text must be an EquipMotionType name; Enum.Parse throws on any other value.
		EquipMotionType emt = (EquipMotionType)(int)Enum.Parse(typeof(EquipMotionType), anim);
		return emt;
	}

	//change some part of character's body
	public static string getDefaultFashionResName(FashionPart part)
	{
		// The weapon default is always the single-hand model here, whatever the motion group.
		if (part == FashionPart.weapon)
		{
			return "weapon_default1";
		}

		return part.ToString()+"_default";
	}

	/// <summary>
	/// Loads the part prefab into a temporary holder; on failure it falls back to the default part
	/// of the profession whose bundle name appears in resPath, taking the first match, and gives up
	/// if none matches or the default also fails.
	/// </summary>
	static public IEnumerator changeFashionByResName(GameObject character, FashionPart part, string resPath)
	{
		GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
		yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsync(holder, resPath, true));

		GameObject equip = holder.obj;
		if (equip == null)
		{
			Helper.LogError("changeFashionByResName error,fashion res load failed:name="+character.name+",resPath="+resPath);
			string defaultName = null;
			//load default fashion
			for(int i=0; i<Player.OCC_ANIM_ASSETBUNDLE_NAMES.Length; ++i)
			{
				if (resPath.Contains(Player.OCC_ANIM_ASSETBUNDLE_NAMES[i]))
				{
					defaultName = Player.OCC_ANIM_ASSETBUNDLE_NAMES[i];
					break;
				}
			}
			if (string.IsNullOrEmpty(defaultName))
			{
				yield break;
			}

			string defaultResName = "anim/character/"+defaultName+"/fashion/"+getDefaultFashionResName(part)+".prefab";
			yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsync(holder, defaultResName, true));
			if (holder.obj == null)
			{
				Helper.LogError("load default fashion res failed,resname="+defaultResName);
				yield break;
			}

			equip = holder.obj;
		}

		GameObject body = character;
		// The base body must have a child named after the part, such as "jacket"; if none exists,
		// an empty child with a new SkinnedMeshRenderer is created at the identity local transform
		// on the character's layer.
		Transform partTram = body.transform.FindChild(part.ToString());
		SkinnedMeshRenderer smr = null;

		if (partTram != null)
		{
			GameObject partObj = partTram.gameObject;
			smr = partObj.GetComponent<SkinnedMeshRenderer>();
		}
		else
		{
			GameObject partObj = new GameObject(part.ToString());
			partObj.transform.parent = character.transform;
			partObj.transform.localRotation = Quaternion.identity;
			partObj.transform.localPosition = Vector3.zero;
			partObj.layer = character.layer;
			
			smr = partObj.AddComponent<SkinnedMeshRenderer>();
		}

		SkinnedMeshRenderer smr_equip = equip.GetComponentInChildren<SkinnedMeshRenderer>();
		GameObject anim_bones_root = body.transform.FindChild("root").gameObject;
		List<Transform> anim_bones = new List<Transform>();
		anim_bones.Add(anim_bones_root.transform);
		anim_bones.AddRange(anim_bones_root.GetComponentsInChildren<Transform>());
		Transform[] bones = new Transform[smr_equip.bones.Length];
		
		// Each bone of the loaded renderer is matched by name against the body's "root" hierarchy,
		// keeping the first match; if any bone is missing the loaded object is destroyed and the
		// part renderer keeps its previous mesh and bones.
		for (int i=0; i<bones.Length;++i)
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
				Helper.LogError("can't find bone "+smr_equip.bones[i].name);
				UnityEngine.Object.DestroyImmediate(equip);
				yield break;
			}
			bones[i] = t;
		}
		// bones keeps the loaded renderer's order, so the mesh's bone indices point at the
		// matching body bones.
		smr.bones = bones;
		smr.sharedMesh = smr_equip.sharedMesh;
		smr.material = smr_equip.material;
		
		smr.materials = smr_equip.materials;
		
		UnityEngine.Object.DestroyImmediate(equip);
	}

	/// <summary>
	/// Merges every skinned renderer under the character, inactive ones included, into one
	/// "newbody" renderer, then destroys the old renderers' GameObjects.
	/// </summary>
	public static void combineCharacter(GameObject oldcharacter)
	{
		if (oldcharacter == null)
		{
			return;
		}

		Texture2D diffuse = null;

		Shader diffus = Shader.Find("Diffuse");
		if (diffus == null)
		{
			Helper.LogError("find shader diffus faild");
		}

		Material newmat = new Material(diffus);
		newmat.color = new Color(0.9f,0.9f,0.9f,1);

		List<Vector2> uvs = new List<Vector2>();
		List<Transform> bonelist = new List<Transform>();
		List<Texture2D> texturelist = new List<Texture2D>();


		Transform bonetransroot = oldcharacter.transform.Find("root");
		Transform[] newbonearrary = bonetransroot.GetComponentsInChildren<Transform>();

		SkinnedMeshRenderer[] combinelist = oldcharacter.GetComponentsInChildren<SkinnedMeshRenderer>(true);
		for (int i = 0; i < combinelist.Length; i++)
		{
			SkinnedMeshRenderer render = combinelist[i];
			Transform[] bonearray = render.bones;
			int bonesize = bonearray.Length;

			// Bones from each renderer are appended in renderer order, one entry per name found
			// under "root"; unmatched bones add nothing.
			for (int j = 0, bonemax = bonesize; j < bonemax; ++j)
			{
				for (int k = 0, max = newbonearrary.Length; k < max; k++)
				{
					if (bonearray[j].name != newbonearrary[k].name)
						continue;
					bonelist.Add(newbonearrary[k]);
					break;
				}
			}

			Material oldmat = render.sharedMaterial;

			// Renderers without a main texture add no texture, so a texture's list index is its
			// renderer index minus the untextured renderers before it.
			if (oldmat.mainTexture != null)
			{
				texturelist.Add(oldmat.mainTexture as Texture2D);
			}
		}

		//combine texture and pack
		diffuse = new Texture2D(512, 512);
		//combine texture
		Rect[] rects = diffuse.PackTextures(texturelist.ToArray(), 0, 512);

		newmat.mainTexture = diffuse;
		diffuse.Compress(true);
		if (rects == null)
		{
			Helper.LogError("packtexture faild");
		}

		//now combine mesh
		List<CombineInstance> combineList = new List<CombineInstance>();
		// step counts untextured renderers so far, including the current one; with renderers A
		// textured, B untextured, C textured, C is i 2 with step 1, reading rects[1], which is C's
		// texture.
		int step = 0;
		for (int i = 0; i < combinelist.Length; i++)
		{
			Mesh prefs = combinelist[i].sharedMesh;
			bool hasTexture = combinelist[i].sharedMaterial.mainTexture != null;
			if (!hasTexture)
			{
				step++;
			}
			if (prefs == null)
			{
				// step skips renderers without a main texture, keeping rects aligned with the
				// packed texture list.
				continue;
			}
			Vector2[] uitmp = prefs.uv;
			// Untextured meshes keep their original UVs.
			for (int j = 0; hasTexture && j < uitmp.Length; j++)
			{
				// UVs are placed at the rect origin and scaled by the rect size: u 0.4 in a rect
				// at x 0.5 of width 0.5 gives 0.7.
				uitmp[j].x = rects[i - step].x + uitmp[j].x * rects[i - step].width;
				uitmp[j].y = rects[i - step].y + uitmp[j].y * rects[i - step].height;
			}

			uvs.AddRange(uitmp);

			CombineInstance ci = new CombineInstance();
			ci.mesh = combinelist[i].sharedMesh;
			combineList.Add(ci);
		}

		GameObject newbody = new GameObject("newbody");
		newbody.transform.parent = oldcharacter.transform;
		newbody.transform.localScale = Vector3.one;
		newbody.transform.localPosition = Vector3.zero;
		newbody.transform.localScale = Vector3.one;

		Mesh mesh = new Mesh();
		mesh.name = "newbodymesh";
		// The instances merge into one submesh without applying transforms, so vertices stay in
		// each mesh's own space and ci.transform is not used.
		mesh.CombineMeshes(combineList.ToArray(), true, false);
		// uvs follows the same renderer order and null-mesh skipping as combineList, so it lines
		// up with the combined vertices.
		mesh.uv = uvs.ToArray();

		SkinnedMeshRenderer smr = newbody.AddComponent<SkinnedMeshRenderer>();
		smr.sharedMesh = mesh;
		smr.bones = bonelist.ToArray();
		smr.material = newmat;
		smr.castShadows =true;
		smr.receiveShadows = false;
		smr.useLightProbes = true;

		for (int i = 0; i < combinelist.Length; i++)
		{
			SkinnedMeshRenderer curSmr = combinelist[i];
			if(curSmr.gameObject != newbody)
				GameObject.Destroy(curSmr.gameObject);
		}

		newbody.layer = newbody.transform.parent.gameObject.layer;
	}
}
