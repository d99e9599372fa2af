/*
 * Merges every SkinnedMeshRenderer under a character into one renderer with a single mesh, one
 * merged bone list and one 256x256 packed texture, and swaps equipment meshes onto a character's
 * skeleton. Start creates the shared material and merges inputCharacter under this component's
 * object; staticcombineCharacter does the same work on a given object after rebuilding the
 * material itself. Merging runs in two passes: the first gathers bones and textures, the second
 * rewrites UVs, bone indices, bindposes and triangle indices against that merged data. newTexture
 * and newMaterial are static, so each merge replaces them for every instance. changeEquip loads a
 * part model asynchronously, maps its bones by name onto the character's "root" hierarchy and
 * copies its mesh and materials into a child renderer named after the part.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using FallenTitan;
public class combine : MonoBehaviour
{
	/// <summary>
	/// Character whose renderers Start merges; when unassigned, combineCharacter returns at once
	/// and nothing is built.
	/// </summary>
	public GameObject inputCharacter;
	
	 public static Texture2D newTexture;
	 
	 public static Material newMaterial;
	 
	 /// <summary>
	 /// Runs as a coroutine but does all its work in the first frame and then ends.
	 /// </summary>
	 private IEnumerator Start () {
		
		newTexture = null;
	 	Shader diffusShader = Shader.Find("Diffuse");
	 	if(diffusShader == null)
		{
			Helper.LogError("find shader diffus faild");
		}
	 	newMaterial = new Material (diffusShader);
		
	 	// Light grey tint that the Diffuse shader multiplies with the packed texture.
	 	newMaterial.color = new Color(0.9f,0.9f,0.9f,1);
		
		combineCharacter(inputCharacter);
		yield break;
		
	}
	
	/// <summary>
	/// Must be run as a coroutine. Id "0" picks the default model; any other id is appended, so id
	/// "12" loads "&lt;part&gt;_12.fbx" under the fashion folder.
	/// </summary>
	public static IEnumerator changeEquip(GameObject character,FTPlayer.EQUIPMENT_PART part,string id)
	{
		string modelName;
		if(id == "0")
		{
			modelName = part.ToString()+"_default";
		}
		else
		{
			modelName = part.ToString()+"_"+id;
		}
		
		string equipAssetBundleName = "anim/character/archer/fashion/"+modelName+".fbx";
		
		ZalveFen.GTResourceManager.GameObjectHolder holder = new ZalveFen.GTResourceManager.GameObjectHolder ();
		yield return FTSceneManager.GetManager().StartCoroutine (ZalveFen.GTResourceManager.CreateGameObjectAsync (holder, equipAssetBundleName, true));
		
		GameObject equip = holder.obj;
		GameObject body = character;

		// FindChild searches direct children only; when no child has the part's name, a new one is
		// made at zero local offset with a fresh SkinnedMeshRenderer.
		Transform partTram = body.transform.FindChild(part.ToString());
		SkinnedMeshRenderer smr = null;
		
		if(partTram != null)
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
			
			smr = partObj.AddComponent<SkinnedMeshRenderer>();
		}

		SkinnedMeshRenderer smr_equip = equip.GetComponentInChildren<SkinnedMeshRenderer> ();
		
		// The character needs a direct child named "root". GetComponentsInChildren includes root
		// itself, so it appears twice in anim_bones; the name search stops at the first match.
		GameObject anim_bones_root = body.transform.FindChild ("root").gameObject;
		
		List<Transform> anim_bones = new List<Transform> ();
		anim_bones.Add (anim_bones_root.transform);
		
		anim_bones.AddRange (anim_bones_root.GetComponentsInChildren<Transform> ());
		
		// Each equipment bone is matched by name only. If any name has no match, the loaded object
		// is destroyed and the part renderer keeps its previous bones, mesh and materials.
		Transform[] bones = new Transform[smr_equip.bones.Length];
		for (int b = 0; b < bones.Length; ++b) {
			Transform t = null;
			foreach (Transform bone in anim_bones) {
				if (smr_equip.bones [b].name == bone.name) {
					t = bone;
					break;
				}
			}
			
			if(t == null)
			{
				Helper.LogError("can't find bone "+smr_equip.bones [b].name);
				Object.DestroyImmediate(equip);
				yield break;
			}
			
			bones [b] = t;
		}

		// The part renderer keeps the character's own bone transforms but takes the loaded mesh
		// and materials, so the equipment moves with the character's animation.
		smr.bones = bones;
		smr.sharedMesh = smr_equip.sharedMesh;
		smr.material = smr_equip.material;
		smr.materials = smr_equip.materials;

		Object.DestroyImmediate (equip);
	}
	 
	 
	/// <summary>
	/// 合并人物模型下所有的网格、纹理和骨骼，生成一个新的SkinnedMeshRenderer。
	/// </summary>
	/// <param name="oldcharacter">Oldcharacter.</param>
	void combineCharacter (GameObject oldcharacter)
	{
		// The Unity bool conversion is false for both null and destroyed objects.
		if (!oldcharacter)
			return;
		
		List<Vector3> vertices = new List<Vector3>();
		List<Vector2> uvs = new List<Vector2>();
		List<BoneWeight> boneWeights= new List<BoneWeight>();
		List<int> triangles = new List<int>();
		List<Transform> bones = new List<Transform>();
		List<Matrix4x4> bindposes = new List<Matrix4x4>();
		List<Texture2D> texturelist = new List<Texture2D>();
		
		SkinnedMeshRenderer[] characterskins = oldcharacter.GetComponentsInChildren<SkinnedMeshRenderer>(true);
		
		characterskins = oldcharacter.GetComponentsInChildren<SkinnedMeshRenderer>(true);
		// First pass: builds the merged bone list in order of first appearance and the texture
		// list in renderer order, skipping renderers without a main texture.
		for(int num = 0;num<characterskins.Length;num++){
			SkinnedMeshRenderer oldskinmesh = characterskins[num];
			Transform[] tembones = oldskinmesh.bones;
			foreach(Transform temCharacter in tembones)
			{
				// Duplicates are dropped; for example renderers with bones [hip, spine] and
				// [spine, arm] give [hip, spine, arm].
				if(!bones.Contains(temCharacter))
				{
					bones.Add(temCharacter);
				}
			}
			
			Material mat = oldskinmesh.sharedMaterial;
			if(mat.mainTexture!=null)
			{
				// The as cast gives null for a main texture that is not a Texture2D, and that null
				// is still added to the list.
				texturelist.Add(mat.mainTexture as Texture2D);
			}
			
		}
		
		newTexture = new Texture2D(256,256);
		// Padding 0 and a maximum size of 256; the returned rects are in 0..1 UV units, one per
		// texture in the same order as texturelist.
		Rect[] rects = newTexture.PackTextures(texturelist.ToArray(),0,256);
		
		newMaterial.mainTexture = newTexture;

		// The material already holds this texture object, so compressing it here also changes what
		// the material shows.
		newTexture.Compress(true);
		if(rects == null)
		{
			Helper.LogError("packtexture faild");
		}
		else
		{
			Helper.LogError("packtexture success");
		}
		// One zero matrix per merged bone, so the loop below can write a bindpose at any merged
		// index.
		bindposes.InsertRange(0,new Matrix4x4[bones.Count]);

		int meshsnum = 0;
		// Second pass: each renderer with a mesh appends its vertices, UVs, weights and triangles
		// to the merged lists.
		for(int tempi = 0;tempi<characterskins.Length;tempi++){
			SkinnedMeshRenderer oldskinmesh = characterskins[tempi];
			Mesh skinmesh = oldskinmesh.sharedMesh;
			bool hasTexture = oldskinmesh.sharedMaterial.mainTexture != null;
			if(!hasTexture)
			{
				// Renderers without a main texture have no rect, so this count shifts tempi back
				// onto the rect index, whether or not they have a mesh; their UVs stay as they are.
				meshsnum ++;
			}
			
			if(skinmesh == null)
			{
				continue;
			}
			
			Vector3[] temvertices = skinmesh.vertices;
						
			Vector2[] tempuvs = skinmesh.uv;

			int[] temtriangles = skinmesh.triangles;
			
			for(int tempuv = 0;hasTexture && tempuv<tempuvs.Length;tempuv++)
			{
				// The packed texture is 256x256 and each source gets a rect inside it; the UV is
				// offset by the rect origin and scaled by the rect size. For example, a rect at
				// (0.5, 0) of size 0.5x0.5 maps UV (1, 1) to (1.0, 0.5).
				tempuvs[tempuv].x = rects[tempi-meshsnum].x+tempuvs[tempuv].x*rects[tempi-meshsnum].width;
				tempuvs[tempuv].y = rects[tempi-meshsnum].y+tempuvs[tempuv].y*rects[tempi-meshsnum].height;
			}

			BoneWeight[] tempboneWeights = skinmesh.boneWeights;
			Transform[] tembones = oldskinmesh.bones;

			// Each boneIndex refers to this renderer's own bones array and is mapped to the
			// position of that transform in the merged list; with merged [hip, spine, arm] and
			// local [spine, arm], local index 1 (arm) becomes 2.
			for(int bw = 0;bw<tempboneWeights.Length;bw++)
			{
				BoneWeight temBW = tempboneWeights[bw];
				int newi = bones.FindIndex(temparament=>(temparament == tembones[temBW.boneIndex0]));
				if(newi<0)
				{
				}
				else
				{
					temBW.boneIndex0 = bones.FindIndex(temparament=>(temparament == tembones[temBW.boneIndex0]));
				}

				newi = bones.FindIndex(temparament=>(temparament == tembones[temBW.boneIndex1]));
				if(newi<0)
				{
					temBW.boneIndex1 = 0;
				}
				else
				{
					temBW.boneIndex1 = bones.FindIndex(temparament=>(temparament == tembones[temBW.boneIndex1]));
					
				}
				
				newi = bones.FindIndex(temparament=>(temparament == tembones[temBW.boneIndex2]));
				if(newi<0)
				{
					temBW.boneIndex2 = 0;
				}
				else
				{
					temBW.boneIndex2 = bones.FindIndex(temparament=>(temparament == tembones[temBW.boneIndex2]));
					
				}
				newi = bones.FindIndex(temparament=>(temparament == tembones[temBW.boneIndex3]));
				if(newi<0)
				{
					temBW.boneIndex3 = 0;
				}
				else
				{
					temBW.boneIndex3 = bones.FindIndex(temparament=>(temparament == tembones[temBW.boneIndex3]));
					
				}
				boneWeights.Add(temBW);

			}
			
			//合并bindposes,去重复
			Matrix4x4[] tempbindposes = skinmesh.bindposes;
			// Bindpose ind belongs to tembones[ind] and is written at that bone's merged index, so
			// a bone shared by several renderers ends up with the last one's bindpose.
			int Length = tempbindposes.Length;
			for (int ind=0; ind<Length; ind++) 
			{
				int bindindex = bones.FindIndex(temparament=>(temparament == tembones[ind]));
				bindposes[bindindex] = tempbindposes[ind];
			}	
			
			int temtrianglesLength = temtriangles.Length;
			//更新顶点
			int oldcount = vertices.Count;
			for(int temtri = 0;temtri<temtrianglesLength;temtri++)
			{
				temtriangles[temtri]+=oldcount;
			}
			
			
			// Vertices, UVs and weights are appended per mesh in the same order, so index i in
			// each list refers to the same vertex.
			vertices.AddRange(temvertices);
			
			uvs.AddRange(tempuvs);
			
			triangles.AddRange(temtriangles);
		}
		////合并	bindposes完成
		GameObject newcharactor = new GameObject("newbody");
		
		// Parented under this component's object rather than under oldcharacter.
		newcharactor.transform.parent = gameObject.transform;
		
		newcharactor.transform.localScale = Vector3.one;
		
		newcharactor.transform.localPosition = Vector3.zero;
		
		newcharactor.transform.localScale = Vector3.one;

		
		Mesh newbodymesh = new Mesh();
		newbodymesh.name = "newbodymesh";
		
		// Vertices are set before triangles so that every triangle index refers to an existing
		// vertex when the mesh checks it.
		newbodymesh.vertices = vertices.ToArray();
		
		newbodymesh.uv = uvs.ToArray();

		newbodymesh.boneWeights = boneWeights.ToArray();

		newbodymesh.triangles = triangles.ToArray();

		newbodymesh.bindposes = bindposes.ToArray();
		// Normals are recomputed from the merged geometry; the source meshes' normals are not
		// copied.
		newbodymesh.RecalculateNormals();
		
		newbodymesh.RecalculateBounds();

		
		SkinnedMeshRenderer newSkinnedMeshRenderer = newcharactor.AddComponent<SkinnedMeshRenderer>();
		
		newSkinnedMeshRenderer.sharedMesh = newbodymesh;
		
		// This order is the merged list that the rewritten bone weights and bindposes index into.
		newSkinnedMeshRenderer.bones = bones.ToArray();
		
		newSkinnedMeshRenderer.material = newMaterial;
		
		newSkinnedMeshRenderer.castShadows = true;
		
		newSkinnedMeshRenderer.receiveShadows = false;
		
		
		Animation anim = gameObject.animation;

		if (anim != null) {
			// Culling now follows the bounds set on the Animation component instead of renderer
			// bounds.
			anim.cullingType = AnimationCullingType.BasedOnUserBounds;
		}

		// Destroy is deferred until the end of the frame and removes each source renderer's whole
		// GameObject together with its children.
		for(int num = 0;num<characterskins.Length;num++){

			SkinnedMeshRenderer oldskinmesh = characterskins[num];

			if (oldskinmesh.gameObject != newcharactor) {
				Destroy(oldskinmesh.gameObject);
			}
		}

		// The merged object takes the layer of its parent, here this component's object.
		newcharactor.layer = newcharactor.transform.parent.gameObject.layer;
	}
	
	/// <summary>
	/// 静态方法重新打包人物模型，进行合并mesh,纹理打包减少draw call,以及合并骨骼，皮肤。
	/// </summary>
	/// <param name="oldcharacter">人物模型GameObject</param>
	public static void staticcombineCharacter (GameObject oldcharacter)
	{
		// Same merge as combineCharacter, but it rebuilds the static material and texture itself,
		// so it can be called without Start, and it parents the result under oldcharacter.
		if (!oldcharacter)
			return;
		
		newTexture = null;
		Shader diffusShader = Shader.Find("Diffuse");
		if(diffusShader == null)
		{
			Helper.LogError("find shader diffus faild");
		}
		newMaterial = new Material (diffusShader);
		
		newMaterial.color = new Color(0.9f,0.9f,0.9f,1);
		
		List<Vector3> vertices = new List<Vector3>();
		List<Vector2> uvs = new List<Vector2>();
		List<BoneWeight> boneWeights= new List<BoneWeight>();
		List<int> triangles = new List<int>();
		List<Transform> bones = new List<Transform>();
		List<Matrix4x4> bindposes = new List<Matrix4x4>();
		List<Texture2D> texturelist = new List<Texture2D>();
		
		SkinnedMeshRenderer[] characterskins = oldcharacter.GetComponentsInChildren<SkinnedMeshRenderer>(true);
		
		characterskins = oldcharacter.GetComponentsInChildren<SkinnedMeshRenderer>(true);
		for(int num = 0;num<characterskins.Length;num++){
			SkinnedMeshRenderer oldskinmesh = characterskins[num];
			Transform[] tembones = oldskinmesh.bones;
			foreach(Transform temCharacter in tembones)
			{
				if(!bones.Contains(temCharacter))
				{
					bones.Add(temCharacter);
				}
			}
			
			Material mat = oldskinmesh.sharedMaterial;
			if(mat.mainTexture!=null)
			{
				texturelist.Add(mat.mainTexture as Texture2D);
			}
			
		}
		
		newTexture = new Texture2D(256,256);
		Rect[] rects = newTexture.PackTextures(texturelist.ToArray(),0,256);
		
		newMaterial.mainTexture = newTexture;
		
		newTexture.Compress(true);
		if(rects == null)
		{
			Helper.LogError("packtexture faild");
		}
		else
		{
			Helper.LogError("packtexture success");
		}
		bindposes.InsertRange(0,new Matrix4x4[bones.Count]);
		
		int meshsnum = 0;
		for(int tempi = 0;tempi<characterskins.Length;tempi++){
			SkinnedMeshRenderer oldskinmesh = characterskins[tempi];
			Mesh skinmesh = oldskinmesh.sharedMesh;
			bool hasTexture = oldskinmesh.sharedMaterial.mainTexture != null;
			if(!hasTexture)
			{
				meshsnum ++;
			}
			
			if(skinmesh == null)
			{
				continue;
			}
			
			Vector3[] temvertices = skinmesh.vertices;
			Vector2[] tempuvs = skinmesh.uv;
			
			int[] temtriangles = skinmesh.triangles;
			
			for(int tempuv = 0;hasTexture && tempuv<tempuvs.Length;tempuv++)
			{
				tempuvs[tempuv].x = rects[tempi-meshsnum].x+tempuvs[tempuv].x*rects[tempi-meshsnum].width;
				tempuvs[tempuv].y = rects[tempi-meshsnum].y+tempuvs[tempuv].y*rects[tempi-meshsnum].height;
			}
			
			BoneWeight[] tempboneWeights = skinmesh.boneWeights;
			Transform[] tembones = oldskinmesh.bones;
			
			for(int bw = 0;bw<tempboneWeights.Length;bw++)
			{
				BoneWeight temBW = tempboneWeights[bw];
				int newi = bones.FindIndex(temparament=>(temparament == tembones[temBW.boneIndex0]));
				if(newi<0)
				{
				}
				else
				{
					temBW.boneIndex0 = bones.FindIndex(temparament=>(temparament == tembones[temBW.boneIndex0]));
				}
				
				newi = bones.FindIndex(temparament=>(temparament == tembones[temBW.boneIndex1]));
				if(newi<0)
				{
					temBW.boneIndex1 = 0;
				}
				else
				{
					temBW.boneIndex1 = bones.FindIndex(temparament=>(temparament == tembones[temBW.boneIndex1]));
					
				}
				
				newi = bones.FindIndex(temparament=>(temparament == tembones[temBW.boneIndex2]));
				if(newi<0)
				{
					temBW.boneIndex2 = 0;
				}
				else
				{
					temBW.boneIndex2 = bones.FindIndex(temparament=>(temparament == tembones[temBW.boneIndex2]));
					
				}
				newi = bones.FindIndex(temparament=>(temparament == tembones[temBW.boneIndex3]));
				if(newi<0)
				{
					temBW.boneIndex3 = 0;
				}
				else
				{
					temBW.boneIndex3 = bones.FindIndex(temparament=>(temparament == tembones[temBW.boneIndex3]));
					
				}
				boneWeights.Add(temBW);
				
			}
			
			//合并bindposes,去重复
			Matrix4x4[] tempbindposes = skinmesh.bindposes;
			int Length = tempbindposes.Length;
			for (int ind=0; ind<Length; ind++) 
			{
				int bindindex = bones.FindIndex(temparament=>(temparament == tembones[ind]));
				bindposes[bindindex] = tempbindposes[ind];
			}	
			
			int temtrianglesLength = temtriangles.Length;
			//更新顶点
			int oldcount = vertices.Count;
			for(int temtri = 0;temtri<temtrianglesLength;temtri++)
			{
				temtriangles[temtri]+=oldcount;
			}
			
			
			vertices.AddRange(temvertices);
			
			uvs.AddRange(tempuvs);
			
			triangles.AddRange(temtriangles);
		}
		////合并	bindposes完成
		GameObject newcharactor = new GameObject("newbody");
		
		// Unlike the instance method, the merged object becomes a child of the character being
		// merged.
		newcharactor.transform.parent = oldcharacter.transform;
		
		newcharactor.transform.localScale = Vector3.one;
		
		newcharactor.transform.localPosition = Vector3.zero;
		
		newcharactor.transform.localScale = Vector3.one;
		
		
		Mesh newbodymesh = new Mesh();
		newbodymesh.name = "newbodymesh";
		
		newbodymesh.vertices = vertices.ToArray();
		
		newbodymesh.uv = uvs.ToArray();
		
		newbodymesh.boneWeights = boneWeights.ToArray();
		
		newbodymesh.triangles = triangles.ToArray();
		
		newbodymesh.bindposes = bindposes.ToArray();
		newbodymesh.RecalculateNormals();
		
		newbodymesh.RecalculateBounds();
		
		
		SkinnedMeshRenderer newSkinnedMeshRenderer = newcharactor.AddComponent<SkinnedMeshRenderer>();
		
		newSkinnedMeshRenderer.sharedMesh = newbodymesh;
		
		newSkinnedMeshRenderer.bones = bones.ToArray();
		
		newSkinnedMeshRenderer.material = newMaterial;
		
		newSkinnedMeshRenderer.castShadows = true;
		
		newSkinnedMeshRenderer.receiveShadows = false;
		
		
		// The Animation is read from oldcharacter here, while combineCharacter reads it from this
		// component's object.
		Animation anim = oldcharacter.animation;
		
		if (anim != null) {
			anim.cullingType = AnimationCullingType.BasedOnUserBounds;
		}
		
		for(int num = 0;num<characterskins.Length;num++){
			
			SkinnedMeshRenderer oldskinmesh = characterskins[num];
			
			if (oldskinmesh.gameObject != newcharactor) {
				GameObject.Destroy(oldskinmesh.gameObject);
			}
		}
		
		newcharactor.layer = newcharactor.transform.parent.gameObject.layer;
	}
}
