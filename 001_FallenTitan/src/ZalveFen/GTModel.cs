/*
 * Wraps one scene object, such as a character or a building, as a plain class around a GameObject.
 * Load and CreatePlane are coroutines that wait on GTResourceManager work started through
 * FTSceneManager's coroutine host, then store the result in gameObject. Destroy removes that
 * object immediately. The static GetBounds merges the world-space boxes of an object's renderers,
 * leaving out a ground area's sceneEffect subtree. CreatePlane builds a textured quad placed in
 * front of a camera, sized in fractions of its view.
 */
using UnityEngine;
using System.Collections;

namespace ZalveFen
{
    /// <summary>
    /// 对应于场景中的一个个体，如人物、NPC，具体的一个场景建筑等。
    /// </summary>
    public class GTModel
    {
        /// <summary>
        /// Null until Load or CreatePlane assigns it. Destroy does not reset it.
        /// </summary>
        public GameObject gameObject ;
        public string assetName;

        public GTModel()
        {
        }

        /// <summary>
        /// 加载模型资源，根据提供的名字加载对应资源。
        /// </summary>
        /// <param name='name'>
        /// 只提供类似于"avatar_guangminghu_01"的形式，不要加路径和后缀。
        /// </param>
        public virtual IEnumerator Load(string name)
        {
            GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
            // Runs on FTSceneManager's host because this class is not a MonoBehaviour and cannot
            // start coroutines itself. Resources are cached (true). If the load fails, gameObject
            // ends up null.
            yield return FTSceneManager.GetManager().StartCoroutine( GTResourceManager.CreateGameObjectAsync(holder, name, true));
            gameObject = holder.obj;
            assetName = name;

            yield return 0;
        }

        /// <summary>
        /// 销毁模型。
        /// </summary>
        public virtual void Destroy()
        {
           // DestroyImmediate removes the object now rather than at the end of the frame. The
           // gameObject field still refers to the destroyed object afterwards.
           GameObject.DestroyImmediate(gameObject);
        }

        /// <summary>
        /// 获取出对应的包围盒。
        /// </summary>
        /// <returns>
        /// The bounds.
        /// </returns>
        public static Bounds GetBounds(GameObject obj)
        {
            // Starts at the opposite extremes so that the first counted renderer sets both
            // corners. If no renderer is counted, the result has a center of 0 and an infinite
            // negative size.
            Vector3 min = new Vector3(float.MaxValue,float.MaxValue,float.MaxValue);
            Vector3 max = new Vector3(float.MinValue,float.MinValue,float.MinValue);

            // Includes renderers on inactive children.
            Renderer[] renderers = obj.GetComponentsInChildren<Renderer>(true);
            Transform sceneEffectTrans = null ;
            
            FTGroundArea ga = obj.transform.GetComponent<FTGroundArea>();
            if( ga != null )
                sceneEffectTrans = obj.transform.Find(ga.attribute.assetName + "/sceneEffect");

            foreach (Renderer renderer in renderers)
            {
                // Checks up to two parents; missing parents near the root are skipped.
                if( sceneEffectTrans != null && (renderer.transform.IsChildOf(sceneEffectTrans) || (renderer.transform.parent != null && renderer.transform.parent.IsChildOf(sceneEffectTrans)) || (renderer.transform.parent != null && renderer.transform.parent.parent != null && renderer.transform.parent.parent.IsChildOf(sceneEffectTrans)) ) )
                {
                    continue ;
                }
                
                // renderer.bounds is a world-space axis-aligned box, so the merged result is also
                // world-space.
                if (renderer.bounds.min.x < min.x)
                {
                    min.x = renderer.bounds.min.x;
                }
                if (renderer.bounds.min.y < min.y)
                {
                    min.y = renderer.bounds.min.y;
                }
                if (renderer.bounds.min.z < min.z)
                {
                    min.z = renderer.bounds.min.z;
                }
                if (renderer.bounds.max.x > max.x)
                {
                    max.x = renderer.bounds.max.x;
                }
                if (renderer.bounds.max.y > max.y)
                {
                    max.y = renderer.bounds.max.y;
                }
                if (renderer.bounds.max.z > max.z)
                {
                    max.z = renderer.bounds.max.z;
                }
            }
            // The box is built from center and size. For example, min (0,0,0) and max (2,4,6) give
            // center (1,2,3) and size (2,4,6).
            return new Bounds((min + max) / 2, max - min);
        }
        /// <summary>
        /// 创建一个图片平面。
        /// </summary>
        /// <param name='name'>
        /// 对象名字。
        /// </param>
        /// <param name='destRelative'>
        /// 目标矩阵，相对屏幕的大小，
        /// </param>
        /// <param name='srcRelative'>
        /// 图片的相对位置，
        /// </param>
        /// <param name='textureName'>
        /// 图片文件名。
        /// </param>
        /// <param name='distance'>
        /// 图片距离camera的距离
        /// </param>
        /// <param name='camera'>
        /// 图片所面向的camera
        /// </param>
        public IEnumerator CreatePlane(string name, Rect destRelative, Rect srcRelative, string textureName , float distance , Camera camera)
        {
            // The GameObject is created before the texture load. If the load fails, texture is
            // null and the plane is drawn without one.
            gameObject = new GameObject(name);
            
            GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();
            yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.ResourcesLoadAsync(holder, textureName, typeof(Texture)));
            Texture texture = holder.obj as Texture;
                  
