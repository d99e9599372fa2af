/*
 * Loads a ground area's prefab and its scene data, then parents a skybox under it. OnLoadedXml
 * loads only while the object has no children. It waits for the base scene dependency and
 * instantiates the prefab. When their bundles exist on disk, it also loads pathfinding graphs, a
 * lightmap and light probes. For assets whose names lack "City" and "RY-CZ", it merges layer 9
 * meshes into a 3 by 3 grid of combined meshes, one per material name. It changes the global
 * LightmapSettings, and whether a lightmap loaded decides if combined meshes get their UVs
 * rewritten.
 */
using System;
using UnityEngine;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using Pathfinding.Serialization;
using FallenTitan;
using ZalveFen;

public class FTGroundArea: FTSceneObject
{
	[Serializable]
	[XmlRootAttribute("FTGroundArea")]
	public class Attribute:ObjectAttribute
	{
		[XmlAttribute]
		public string assetName;
	}
	
	private GameObject			m_AreaObj;		//all the ground object
	
	[HideInInspector]
	public Attribute attribute = new Attribute();
	
	private Vector3             mSkyboxScale = new Vector3(200.0f,200.0f,200.0f);
	
	public override FTAttribute GetAttribute ()
	{
		return UpdateTransform (attribute);
	}
	
	public override void SetAttribute(FTAttribute attr)
	{
		base.SetAttribute (attr);
		attribute = attr as Attribute;
	}
    
	/// <summary>
	/// With b false, any AstarPath on this object is destroyed. With b true, graphs load only when
	/// no AstarPath exists yet, so a second call with true adds nothing.
	/// </summary>
	public  IEnumerator openAstar( bool b )
	{
		// Bundle file suffix checked on disk; this matches the ".unity3d" suffix used in
		// OnLoadedXml.
		const string extfile = ".unity3d";
		AstarPath path = this.GetComponent<AstarPath>();
		if(!b)
		{
			if(path !=null)
			{
				UnityEngine.Object.Destroy(path);
			}
		}else if(path == null) 
		{
			// The bundle is checked on disk with the suffix, while the resource load below uses
			// the path without it.
			string asetrfilename = GTResourceManager.GetDataPath() + "model/scene/" + attribute.assetName + "/" + attribute.assetName + "_astar.bytes" +extfile;
			if (System.IO.File.Exists(asetrfilename))
			{
				GTResourceManager.ObjectHolder assetHolder = new GTResourceManager.ObjectHolder ();
				yield return StartCoroutine( GTResourceManager.ResourcesLoadAsync (assetHolder, "model/scene/" + attribute.assetName + "/" + attribute.assetName + "_astar.bytes", typeof(TextAsset)));
				
				if( assetHolder.obj != null )
				{
					AstarPath astar = gameObject.AddComponent<AstarPath>();
					byte[] astarBytes = (assetHolder.obj as TextAsset).bytes;
					
					AstarSerializer sr = new AstarSerializer(astar.astarData);
					
					// Graphs are read only if the serializer accepts the bytes; otherwise the
					// AstarPath is still added, without graphs.
					if (sr.OpenDeserialize(astarBytes))
					{
						astar.astarData.DeserializeGraphsPart(sr);
						sr.CloseDeserialize();
					}
					
					astar.showGraphs=false;
				}    
			}
		}
	}
	
	public GameObject areaObj
	{
		get
		{
			return m_AreaObj;
		}
	}

