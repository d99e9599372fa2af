/*
 * Tries out the loader at start. Two loadResouce calls are queued through Sheduler in order, and
 * once its bundle is loaded the second one instantiates the main asset and logs the milliseconds
 * since Start began.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Diagnostics;


public class NewBehaviourScript : MonoBehaviour {
   //提供http服务器的域名和端口号地址 默认为localhost
    string serverDomain = "http://localhost:9612/";
    //需要请求加载的资源列表
    List<string> assetbundleList = new List<string>(){ "Sphere.assetbundle", "Cube.assetbundle"};

    void Start () {
        Stopwatch sw = new Stopwatch();
        sw.Start();
        // This callback is empty; the request only puts that bundle's load ahead in the queue.
        ABResourceMgr.instance.loadResouce("res/effect/SceneEff/objEff/Dependencies/004.png",(ABResource abResource)=>
        {
        });
        ABResourceMgr.instance.loadResouce("objEff.prefab", (ABResource abResource) =>
        {
            GameObject.Instantiate(abResource.mainObj);
            sw.Stop();
            Helper.Log(sw.ElapsedMilliseconds);
        });
    }
	
	void Update () {
	
	}
}
