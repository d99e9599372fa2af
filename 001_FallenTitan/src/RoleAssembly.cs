/*
 * Builds a character body asynchronously from the XML element stored for an id. It instantiates
 * the base prefab named by the "base" attribute and optionally replaces the first
 * SkinnedMeshRenderer's main texture with the "texture" file. Then, for each child element, it
 * loads a part through PartCreater and parents it under the model node named after that element.
 * getBody runs as a coroutine on the scene manager, calls readXml once before looking up the id,
 * and returns its result through the caller's holder.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using FallenTitan;
using System.Xml;
using ZalveFen;

class RoleAssembly
{
	#region singleton
	private RoleAssembly(){}
	private static RoleAssembly m_Singleton = null;

	public static RoleAssembly singleton()
	{
		if (m_Singleton == null)
		{
			m_Singleton = new RoleAssembly();
		}
		return m_Singleton;
	}
	#endregion

	private Dictionary<int, XmlElement> m_ConfigData = new Dictionary<int, XmlElement>();
	private bool m_IsLoad = false;

	private IEnumerator readXml()
	{
		yield break;
	}

	public IEnumerator getBody(int id, ZalveFen.GTResourceManager.GameObjectHolder holder)
	{
		if (!m_IsLoad)
		{
			yield return FTSceneManager.GetManager().StartCoroutine(readXml());
			m_IsLoad = true;
		}
		
		XmlElement xmlData = null;
		// For an unknown id it yields one frame, then skips the body because xmlData stays null,
		// and holder is never filled.
		if (!m_ConfigData.TryGetValue(id, out xmlData))
		{
			yield return 0;
		}
		
		if(xmlData != null)
		{
			// Setup Base
			if (!xmlData.HasAttribute("base"))
			{
				yield break;
			}
			string modelName = xmlData.GetAttribute("base");
		
			// For example, base "ogre" gives "anim/monster/base/ogre/ogre.prefab".
			string modelFile = "anim/monster/base/" + modelName + "/" + modelName + ".prefab";
			yield return FTSceneManager.GetManager().StartCoroutine(ZalveFen.GTResourceManager.CreateGameObjectAsync( holder,  modelFile , true));
			if (holder.obj == null)
			{
				Helper.LogError("role base model name error!model id=" + id);
				yield break;
			}
			// Uses the first skinned renderer among the children. If there is none, setup stops,
			// but the loaded model stays in holder.
			SkinnedMeshRenderer mesh = holder.obj.GetComponentInChildren<SkinnedMeshRenderer>();
			if (mesh == null)
			{
				Helper.LogError("role model has not mesh render!model id=" + id);
				yield break;
			}
			
			// Setup Skin
			string textureName = xmlData.GetAttribute("texture");
			if (!string.IsNullOrEmpty(textureName))
			{
				string textureFile = "anim/monster/texture/"+textureName+".png";
				ZalveFen.GTResourceManager.ObjectHolder textureHodler = new ZalveFen.GTResourceManager.ObjectHolder();
				yield return FTSceneManager.GetManager().StartCoroutine(ZalveFen.GTResourceManager.ResourcesLoadAsync(textureHodler, textureFile, typeof(Texture)));
				if (textureHodler.obj == null)
				{
					Helper.LogError("role model texture name error!model id=" + id);
				}
				else
				{
					Texture texture = textureHodler.obj as Texture;
					// Renderer.material returns this renderer's own material instance, so other
					// objects keep their texture.
					mesh.material.mainTexture = texture;
				}
			}
			
			// 局部装饰
			// Setup Decorations.
			foreach(XmlNode node in xmlData)
			{
				XmlElement decorationData = node as XmlElement;
				string parentNodeName = decorationData.Name;
				// A missing parent node skips only that decoration.
				GameObject parent = Helper.findChild(holder.obj, parentNodeName);
				if (parent == null)
				{
					Helper.LogError("don't have role decoration parent node,id=" + id + ",node name=" + parentNodeName);
					continue;
				}
				
				string decoration = decorationData.GetAttribute("mesh");
				ZalveFen.GTResourceManager.GameObjectHolder decorationHodler = new ZalveFen.GTResourceManager.GameObjectHolder();
				// Parts load one after another, and each waits for the previous one to finish.
				yield return FTSceneManager.GetManager().StartCoroutine(PartCreater.singleton().createPart(decoration,decorationHodler));
				if (decorationHodler.obj == null)
				{
					Helper.LogError("role decoration name error!,id=" + id
						+ ",decoration name=" + decoration);
				}
				else
				{
					// Setting transform.parent keeps the part's world position rather than
					// resetting its local offset.
					decorationHodler.obj.transform.parent = parent.transform;
				}
			}
		}
	}
}