	/// <summary>
	/// If the object already has children, nothing is loaded and only the skybox is added, at a
	/// zero position. If the prefab fails to instantiate, the coroutine ends before the skybox.
	/// </summary>
	public override IEnumerator OnLoadedXml ()
	{
		const string extfile = ".unity3d";
		Vector3		skyboxpos = Vector3.zero;

		//load assets
		if(transform.childCount == 0)
		{
			GTResourceManager.ObjectHolder holder=new GTResourceManager.ObjectHolder();
			string[] sceneDepend = null;

			
			StringHolder strHolder = new StringHolder();
			// Waits for the base scene name; when one is found, it becomes the prefab's single
			// dependency.
			yield return StartCoroutine(FTSceneBuild.getInstance().GetSceneBase(attribute.assetName, strHolder));

			string sceneBase = strHolder.str;
			if(sceneBase != null)
			{
				sceneDepend = new string[1];
				sceneDepend[0]= sceneBase;
				Helper.Log("get scene depend path :" +sceneDepend);
			}

		    Helper.Log("groudarea.cs 1");
			GTResourceManager.GameObjectHolder h = new GTResourceManager.GameObjectHolder();

	

			
			yield return StartCoroutine(GTResourceManager.CreateGameObjectAsync(h,"model/scene/" + attribute.assetName + "/" + attribute.assetName + ".prefab",false, sceneDepend));
			if(h.obj == null)
			{
				yield break;
			}


			// With the effect flag off, the prefab's child named "<assetName>_AudioSource" is
			// deactivated.
			if(!AudioManager.singleton().effFlag)
			{
				StringBuilder audioChildName = new StringBuilder();
				audioChildName.AppendFormat("{0}_AudioSource", attribute.assetName);
				Transform audioChil = h.obj.transform.Find(audioChildName.ToString());
				if(audioChil != null)
				{
					audioChil.gameObject.SetActive(false);
				}
			}
			
	        // The instance sits at this object's origin, is renamed to the asset name, and is
	        // exposed through areaObj.
	        h.obj.transform.parent = transform;
			h.obj.transform.localPosition = Vector3.zero;
			h.obj.name = attribute.assetName;
			m_AreaObj = h.obj;
			
		    Helper.Log("groudarea.cs 2");
			//load astar
			string asetrfilename = GTResourceManager.GetDataPath() + "model/scene/" + attribute.assetName + "/" + attribute.assetName + "_astar.bytes" +extfile;
			if (System.IO.File.Exists(asetrfilename))
			{
				GTResourceManager.ObjectHolder assetHolder = new GTResourceManager.ObjectHolder ();
				yield return StartCoroutine( GTResourceManager.ResourcesLoadAsync (assetHolder, "model/scene/" + attribute.assetName + "/" + attribute.assetName + "_astar.bytes", typeof(TextAsset)));
				
				if( assetHolder.obj != null )
				{
					AstarPath astar = gameObject.AddComponent<AstarPath>();
					byte[] astarBytes = (assetHolder.obj as TextAsset).bytes;
					
					AstarSerializer sr = new AstarSerializer(astar.astarData);
					
					if (sr.OpenDeserialize(astarBytes))
					{
						astar.astarData.DeserializeGraphsPart(sr);
						sr.CloseDeserialize();
					}
					
					astar.showGraphs=false;
				}    
			}
			
			Helper.Log("groudarea.cs 2.5");
			//load lighting map
			bool useLightmap = false;
			// If the lightmap bundle exists and loads, its texture becomes the only lightmap, in
			// Single mode with linear baked color space. A failed load clears the lightmaps. If
			// the file is absent, the settings are left as they were and useLightmap stays false.
			if (File.Exists(GTResourceManager.GetDataPath() + "model/scene/" + attribute.assetName+"/" + attribute.assetName + "_lightmap.exr" +extfile))
			{
				holder=new GTResourceManager.ObjectHolder();
				Helper.Log("groudarea.cs 2.5.1");
				
				yield return StartCoroutine(GTResourceManager.ResourcesLoadAsync(holder, "model/scene/" + attribute.assetName+"/"+attribute.assetName+"_lightmap.exr", typeof(Texture2D)));
				Helper.Log("groudarea.cs 2.5.2");
				if( holder.obj != null )
				{
					useLightmap = true;
					LightmapData[] maps=new LightmapData[1];
					maps[0]=new LightmapData();
					maps[0].lightmapFar=holder.obj as Texture2D;
					LightmapSettings.lightmaps=maps;
					LightmapSettings.lightmapsMode=LightmapsMode.Single;
					LightmapSettings.bakedColorSpace = ColorSpace.Linear;
				}
				else
				{
					LightmapSettings.lightmaps=null;
				}
			}

            Helper.LogError("OnLoadedXml 3");
			//load lightprobe
			string lightprobesfile = "model/scene/" + attribute.assetName + "/"+attribute.assetName+"_LightProbes.asset" ;
			// Light probes are cleared whenever the bundle is missing or is not LightProbes, so
			// probes from a previous scene do not stay.
			if(File.Exists(GTResourceManager.GetDataPath() + lightprobesfile+extfile))
			{
				holder=new GTResourceManager.ObjectHolder();
				yield return StartCoroutine(GTResourceManager.ResourcesLoadAsync(holder, lightprobesfile, typeof(LightProbes)));

				if( holder.obj != null )
				{
					LightmapSettings.lightProbes = holder.obj as LightProbes;
				}
				else {
					Helper.LogWarning("load LightProbes.asset file is error,the object is not LightProbes");

					LightmapSettings.lightProbes = null;
				}
			}
			else {
				Helper.LogWarning("load LightProbes.asset file error,can not find file");
				
				LightmapSettings.lightProbes = null;
			}
			
			
			Helper.LogError("OnLoadedXml 4");
			//combine mesh
			Bounds bounds = GTModel.GetBounds(gameObject);
			skyboxpos = bounds.center;
			// Asset names containing "City" or "RY-CZ" skip mesh combining; only "City" has its
			// own branch.
			if (!attribute.assetName.Contains("City") && !attribute.assetName.Contains("RY-CZ"))
			{
				Helper.Log("begin combine  scene mesh.....");
				DateTime start = DateTime.Now;
				Helper.Log(start);
				DateTime now = DateTime.Now;
				Helper.Log((now - start).TotalMilliseconds);
				start = now;
				int groupWidth = 3, groupHeight = 3;
				List<MeshFilter>[] groups = new List<MeshFilter>[groupWidth * groupHeight];
				for (int i = 0; i < groups.Length; i++)
				{
					groups[i] = new List<MeshFilter>();
				}
				
				now = DateTime.Now;
				Helper.Log((now - start).TotalMilliseconds);
				start = now;
				MeshRenderer[] meshRenderers = GetComponentsInChildren<MeshRenderer>();
				now = DateTime.Now;
				Helper.Log((now - start).TotalMilliseconds);
				start = now;
				// With zero or one renderer, nothing is grouped.
				if (meshRenderers != null && meshRenderers.Length > 1)
				{
					for (int i = 0; i < meshRenderers.Length; i++)
					{
						int layer=meshRenderers[i].gameObject.layer;
						if(9!=layer)
						{
							continue;
						}
						Vector3 center = meshRenderers[i].bounds.center;
						bool added = false;
						for (int j = 0; j < groupHeight; j++)
						{
							for (int k = 0; k < groupWidth; k++)
							{
								// Cells are half-open. With bounds.min.x 0 and size.x 30, the
								// columns are [0,10), [10,20) and [20,30). A center at x 25, z 5
								// gives k 2, j 0 and cell 2. A center exactly on the maximum edge
								// fits no cell, so that renderer is neither combined nor hidden.
								if (center.x >= bounds.min.x + bounds.size.x / groupWidth * k &&
								    center.x < bounds.min.x + bounds.size.x / groupWidth * (k + 1))
								{
									if (center.z >= bounds.min.z + bounds.size.z / groupHeight * j &&
									    center.z < bounds.min.z + bounds.size.z / groupHeight * (j + 1))
									{
										groups[j * groupWidth + k].Add(meshRenderers[i].GetComponent<MeshFilter>());
										added = true;
										break;
									}
								}
							}
							
							if (added)
							{
								break;
							}
						}
					}
				}
				now = DateTime.Now;
				Helper.Log((now - start).TotalMilliseconds);
				start = now;
			
				for (int i = 0; i < groups.Length; i++)
				{
					MeshFilter[] meshFilterss = groups[i].ToArray();
					Dictionary<string, List<Material>> mats = new Dictionary<string, List<Material>>();
					Dictionary<string, List<CombineInstance>> combines = new Dictionary<string, List<CombineInstance>>();
					for (int j = 0; j < meshFilterss.Length; j++)
					{
						CombineInstance combine = new CombineInstance();
						combine.mesh = meshFilterss[j].mesh;
						combine.transform = meshFilterss[j].transform.localToWorldMatrix;
						// Each source object is deactivated once queued, so only the combined mesh
						// draws it.
						meshFilterss[j].gameObject.SetActive(false);
                        
                        
                        MeshRenderer render = meshFilterss[j].GetComponent<MeshRenderer>();
					    
					    Material	mat = render.sharedMaterial;
					    
						if(useLightmap)
						{
                            Vector2[] uv2 = combine.mesh.uv2;
						    
						    for (int k = 0; k < uv2.Length; k++)
						    {
								//render.lightmapScaleOffset: x*uv1.X + z, y*uv1.y + w
						    	if(render.lightmapIndex<=0)
						    	{
						        	float x = render.lightmapTilingOffset.z + uv2[k].x * render.lightmapTilingOffset.x;
						        	float y = render.lightmapTilingOffset.w + uv2[k].y * render.lightmapTilingOffset.y;
						        	uv2[k].Set(x, y);
						    	}
						    	else if(render.lightmapIndex>0)
						    	{
						    		Helper.LogError("lightmapIndex is "+render.lightmapIndex+", not support multiple lightmap!!!");
						    	}
						    }
	                         
						    combine.mesh.uv2 = uv2;
	                    
						}
						
					
						// Meshes are bucketed by material name, so different materials that share
						// a name are merged and drawn with the first one.
						if (mats.ContainsKey(mat.name))
						{
							mats[mat.name].Add(mat);
							combines[mat.name].Add(combine);
						
						}
						else
						{
							List<Material> mat_list = new List<Material>();
							mat_list.Add(mat);
							
							List<CombineInstance> combine_list = new List<CombineInstance>();
							combine_list.Add(combine);
							
							mats[mat.name] = mat_list;
							combines[mat.name] = combine_list;
						}
					}
					
					// Each cell gets one "group <i>" object holding one child per material name,
					// even when the cell is empty.
					GameObject mat_obj = new GameObject("group " + i.ToString());
					mat_obj.transform.parent = gameObject.transform;
					mat_obj.layer = gameObject.layer;
		
					mat_obj.layer=9;
					foreach (KeyValuePair<string, List<Material>> pair in mats)
					{
						GameObject mesh_obj = new GameObject(pair.Key);
						mesh_obj.transform.parent = mat_obj.transform;
						mesh_obj.layer = mat_obj.layer;
						
						mesh_obj.layer=9;
						MeshFilter filter = mesh_obj.AddComponent<MeshFilter>();
						filter.mesh = new Mesh();
						// Both flags are true: submeshes merge, and each source's
						// localToWorldMatrix bakes its world placement into the vertices.
						filter.mesh.CombineMeshes(combines[pair.Key].ToArray(), true, true);
						
						MeshRenderer render = mesh_obj.AddComponent<MeshRenderer>();
						render.sharedMaterial = pair.Value[0];
						render.castShadows	=	false;
						render.receiveShadows	=	true;
						// Combined renderers receive but do not cast shadows; with a lightmap,
						// they point at index 0.
						if(useLightmap)
						{
							render.lightmapIndex = 0;
						}
					}
				}
				now = DateTime.Now;
				Helper.Log((now - start).TotalMilliseconds);
				start = now;
			}
			else if(attribute.assetName.Contains("City"))
			{
				FTSceneMain mainScene=FTSceneManager.GetManager().getMainScene();
				if(mainScene!=null&&m_AreaObj!=null)
				{
					Transform sceneEff=m_AreaObj.transform.Find("sence effect");
					if(sceneEff!=null)
					{
						// Registers "sence effect" with the main scene once for each child named
						// "xinfeng".
						for(int index=0;index!=sceneEff.childCount;++index)
						{
							Transform eff=sceneEff.GetChild(index);
							if(string.Equals(eff.name,"xinfeng"))
							{
								mainScene.registerLetterEff(sceneEff.gameObject);
							}
						}
					}
				}
			}
		  }
		
		string skyboxpath = "model/skyBox/skyBox.prefab";
		GTResourceManager.ObjectHolder skyboxholder = new GTResourceManager.ObjectHolder ();
			yield return StartCoroutine( GTResourceManager.ResourcesLoadAsync (skyboxholder, skyboxpath, typeof(GameObject)));
		
		// Placed at skyboxpos, the area bounds center when the prefab loaded in this call, and
		// scaled by mSkyboxScale.
		if(skyboxholder.obj != null)
		{
			GameObject skybox=GameObject.Instantiate(skyboxholder.obj) as GameObject;
			Transform skytrs=skybox.transform;
			skytrs.parent=transform;
			skytrs.localPosition=skyboxpos;
			skytrs.localScale=mSkyboxScale;
			yield break;
		}
		else
		{
			Helper.LogWarning("load skybox failed ,can not find mainobject:" );
			yield return 0;
		}
	}
	
}
