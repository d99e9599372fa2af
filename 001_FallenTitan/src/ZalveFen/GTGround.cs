/*
 * Loads a scene background. The constructor replaces global ambient light and lightmap settings
 * with one lightmap loaded from Resources. The Load coroutine instantiates the ground prefab and a
 * companion "_colliders.fbx" object, and parents the colliders under the ground. It then points
 * every mesh renderer at lightmap 0, and orders the "ground_" meshes by height through their
 * render queues.
 */
using UnityEngine;
using System.Collections;

namespace ZalveFen
{
    /// <summary>
    /// 场景背景。
    /// </summary>
    public class GTGround : GTModel
    {
        /// <summary>
        /// Sets ambient light, the lightmap array and lightmap modes globally.
        /// </summary>
        public GTGround()
        {
            // Every new GTGround rewrites these global settings and discards any lightmaps set
            // earlier. The single-entry array is why Load gives every mesh lightmapIndex 0.
            RenderSettings.ambientLight = Color.white;
            LightmapData[] datas = new LightmapData[1];
            datas[0] = new LightmapData();
            datas[0].lightmapFar = Resources.Load("test/LightmapFar-2", typeof(Texture)) as Texture2D;
            LightmapSettings.lightmaps = datas;
            LightmapSettings.lightmapsMode = LightmapsMode.Single;
            LightmapSettings.bakedColorSpace = ColorSpace.Linear;
        }

        /// <summary>
        /// 应用名字。
        /// </summary>
        /// <value>
        /// 地面文件。
        /// </value>
        public override IEnumerator Load(string name)
        {
            GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
            // One holder is reused for both loads. After the second call, holder.obj is the
            // collider object, while this.gameObject keeps the ground from the first call.
            yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsync(holder, name + ".prefab" , false));
            this.gameObject = holder.obj;
            yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsync(holder, name + "_colliders.fbx" , false));
            // Both assets are expected to load; holder.obj is used here without a null check.
            holder.obj.transform.parent = gameObject.transform;
            holder.obj.name = "colliders";
            // This also collects the collider meshes that were just parented under the ground.
            MeshRenderer[] meshes = gameObject.GetComponentsInChildren<MeshRenderer>();
            System.Collections.Generic.List<MeshRenderer> grounds = new System.Collections.Generic.List<MeshRenderer>();
            foreach (MeshRenderer mesh in meshes)
            {
                if(mesh.name.StartsWith("ground_"))
                {
                    grounds.Add(mesh);
                }
                mesh.lightmapIndex = 0 ;
            }
            
            // Sorted by ascending world y, each ground then draws one render-queue step after the
            // one below it. For example, grounds at y 0, 1 and 2 with a starting queue of 2000 end
            // up at 2000, 2001 and 2002. Because sharedMaterial is changed, grounds sharing a
            // material also share the change.
            grounds.Sort(GroundComparison);
            for (int i = 1; i < grounds.Count; i++)
            {
                grounds[i].sharedMaterial.renderQueue = grounds[i-1].sharedMaterial.renderQueue +1;
            }
            yield return 0;
        }

        private int GroundComparison(MeshRenderer g1, MeshRenderer g2)
        {
            // Reduced to -1, 0 or 1 instead of cast to int, so that differences below 1 are not
            // truncated to 0 and treated as equal.
            float a = g1.transform.position.y - g2.transform.position.y ;
            if (a < 0)
                return -1;
            if (a > 0)
                return 1;
            return 0;
        }
    }
}