            MeshFilter meshFilter = gameObject.AddComponent<MeshFilter>();

            Rect dest_ = new Rect(destRelative);
            // This is the full visible height at the given distance, 2·d·tan(fov/2). For example,
            // a fov of 60 at d = 10 gives about 11.55.
            float zoom = Mathf.Tan(camera.fieldOfView/2 * Mathf.PI/180) * distance * 2;
            // Corners come from destRelative in view fractions, with y running downward. The
            // transform below turns these into world units.
            Vector3[] vertices = {
                new Vector3(dest_.x,dest_.y,0),
                new Vector3(dest_.x + dest_.width ,dest_.y , 0),
                new Vector3(dest_.x + dest_.width ,dest_.y + dest_.height ,0),
                new Vector3(dest_.x,dest_.y + dest_.height ,0),
            };
             // V is flipped with 1 - y because srcRelative is measured from the top of the image.
             // For example, src (0,0,1,1) gives corner UVs (0,1), (1,1), (1,0) and (0,0).
             Vector2[] uvs = {
                new Vector2(srcRelative.x,1-srcRelative.y),
                new Vector2(srcRelative.x + srcRelative.width ,1-srcRelative.y),
                new Vector2(srcRelative.x + srcRelative.width,1 - (srcRelative.y + srcRelative.height)),
                new Vector2(srcRelative.x,1 -(srcRelative.y + srcRelative.height)),
            };

            // Two triangles share vertices 0 and 2 to cover the rectangle.
            int[] triangles = { 
                0,2,1,
                0,3,2,
            };
            Vector3[] normals = {
            new Vector3(0,0,-1),
            new Vector3(0,0,-1),
            new Vector3(0,0,-1),
            new Vector3(0,0,-1),
            };
            Mesh mesh = new Mesh();
            mesh.vertices = vertices;
            mesh.uv = uvs;
            mesh.triangles =triangles;
            mesh.normals = normals;
            meshFilter.mesh = mesh;
            gameObject.transform.localPosition = Vector3.zero;
            gameObject.transform.position = camera.transform.position + camera.transform.forward * distance ;
            // X is scaled by the view width and Y by the negative view height, so a dest rect of
            // (0,0,1,1) spans the whole view, with dest y pointing down the screen.
            gameObject.transform.localScale = new Vector3(zoom * camera.aspect ,-zoom ,1) ;
            // Shifts by half the width left and half the height up in camera space, moving dest
            // (0,0) to the view's top-left corner.
            gameObject.transform.Translate(- zoom * camera.aspect  / 2,zoom / 2,0,camera.transform);
            gameObject.transform.forward = camera.transform.forward;
            gameObject.transform.up = camera.transform.up;
            gameObject.transform.right = camera.transform.right;
            MeshRenderer meshRenderer = gameObject.AddComponent<MeshRenderer>();
            
            
            meshRenderer.castShadows = false;
            meshRenderer.receiveShadows = false;
            meshRenderer.useLightProbes = true;
            // Each call creates a new Diffuse material for this plane.
            meshRenderer.material = new Material(Shader.Find("Diffuse"));
            meshRenderer.material.mainTexture = texture;
            
            yield return 0;
        }
    }
}
