/*
 * Loads and tracks the game's UI windows and dialogs through static state. At startup
 * LoadUIDependAssets reads the UI build description and loads shared asset bundles. Windows are
 * created either asynchronously through the resource manager (OpenWindow) or synchronously from
 * Resources (the dialog helpers). Both paths go through LoadWindow, which attaches the window
 * component, fixes scale, buttons, fonts and the UI camera, and leaves the window disabled. Opened
 * windows go into type_list, which conflict closing and name lookups search. Main-scene Window and
 * SubWindow names go into m_wind, which drives the black backdrop. CloseWindow removes a window
 * from type_list, fires the one-shot close callback, unregisters it from its scene and destroys
 * it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;
using ZalveFen;
using PBMessage;
using ProtoBuf;

using FallenTitan;

namespace ZalveFen
{
	/// <summary>
	/// UI窗口管理类。
	/// </summary>
	public class GTWindowManager
	{
		/// <summary>
		/// Names of Window and SubWindow layer windows opened in the main scene outside battle.
		/// Names with no matching child under the main scene are pruned on each such open.
		/// UnloadDependAssets hides the black backdrop once this list becomes empty.
		/// </summary>
		private static List<string> m_wind = new List<string>() ;

		//被关闭的窗口
		private static CloseWindowCallback closeCallBack;
		/// <summary>
		/// closeWin and closeCallBack form a one-shot close hook. CloseWindow fires closeCallBack
		/// when it closes closeWin, or when it closes any window while closeWin is null, and then
		/// clears both.
		/// </summary>
		private static GTWindow closeWin;

        //被隐藏掉的窗口
        private static GTWindow hideWin;


        /// <summary>
        /// Called with the new window after it is loaded, enabled and renamed, and before it is
        /// added to type_list.
        /// </summary>
        public delegate void OpenWindowCallback(GTWindow window);
		public delegate void CloseWindowCallback();

		/// <summary>
		/// Carries the result out of the LoadWindowAsync coroutine, because an iterator method
		/// cannot return a value; win is set when loading ends.
		/// </summary>
		public class WindowHolder
		{
			public GTWindow win;
		}

		//所有ui镜头的cull mask都和ui分别到同一层。
		public static readonly int UI_CAMERA_DEPTH_BASE = 100;

		//缩放后的字体名称
		private static string mFontName;
		//缩放后的字体
		private static Font mFont;

		//解析ngui的build文件，所有窗口可能需要加载的资源
		private static List<FTUIBuild.Prefab> mUIPrefabs;
		//窗口名称和窗口加载代码的映射。
		private static Dictionary<string, FTUIBuild.Prefab> mUIPrefabsDic;

		//窗口可能会用到的公共资源,场景切换时释放
		private static Dictionary<string, AssetBundle> mUIDependPublicAssets;

		//用来判定当前是否处于某个窗口的打开过程中。
		private static bool mOpeningWindow = false;

		//窗口可能会用到的非公共资源，窗口关闭时释放
		private static Dictionary<string, AssetBundle> mUIDependAssets;

		//UI依赖的公共资源加载完成
		private static bool mDependComplete = false;

		/// <summary>
		/// Windows opened by OpenWindowAsync and by the dialog helpers. CloseUiConflict,
		/// GetWinState and GetOpenWin search it by game object name, and DestroyCacheOnClose
		/// removes entries by name.
		/// </summary>
		private static List<GTWindow> type_list = new List<GTWindow>();
		/// <summary>
		/// Fonts, keyed by ToString, whose size LoadWindow has already adjusted, so a font shared
		/// by many windows is scaled once. Example: size 20 at screenScale 1.5 becomes 30 for the
		/// first window; without this list a second window would push it to 45.
		/// </summary>
		private static List<string> m_ScaleFont = new List<string>();

		//externel：menuScreen，移除窗口资源
		public static bool clearwind()
		{
			// Forgets only the recorded main-scene window names. It does not close any window or
			// hide the backdrop, and it always returns true.
			m_wind.Clear();

			return true;
		}


        /// <summary>
        /// The `as` cast leaves mFont null when nothing at that Resources path loads as a Font.
        /// LoadWindow and CreateUIGameObjectAsync assign mFont to labels later, so this must run
        /// before windows open for them to get this font.
        /// </summary>
        public static void SetFontName(string name)
        {
            mFontName = name;
            mFont = Resources.Load(mFontName, typeof(Font)) as Font;
        }

		/// <summary>
		/// 加载每个窗口可能会用到的资源，包括和谐的特效、声音、字体等等。
		/// </summary>
		public static IEnumerator LoadUIDependAssets()
		{	
			//下载ui build文件，里面记录了每个窗口依赖的资源
			GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();
			// Waits for the resource coroutine to finish; only then does holder.obj hold the build
			// file.
			yield return FTSceneManager.GetManager().StartCoroutine(
				GTResourceManager.ResourcesLoadAsync(holder,"text/ui build.xml",typeof(TextAsset)));

			TextAsset textAsset = holder.obj as TextAsset;
			// The parsed prefab list feeds both the name-to-prefab dictionary built next and the
			// public asset list.
			mUIPrefabs = FTUIBuild.LoadFromXml(textAsset.text);
			mUIPrefabsDic = new Dictionary<string, FTUIBuild.Prefab>();
			FTUIBuild.BuildParentsDic(mUIPrefabs,mUIPrefabsDic,null);



			//下载公共资源
			string[] publics = FTUIBuild.GetPublicAssets(mUIPrefabs);
			// Both bundle dictionaries are recreated here. LoadDependAssets calls ContainsKey on
			// mUIDependAssets, so it throws until this coroutine has run this far.
			mUIDependPublicAssets = new Dictionary<string, AssetBundle>();
			mUIDependAssets = new Dictionary<string, AssetBundle>();
			foreach(string dependFile in publics)
			{
				// A file listed twice is loaded once. A file whose request comes back null is
				// skipped and not recorded.
				if (!mUIDependPublicAssets.ContainsKey(dependFile))
				{
					AssetBundleCreateRequest request = GTResourceManager.LoadAssetBundle(dependFile);
					if (request != null)
					{
						yield return request;
						mUIDependPublicAssets.Add(dependFile, request.assetBundle);
					}
				}
			}
			
			// Set only after every public bundle request has been awaited.
			mDependComplete = true;
		}

		/// <summary>
		/// 释放所有公共资源，一般用于切换场景的时候。
		/// </summary>
		public static void UnloadAllUIDependAssets()
		{
			// Unload(false) releases each bundle but keeps objects already loaded from it. The
			// per-window dictionary mUIDependAssets is not touched here.
			if (mUIDependPublicAssets!=null)
			{
				foreach(KeyValuePair<string,AssetBundle> abPair in mUIDependPublicAssets)
				{
					Helper.Log("unload "+abPair.Key);
					abPair.Value.Unload(false);
				}
				
				
				mUIDependPublicAssets.Clear();
			}
		}

		/// <summary>
		/// Shared setup for the async and Resources paths. winType must derive from GTWindow,
		/// otherwise the `as` cast yields null and the next line throws. The window is returned
		/// disabled, so callers decide when it becomes visible.
		/// </summary>
		static private GTWindow LoadWindow(GameObject ui, GTScene scene, GTWindow.WindowLayer layer, Type winType,bool stopBackLayerEvent)
		{
			GTWindow win = ui.AddComponent(winType) as GTWindow;
			win.winLayer = layer;
			win.scene = scene;
			win.stopBackLayerEvent = stopBackLayerEvent;
			// Callers that track windows rename the root afterwards to the prefab path with
			// underscores.
			ui.name = "ui";
			// With a null scene the window stays at the hierarchy root and is not registered, so
			// HasTypeOfWindow cannot see it.
			if (scene != null) 
			{
				ui.transform.parent = scene.transform;
				scene.AddWindow(win);
			}

			UIRoot root = ui.GetComponent<UIRoot>();
			if (root != null)
			{
				// Scale 2/activeHeight makes the full design height span 2 world units, which is
				// exactly the view height of an orthographic camera of size 1. Example:
				// activeHeight 640 gives 0.003125. A height of zero or less leaves the scale
				// unchanged.
				float h = root.activeHeight;
				if(h>0)
				{
					float fNewScale = 2f / h;
					Vector3 curLocalScale = ui.transform.localScale;
					// The scale is written only when some axis differs from the target by more
					// than float.Epsilon.
					if(Mathf.Abs(curLocalScale.x - fNewScale) > float.Epsilon ||
					   Mathf.Abs(curLocalScale.y - fNewScale) > float.Epsilon ||
					   Mathf.Abs(curLocalScale.z - fNewScale) > float.Epsilon)
					{
						ui.transform.localScale = new Vector3(fNewScale, fNewScale, fNewScale);
					}				
				}		
			}

			//替换图钮按键
			UIImageButton [] buttons = ui.GetComponentsInChildren<UIImageButton>(true);
			if (buttons!=null)
			{
				foreach(UIImageButton btn in buttons)
				{
					// Each NGUI image button, inactive ones included, is swapped for
					// GTUIImageButton carrying the same target and sprite names. The old component
					// is destroyed at the end of the frame.
					GTUIImageButton newBtn = btn.gameObject.AddComponent<GTUIImageButton>();
					newBtn.target = btn.target;
					newBtn.normalSprite = btn.normalSprite;
					newBtn.hoverSprite = btn.hoverSprite;
					newBtn.pressedSprite = btn.pressedSprite;
					GameObject.Destroy(btn);
				}
			}

			//替换字体
			UILabel[] labels = ui.GetComponentsInChildren<UILabel>(true);
			if (labels != null)
			{
				foreach (UILabel label in labels)
				{

					//ttf字体才进行更换
					if (label.font != null && 
					    !(m_ScaleFont.Contains(label.font.ToString())))
					{
						if (label.font != null && label.font.dynamicFontStyle != FontStyle.Normal)
						{
							//替换
							label.font.dynamicFont = mFont;
						}

						//根据屏幕的缩放比调整字体大小
						if(FTSceneManager.screenScale > 1)
						{
							label.font.dynamicFontSize = (int) (label.font.dynamicFontSize * FTSceneManager.screenScale);
						}

						// The font is recorded even when it was not scaled, so a later rise in
						// screenScale will not resize it.
						m_ScaleFont.Add(label.font.ToString());
					}
				}
			}


			//修正ui相机的cull mask
			Camera uiCamera = ui.GetComponentInChildren<UICamera>().GetComponent<Camera>();
			if (uiCamera != null)
			{
				uiCamera.cullingMask = GTSceneManager.GetLayerMask(GTSceneManager.LAYER.UI);
				uiCamera.depth = UI_CAMERA_DEPTH_BASE;
				uiCamera.orthographicSize = 1 / FTSceneManager.screenScale;
				ui.layer = GTSceneManager.GetLayer(GTSceneManager.LAYER.UI);

				GTSceneManager.SetLayerRecursively(uiCamera.gameObject, ui.layer);
			}

			//删除窗口中的听筒
			AudioListener[] listeners = ui.GetComponentsInChildren<AudioListener>(true);
			if (listeners != null)
			{
				foreach (AudioListener listener in listeners)
				{
					UnityEngine.Object.Destroy(listener);
				}
			}

			win.Enable(false);
			
			return win;
		}

		/// <summary>
		/// Creates the prefab through the resource manager's UI loader, runs LoadWindow, and hands
		/// the window back through holder.win.
		/// </summary>
		private static IEnumerator LoadWindowAsync(WindowHolder holder,GTScene scene, string prefabPath, GTWindow.WindowLayer layer, Type winType, bool stopBackLayerEvent)
		{
			GTResourceManager.GameObjectHolder uiHolder = new GTResourceManager.GameObjectHolder();
			yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateUIGameObjectAsync(uiHolder, prefabPath + ".prefab", false));

			GameObject ui = uiHolder.obj;

			if (ui == null)
			{
				Helper.LogError("load window error:" + prefabPath);
				yield return 0;
			}

			holder.win = LoadWindow(ui, scene, layer, winType, stopBackLayerEvent);

		}
		
		/// <summary>
		/// Uses the plain GTWindow type and stops events for layers behind. Run it with
		/// StartCoroutine and read holder.win after it finishes.
		/// </summary>
		public static IEnumerator LoadWindowAsync(WindowHolder holder, GTScene scene, string prefabPath, GTWindow.WindowLayer layer)
		{
			return LoadWindowAsync(holder, scene, prefabPath, layer, typeof(GTWindow), true);
		}
			
		/// <summary>
		/// Synchronous path: prefabPath is a Resources path without extension. The window comes
		/// back disabled, and the dialog helpers enable it themselves.
		/// </summary>
		public static GTWindow LoadWindowFromResources(GTScene scene, string prefabPath, GTWindow.WindowLayer layer, Type winType, bool stopBackLayerEvent)
		{
			GameObject ui = UnityEngine.Object.Instantiate(Resources.Load(prefabPath, typeof(GameObject))) as GameObject;
			GTWindow win = LoadWindow(ui, scene, layer, winType, stopBackLayerEvent);
			
			return win;
		}

		/// <summary>
		/// 打开一个窗口，这是打开窗口的入口。
		/// </summary>
		/// <param name="scene">窗口载入的场景，不传的话载入静态场景</param>
		/// <param name="prefabPath">窗口的prefab路径</param>
		/// <param name="winType">窗口类型，必须是 windowBase 的继承类型。如果有自己的逻辑，需要继承GTWindow</param>
		public static void OpenWindow(GTScene scene, string prefabPath, GTWindow.WindowLayer layer, Type winType)
		{
            // The overload chain defaults to no callback, an initially enabled window and
            // stopBackLayerEvent true.
            OpenWindow(scene, prefabPath, layer, winType, null);
		}
		
		public static void OpenWindow(GTScene scene, string prefabPath, GTWindow.WindowLayer layer, Type winType, OpenWindowCallback callback)
		{
            OpenWindow(scene, prefabPath, layer, winType, callback, true);
		}

        public static void OpenWindow(GTScene scene, string prefabPath, GTWindow.WindowLayer layer, Type winType, OpenWindowCallback callback, bool initialEnable)
        {
            OpenWindow(scene, prefabPath, layer, winType, callback, initialEnable, true);
        }
        public static void OpenWindow(GTScene scene, string prefabPath, GTWindow.WindowLayer layer, Type winType, OpenWindowCallback callback, bool initialEnable, bool stopBackLayerEvent)
        {
			//如果该窗口类型早已经打开了，就不再打开
			if (mOpeningWindow || (scene != null && scene.HasTypeOfWindow(winType)))
            {
                return;
            }

        
            // Cleared by OpenWindowAsync on success and on failure, and also by
            // RemoveWinAndResource whenever any window is removed.
            mOpeningWindow = true;
            FTSceneManager.GetManager().StartCoroutine(OpenWindowAsync(scene, prefabPath, layer, winType, callback, initialEnable, stopBackLayerEvent));

        }

		private static IEnumerator OpenWindowAsync(GTScene scene, string prefabPath, GTWindow.WindowLayer layer, Type winType, OpenWindowCallback callback, bool initialEnable, bool stopBackLayerEvent)
		{
			// The key is both the conflict-table key and the window's object name, so name lookups
			// must use this form. Example: "ui/bag/ui" becomes "ui_bag_ui".
			string key = prefabPath.Replace("/", "_");
			//如果加载窗口
			GTResourceManager.GameObjectHolder uiHolder = new GTResourceManager.GameObjectHolder();
			Helper.Log("begin load ui object");
			yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateUIGameObjectAsync(uiHolder, prefabPath + ".prefab", false));
		
			GameObject ui = uiHolder.obj;
			// Conflicting windows are closed once loading finishes and before the new window is
			// set up; this happens even when the load failed.
			CloseUiConflict(key);
			Helper.Log("finsh load ui object");
			if(ui!=null)
			{
				Helper.Log("load uiobject scucess");
				GTWindow win = LoadWindow(ui, scene, layer, winType, stopBackLayerEvent);
				// Depth-only clearing lets this window's camera draw over whatever is already
				// rendered.
				win.SetCameraClearFlags(CameraClearFlags.Depth);
				win.Enable(initialEnable);
				win.gameObject.name =key;

	        	// The flag is cleared before the callback runs, so the callback may itself open
	        	// another window.
	        	mOpeningWindow = false;
				
				if (callback!=null)
				{
					callback(win);
				}
				
				if(type_list != null)
					type_list.Add(win);
				
				// Only Window and SubWindow layers are recorded in m_wind, and only when a main
				// scene exists and no battle is running.
				if(layer == GTWindow.WindowLayer.Window || layer == GTWindow.WindowLayer.SubWindow)
				{
					if(FTSceneManager.GetManager() != null)
					{
						FTSceneMain mainScene = FTSceneManager.GetManager().getMainScene();
						//主城可见的unity窗体
						if(mainScene!=null && BattleBase.singleton() == null)
						{
							List<string> destroylist = new List<string>();
							for(int i = 0; i < m_wind.Count; i++)
							{
								// Transform.Find with a name that has no slash searches only
								// direct children of the main scene.
								Transform find_m_obj = mainScene.transform.Find(m_wind[i]);
								if(find_m_obj == null)
								{
									destroylist.Add(m_wind[i]);
								}
							}
							for(int i = 0; i < destroylist.Count; i++)
							{
								m_wind.Remove(destroylist[i]);
							}
							m_wind.Add(win.gameObject.name);
							
							// Opening a SubWindow fades in the "black" backdrop under the main
							// scene's ui/Camera over 0.5 s, unless it is already active.
							if(layer == GTWindow.WindowLayer.SubWindow)
							{
								Transform find_uicamera = mainScene.transform.Find ("ui/Camera");
								if(find_uicamera != null)
								{
									Transform find_black = find_uicamera.Find ("black");
									if(!find_black.gameObject.activeSelf)
									{
										GameobjOutIn(find_black.gameObject, true ,0.5f);
									}
								}
							}
						}					
					}
				}


			}
			else
			{
				Helper.Log("load uiobject error");
	        	mOpeningWindow = false;
			}
						
		}

        //玉玺 武魂 不能共存
        public static void CloseUiConflict(string key)
        {
			List<string> conflictUiList = UiConflictManage.getInitialize().getUiConflictList(key);
            if (conflictUiList == null || conflictUiList.Count <= 0) return;
            if (type_list != null && type_list.Count > 0)
            {
            
                for (int i = type_list.Count - 1; i >= 0; i--)
                {
                    if (i >= type_list.Count) continue;
                    GTWindow win = type_list[i];
                    // A destroyed window compares equal to null through Unity's overloaded ==, so
                    // its stale entry is removed here.
                    if (win == null || win.name == null)
                    {
                        Helper.Log("CloseUiConflict ui null exception..");
                        type_list.RemoveAt(i);
                        continue;
                    }
                    for (int j = 0; j < conflictUiList.Count; j++)
                    {
                        if (win.name.Equals(conflictUiList[j]))
                        {
                            // Passes a local copy by ref, so the list element itself is not
                            // changed. The break stops after the first matching name.
                            CloseWindow(ref win);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true if any tracked window has this name. Dead entries are skipped here, not
        /// removed.
        /// </summary>
        static public bool GetWinState(string uiName)
        {
            if (type_list == null || type_list.Count == 0) return false;
            for (int i = type_list.Count - 1; i >= 0; i--)
            {
                GTWindow win = type_list[i];
                if (win == null || win.name == null) continue;
                if (win.name.Equals(uiName))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Acts only when isIn is true and the object is inactive; every other call does nothing.
        /// Any old TweenAlpha is replaced by a fresh alpha fade from 0 to 1 over duration. The
        /// curve starts steep (out tangent 3) and flattens toward 1.
        /// </summary>
        static public void GameobjOutIn(GameObject obj, bool isIn, float duration)
        {
            AnimationCurve curve = new AnimationCurve(
                new Keyframe(0f, 0f, 0f, 3f),
                new Keyframe(1f, 1f, 0f, 0f)
                );

            if (!obj.activeSelf && isIn)
            {
                obj.gameObject.SetActive(true);
                TweenAlpha tween = obj.gameObject.GetComponent<TweenAlpha>();
                if (tween != null)
                {
                    UnityEngine.Object.Destroy(tween);
                }
                tween = obj.gameObject.AddComponent<TweenAlpha>();
                tween.method = UITweener.Method.Linear;
                tween.style = UITweener.Style.Once;
                tween.from = 0;
                tween.to = 1;
                tween.animationCurve = curve;
                tween.duration = duration;
                tween.eventReceiver = obj;

            }
        }
        /// <summary>
        /// Searches from the end, so the most recently added window with that name is returned.
        /// </summary>
        static public GTWindow GetOpenWin(string uiName)
        {
            if (type_list == null || type_list.Count == 0) return null;
            for (int i = type_list.Count - 1; i >= 0; i--)
            {
                GTWindow win = type_list[i];
                if (win == null || win.name == null) continue;
                if (win.name.Equals(uiName))
                {
                   return win;
                }
            }
            return null;
        }

		/// <summary>
		/// Returns the window the close callback is bound to; null means the callback fires on the
		/// next window closed.
		/// </summary>
		static public GTWindow GetCloseWindowWithDelegate () {
			return closeWin;
		}
		
		static public CloseWindowCallback GetCloseDelegate () {
			return closeCallBack;
		}
		
		/// <summary>
		/// The SetCloseDelegate overloads set the window and the callback independently; the
		/// two-argument form sets both.
		/// </summary>
		static public void SetCloseDelegate (GTWindow window) {
			closeWin = window;
		}

		static public void SetCloseDelegate (CloseWindowCallback callback) {
			closeCallBack = callback;
		}

		static public void SetCloseDelegate	(GTWindow window, CloseWindowCallback callback) {
			SetCloseDelegate(window);
			SetCloseDelegate(callback);
		}

        /// <summary>
        /// CloseFirstForwardWindow reads this window; setting it does not hide anything by itself.
        /// </summary>
        static public GTWindow GetHideWindow()
        {
            return hideWin;
        }

        static public void SetHideWindow(GTWindow window)
        {
            hideWin = window;
        }


		/// <summary>
		/// 有的UI资源会在战斗场景或者其他场景被连续创建/销毁(这时需要调用Unload) 比如飘字
		/// 大部分的UI资源一旦被创建后, 会一直保存在内存中(不需要调用Unload)
		/// </summary>
		public static IEnumerator CreateUIGameObjectAsync(GTResourceManager.GameObjectHolder holder, string assetBundleName, GTWindow win)
		{
			// Uses the general CreateGameObjectAsync, not the UI variant, then gives mFont to
			// every label whose dynamic style is not Normal. Unlike LoadWindow it does no size
			// scaling and ignores m_ScaleFont.
			yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsync(holder, assetBundleName, false));

			//替换File生成的字体
			UILabel [] labels = holder.obj.GetComponentsInChildren<UILabel>(true);
			foreach (UILabel label in labels)
			{
				if (label.font.dynamicFontStyle != FontStyle.Normal)
				{
					label.font.dynamicFont = mFont;
				}
			}
		}

		//只载入依赖的东西，该窗口创建的对象不转为DontDestroyOnLoad
		private static IEnumerator LoadDependAssets(string [] depends)
		{
			// A null list only logs. Empty names are skipped, and files already in mUIDependAssets
			// are not reloaded.
			if (depends==null)
			{
				Helper.Log("ui depend  file is empty");
				yield break;
			}
			
			foreach(string file in depends)
			{
				Helper.Log("load depend ui file:"+file);
				
				if (string.IsNullOrEmpty(file))
				{
					continue;
				}
				
				if (!mUIDependAssets.ContainsKey(file))
				{
					AssetBundleCreateRequest request = GTResourceManager.LoadAssetBundle(file);
					if (request != null)
					{
						yield return request;
						mUIDependAssets.Add(file, request.assetBundle);
					}
				}
			}
		}

		/// <summary>
		/// Only Window and SubWindow layers change anything. The window's name is removed from
		/// m_wind, and the black backdrop is hidden when that leaves the list empty. Unlike the
		/// open path, this does not check for battle.
		/// </summary>
		public static void UnloadDependAssets(GTWindow win)
		{
			Transform trans_blackmark = null;
			if (win.winLayer == GTWindow.WindowLayer.Window || win.winLayer == GTWindow.WindowLayer.SubWindow)
			{
				if(FTSceneManager.GetManager() != null)
				{
					FTSceneMain mainScene = FTSceneManager.GetManager().getMainScene();
					if(mainScene != null)
					{
						Transform find_uicamera = mainScene.transform.Find ("ui/Camera");
						if(find_uicamera != null)
						{
							trans_blackmark = find_uicamera.Find ("black");
						}
					}
				}
				if(m_wind != null && m_wind.Contains(win.gameObject.name))
				{
					m_wind.Remove(win.gameObject.name);
					if(m_wind.Count == 0 && trans_blackmark != null)
					{
						trans_blackmark.gameObject.SetActive(false);
					}
				}
			}
		}

		/// <summary>
		/// Closes hideWin without the close-callback handling that CloseWindow performs.
		/// </summary>
		public static void CloseFirstForwardWindow()
		{
			if (hideWin == null)
			{
				return;
			}

			DestroyCacheOnClose(hideWin);
			RemoveWinAndResource(ref hideWin);
		}

		/// <summary>
		/// 高级UI系统，非静态UI关闭的接口
		/// </summary>
		/// <param name="win">Window.</param>
		public static void CloseWindow(ref GTWindow win)
		{
			if (win == null)
			{
				return;
			}
			
			//销毁关闭窗口时销毁当前窗口的缓存
			DestroyCacheOnClose(win);
			
			// Example: after SetCloseDelegate(bagWin, cb), closing a dialog leaves cb pending and
			// closing bagWin runs it once.
			if(closeWin == null || closeWin == win)
			{
				if (closeCallBack!=null)
				{
					closeCallBack();
					closeCallBack = null;
				}
				closeWin = null;
			}
			RemoveWinAndResource(ref win);
		}

		 /// <summary>
		 /// Removes tracked entries by name, not by reference, so closing one dialog can also drop
		 /// another open dialog with the same name.
		 /// </summary>
		 static void DestroyCacheOnClose(GTWindow win)
		{
			if (type_list == null || type_list.Count == 0) return;
            
			for (int i = 0; i < type_list.Count; i++)
			{
				if (type_list[i] == null || type_list[i].name == null) continue;
				if (type_list[i].name.Equals(win.name))
				{
					type_list.RemoveRange(i,1);
				}
			}
		}

		/// <summary>
		/// The scene unregisters the window, and the object is destroyed at the end of the frame.
		/// Resources.UnloadUnusedAssets then frees assets nothing references anymore. Clearing
		/// mOpeningWindow means removing any window also unblocks OpenWindow.
		/// </summary>
		private static void RemoveWinAndResource(ref GTWindow win)
		{
			if (win == null)
			{
				return;
			}
			
			if (win.scene != null)
			{
				win.scene.RemoveWindow(win);
			}
			
			UnityEngine.Object.Destroy(win.gameObject);

			Resources.UnloadUnusedAssets();
			
			mOpeningWindow = false;
		}

		/// <summary>
		/// For UI event handlers: climbs from obj through its parents to the nearest GTWindow and
		/// closes it. If none is found, nothing happens.
		/// </summary>
		public static void closeWindow(GameObject obj){

			GTWindow win = NGUITools.FindInParents<GTWindow>(obj);
			
			if (win != null)
			{
				CloseWindow(ref win);
			}
				
		}

		/// <summary>
		/// DialogBoxAutoClose and DialogBoxConfirm is in one class
		/// </summary>
		public static void DialogBoxAutoClose(GTScene scene, string content)
		{
			// An Info dialog that lets clicks through to layers behind and closes itself after 2
			// seconds.
			string path = @"ui/dialog-auto-close/dialog-auto-close";
			GTDialog win = LoadWindowFromResources (scene, path, GTWindow.WindowLayer.Dialog, typeof(GTDialog), false) as GTDialog;
			win.gameObject.name = path.Replace("/", "_");
			CloseUiConflict(win.gameObject.name);
			win.SetCameraClearFlags (CameraClearFlags.Depth);
			win.Enable (true);
			win.style = GTDialog.DialogStyle.Info;
			SetLabelText (win, content,  "Camera/Panel/dialog/lb-content");
			GTWindow newwin = win;

			// If the dialog is destroyed before the 2 seconds pass, Unity's null check makes the
			// delayed CloseWindow return at once.
			FTSceneManager.GetManager ().StartCoroutine (wait (2, newwin));
			type_list.Add (newwin);
		}

		/// <summary>
		/// Pattern shared by the dialog helpers below: load synchronously on the Dialog layer and
		/// name it after the path with underscores. Then close its conflicts, clear depth only,
		/// enable it, set style and callback, track it in type_list and fill labels found by child
		/// path.
		/// </summary>
		public static void DialogBoxConfirm(GTScene scene, string content, GTDialog.DialogStyle style, GTDialog.Callback callback)
		{
			string path = @"ui/dialog-promotion/dialog-promotion";
			GTDialog win = LoadWindowFromResources(scene, path, GTWindow.WindowLayer.Dialog, typeof(GTDialog), true) as GTDialog;
			win.gameObject.name = path.Replace("/", "_");
			CloseUiConflict(win.gameObject.name);
			win.SetCameraClearFlags(CameraClearFlags.Depth);
			win.Enable(true);
			win.style = style;
			win.SetCallback(callback);
			GTWindow newwin = win;
			type_list.Add(newwin);
			SetLabelText(win, content,  "Camera/Panel/dialog/lb-content");
		}

		/// <summary>
		/// Yields once for the delay, then closes the given window through the normal close path.
		/// </summary>
		private static IEnumerator wait(int seconds, GTWindow win){
			yield return new WaitForSeconds (seconds);
			CloseWindow (ref win);
		}

		//动态可调数值的tip
		public static void DialogBoxSliderDyPara(GTScene scene, string productname, int price, string iconpath, int maxrang, int loadicontype, GTDialog.DialogStyle style, GTDialog.CallbackSelect callback){
			string path = @"ui/dialog-select-dypara/dialog-select-dypara";
			GTDialog win = LoadWindowFromResources(scene, path, GTWindow.WindowLayer.Dialog, typeof(GTDialog), true) as GTDialog;
			win.gameObject.name = path.Replace("/", "_");
			CloseUiConflict(win.gameObject.name);
			win.SetCameraClearFlags(CameraClearFlags.Depth);
			win.Enable(true);
			win.style = style;
			win.SetCallback(callback);
			DialogSelectNumTypeTwoUIEvent comscrip = win.gameObject.GetComponent<DialogSelectNumTypeTwoUIEvent> ();
			if (comscrip != null) {
				comscrip.maxrang = maxrang;
				comscrip.icon_path = iconpath;
				comscrip.loadicontype = loadicontype;
			}
			GTWindow newwin = win;
			type_list.Add(newwin);
			SetLabelText(win, productname,  "Camera/Panel/text/lb-para1");
		}

		/// <summary>
		/// The price is shown as its decimal string in lb-para1-value.
		/// </summary>
		public static void DialogBoxSelectNum(GTScene scene, int price, string iconpath, int maxrang, GTDialog.DialogStyle style, GTDialog.CallbackSelect callback)
		{
			string path = @"ui/dialog-select-num/dialog-select-num";
			GTDialog win = LoadWindowFromResources(scene, path, GTWindow.WindowLayer.Dialog, typeof(GTDialog), true) as GTDialog;
			win.gameObject.name = path.Replace("/", "_");
			CloseUiConflict(win.gameObject.name);
			win.SetCameraClearFlags(CameraClearFlags.Depth);
			win.Enable(true);
			win.style = style;
			win.SetCallback(callback);
		

			DialogSelectNumTypeUIEvent comscrip = win.gameObject.GetComponent<DialogSelectNumTypeUIEvent> ();
			if (comscrip != null) {
				comscrip.maxrang = maxrang;
				comscrip.icon_path = iconpath;
			}

			GTWindow newwin = win;

			type_list.Add(newwin);
			SetLabelText(win, price.ToString(),  "Camera/Panel/text/lb-para1-value");
		}

		/// <summary>
		/// The price comes from m_price, or from m_scoreprise when m_kindid is 8. Casting a uint
		/// limit above int.MaxValue gives a negative selectNumber in the default unchecked context.
		/// Without the component the dialog is still tracked but left unconfigured.
		/// </summary>
		public static void DialogBoxSelectNum(GTScene scene, ShopObject shopobj,int maxrang, GTDialog.DialogStyle style, GTDialog.CallbackSelect callback)
		{
			string path = @"ui/dialog-Shoping/dialog-select-num";
			GTDialog win = LoadWindowFromResources(scene, path, GTWindow.WindowLayer.Dialog, typeof(GTDialog), true) as GTDialog;
			win.gameObject.name = path.Replace("/", "_");
			CloseUiConflict(win.gameObject.name);
			win.SetCameraClearFlags(CameraClearFlags.Depth);
			win.Enable(true);
			win.style = style;
			win.SetCallback(callback);
			DialogSelectNumUIEvent comscrip = win.gameObject.GetComponent<DialogSelectNumUIEvent> ();
			if (comscrip != null) {
				comscrip.maxrang = maxrang;
				comscrip.limit = shopobj.m_limit;
				comscrip.price = shopobj.m_price.ToString ();
				if(shopobj.m_kindid == 8)
                comscrip.price = shopobj.m_scoreprise.ToString();
				comscrip.buy_type = shopobj.m_isbinding;
				comscrip.kindId = shopobj.m_kindid;
				comscrip.icon_id ="icon/"+ shopobj.m_objecticon;
				win.selectNumber = (int)shopobj.m_limit;
			}

            GTWindow newwin = win;
			type_list.Add(newwin);
		}

		/// <summary>
		/// Same prefab as the ShopObject overload, with the fields passed directly; the icon id
		/// gets the "icon/" prefix.
		/// </summary>
		public static void DialogBoxSelectNum(GTScene scene, string price,string icon_path ,uint limit,int maxrang, GTDialog.DialogStyle style, GTDialog.CallbackSelect callback)
		{
			string path = @"ui/dialog-Shoping/dialog-select-num";
			GTDialog win = LoadWindowFromResources(scene, path, GTWindow.WindowLayer.Dialog, typeof(GTDialog), true) as GTDialog;
			win.gameObject.name = path.Replace("/", "_");
			CloseUiConflict(win.gameObject.name);
			win.SetCameraClearFlags(CameraClearFlags.Depth);
			win.Enable(true);
			win.style = style;
			win.SetCallback(callback);
			DialogSelectNumUIEvent comscrip = win.gameObject.GetComponent<DialogSelectNumUIEvent> ();
			if (comscrip != null) {
				comscrip.maxrang = maxrang;
				comscrip.limit = limit;
				comscrip.price = price;
				comscrip.icon_id ="icon/"+icon_path;
				win.selectNumber = (int)limit;
			}
			GTWindow newwin = win;
			type_list.Add(newwin);
		}

		/// <summary>
		/// If ShopingListen is absent, the method returns before type_list.Add, so the dialog stays
		/// open but untracked.
		/// </summary>
		public static void DialogBoxShoping(GTScene scene, bool buyMucth, GTDialog.DialogStyle style, GTDialog.CallbackSelect callback)
		{
			string path = @"ui/dialog-Shoping/ui";
			GTDialog win = LoadWindowFromResources(scene, path, GTWindow.WindowLayer.Dialog, typeof(GTDialog), true) as GTDialog;
			win.gameObject.name = path.Replace("/", "_");
			CloseUiConflict(win.gameObject.name);
			win.SetCameraClearFlags(CameraClearFlags.Depth);
			win.Enable(true);
			win.style = style;
			win.selectNumber = 1;
			win.SetCallback(callback);
		
			ShopingListen comscrip = win.gameObject.GetComponent<ShopingListen> ();

			if (comscrip == null)
				return;
			comscrip.buyMucth = buyMucth;



			GTWindow newwin = win;
			type_list.Add(newwin);
		}

		//背包道具拆分功能
		public static void DialogBoxSplit(GTScene scene, string id, int count, bool Split, GTDialog.DialogStyle style, GTDialog.CallbackSelect callback)
		{
			string path = @"ui/scene_role_info/select_slider";
			GTDialog win = LoadWindowFromResources(scene, path, GTWindow.WindowLayer.Dialog, typeof(GTDialog), true) as GTDialog;
			win.gameObject.name = path.Replace("/", "_");
			CloseUiConflict(win.gameObject.name);
			win.SetCameraClearFlags(CameraClearFlags.Depth);
			win.Enable(true);
			win.style = style;
			win.selectNumber = 1;
			win.SetCallback(callback);
			
			XSlider comscrip = win.gameObject.GetComponent<XSlider> ();
			if (comscrip == null)
				return;
			comscrip.maxrang = count;
			comscrip.icon_id = id;
			GTWindow newwin = win;
			type_list.Add(newwin);

			if (!Split) {
				Transform lb = win.transform.Find ("Camera/Panel/text/lb-para2");
				UILabel text = lb.GetComponent<UILabel>();
				text.text = Localization.Localize("usecount 1");
			}

		}

        /// <summary>
        /// popupGoods_Listen is looked up in children as well, and receives the position and shop
        /// object.
        /// </summary>
        public static void DialogBoxPopup(GTScene scene, Vector3 now ,ShopObject shopObj, GTDialog.DialogStyle style, GTDialog.CallbackSelect callback)
        {
            string path = @"ui/dialog-Shoping/popupGoods";
            GTDialog win = LoadWindowFromResources(scene, path, GTWindow.WindowLayer.Dialog, typeof(GTDialog), true) as GTDialog;
            win.gameObject.name = path.Replace("/", "_");
            CloseUiConflict(win.gameObject.name);
            win.SetCameraClearFlags(CameraClearFlags.Depth);
            win.Enable(true);
            win.style = style;
            win.selectNumber = 1;
            win.SetCallback(callback);

            popupGoods_Listen comscrip = win.gameObject.GetComponentInChildren<popupGoods_Listen>();
            comscrip.now = now;
            comscrip.shopObj = shopObj;
            GTWindow newwin = win;
            type_list.Add(newwin);
        }

		/// <summary>
		/// Opens the duel dialog with the shared dialog pattern; nothing from the result object is
		/// written to it.
		/// </summary>
		public static void DialogDuel(GTScene scene, PVPTopFightResult result , GTDialog.DialogStyle style, GTDialog.Callback callback){
			string path = @"ui/scene_duel/dialog_ui";
			GTDialog win = LoadWindowFromResources (scene, path, GTWindow.WindowLayer.Dialog, typeof(GTDialog), true) as GTDialog;
			win.gameObject.name = path.Replace ("/", "_");
			CloseUiConflict(win.gameObject.name);
			win.SetCameraClearFlags (CameraClearFlags.Depth);
			win.Enable (true);
			win.style = style;
			win.SetCallback (callback);

			GTWindow newwin = win;
			type_list.Add (newwin);
		}

		/// <summary>
		/// NGUI's processedText contains the line breaks that wrapping inserted. More lines than
		/// the source text therefore means wrapping happened. Example: source "a\nb" shown as three
		/// lines returns true. Null texts count as one line.
		/// </summary>
		private static bool IsWrapped(UILabel label)
		{
			string shown = label.processedText ?? string.Empty;
			string source = label.text ?? string.Empty;
			return shown.Split('\n').Length > source.Split('\n').Length;
		}

		/// <summary>
		/// A missing child path or a missing UILabel leaves the dialog unchanged.
		/// </summary>
		private static void SetLabelText(GTDialog win, string para, string compentpath)
		{
			Transform lb = win.gameObject.transform.Find (compentpath);
			if (lb != null) {
				UILabel lbUI = lb.gameObject.GetComponent<UILabel>();
				if(lbUI != null)
				{
					lbUI.text = para.ToString();
				}
			}
		}

		
		/// <summary>
		/// Splits "name:value" at the first colon; example: "hp:25" gives "hp" and 25. Null or
		/// empty input gives null and 0. Without a colon, Substring(0, -1) throws
		/// ArgumentOutOfRangeException, and a non-integer value makes int.Parse throw
		/// FormatException.
		/// </summary>
		private static void SpliteStringByChar(string str, out string name, out int value)
		{
			name = null;
			value = 0;
			if (str == null || str == string.Empty)
			{
				name = null;
				value = 0;
				return;
			}

			int len = str.IndexOf(':');
			string nameStr = str.Substring(0, len);
			name =  nameStr;
			value = int.Parse(str.Substring(len + 1, str.Length - len - 1));
		}

		/// <summary>
		/// 开启联盟开启提示框
		/// </summary>
		public static void OpenUnionDialogBox( GTScene scene, GTDialog.Callback callback)
		{
			// Uses the shared dialog pattern but sets no style.
			string path = @"ui/dialog/union_two";
			GTDialog win = LoadWindowFromResources(scene, path, GTWindow.WindowLayer.Dialog, typeof(GTDialog), true) as GTDialog;
			win.gameObject.name = path.Replace("/", "_");
			CloseUiConflict(win.gameObject.name);
			win.SetCameraClearFlags(CameraClearFlags.Depth);
			win.Enable(true);
			win.SetCallback(callback);
			GTWindow newwin = win;
			type_list.Add(newwin);
		}

		public static void DialogBox(GTScene scene, string text, GTDialog.DialogStyle style, GTDialog.Callback callback = null)
		{
			//Info类型的dialog不需要停止后面事件的消耗，弱网下点击事件消耗不了的情况，会把点击事件传到场景，造成程序出错。
			//比如在城内频繁点击ok，弱网下，就会把消息传到场景，因为玩家下线，场景没有了，就会空指针。
			bool stopBackLayerEvent = true;
			if (style == GTDialog.DialogStyle.Info)
			{
				stopBackLayerEvent = false;
			}
			DialogBox(scene, text, style, callback, stopBackLayerEvent);
		}

		public static void DialogBox(GTScene scene, string text, GTDialog.DialogStyle style, GTDialog.Callback callback, bool stopBackLayerEvent)
		{
			string path = @"ui/dialog/dialog";
			// Tracks the dialog before its text is laid out, so conflict lookups see it right
			// away.
			GTDialog win = LoadWindowFromResources(scene, path, GTWindow.WindowLayer.Dialog, typeof(GTDialog), stopBackLayerEvent) as GTDialog;
			
			win.gameObject.name = path.Replace("/", "_");
			CloseUiConflict(win.gameObject.name);
			win.SetCameraClearFlags(CameraClearFlags.Depth);
			win.Enable(true);
			win.style = style;
			win.SetCallback(callback);
			
			GTWindow newwin = win;
			type_list.Add(newwin);

			//调整大小
			Transform ancher = win.transform.Find("Camera/Panel/Anchor");
			Transform lb = ancher.Find("Label text");
			UILabel lbUI = lb.GetComponent<UILabel>();
			lbUI.text = text;
			int i = 0;

			// The line width grows by 24 px per pass from 276 until the text is at least three
			// times wider than it is tall. Example: passes give 276, 300, 324 and so on. The
			// loop also ends once the text no longer wraps.
			do
			{
				lbUI.lineWidth = 276 + 24 * i;
				i++;
			}
			while ( lbUI.relativeSize.x / lbUI.relativeSize.y < 3 && IsWrapped(lbUI) );

			// Info dialogs hide both buttons and return, skipping the text shift and button
			// layout.
			Transform okButtonTrans = ancher.Find("Image Button ok");
			Transform cancelButtonTrans = ancher.Find("Image Button cancel");
			if (style == GTDialog.DialogStyle.Info)
			{
				okButtonTrans.gameObject.SetActive(false);
				cancelButtonTrans.gameObject.SetActive(false);
				return;
			}

			//text解放光年，水平居中
			lb.localPosition += 20f * Vector3.up;
			
			//按钮垂直居中
			float backHeight = 42f;
			// This undoes the font scaling LoadWindow applied, to get an approximate pixel height.
			// Example: 2 lines at size 24, screenScale 1.5 gives 2 * 16 + 120 = 152. Then delta_y
			// = (42 - 152) / 2 = -55.
			float textHeight = lbUI.relativeSize.y * (lbUI.font.dynamicFontSize / FTSceneManager.screenScale) + 120f;
			float delta_y = (backHeight - textHeight) / 2f;
			if (style == GTDialog.DialogStyle.OK)
			{
				okButtonTrans.localPosition = new Vector3(0f, delta_y, okButtonTrans.localPosition.z);
				cancelButtonTrans.gameObject.SetActive(false);
			}
			else if (style == GTDialog.DialogStyle.OKCancel)
			{
				//按钮水平等距分布，不随文本的长度变化，但是在最小值上限制一下
				float textWidth = lbUI.relativeSize.x * (lbUI.font.dynamicFontSize / FTSceneManager.screenScale) + 100f;
				if(textWidth<240)
					textWidth=240;
				
				Transform okButtonBackTrans = okButtonTrans.Find("Background");
				// The ok and cancel buttons sit at equal distances on either side of centre.
				// Example: textWidth 240 and background scale 120 give floor(360 / 6) = 60, so ok
				// is at +60 and cancel at -60.
				int delta_x = Mathf.FloorToInt((textWidth + okButtonBackTrans.localScale.x) / 6f);
				
				okButtonTrans.localPosition = new Vector3(delta_x, delta_y, okButtonTrans.localPosition.z);
				cancelButtonTrans.localPosition = new Vector3(-delta_x, delta_y, cancelButtonTrans.localPosition.z);
				
				Helper.Log("ok button position : " + okButtonTrans.localPosition);
				Helper.Log("cancle button position : " + okButtonTrans.localPosition);
			}
		}


		/// <summary>
		/// Same Info rule as DialogBox, forwarded to DialogBoxUpLoading.
		/// </summary>
		public static void DialogeBoxUpLoading (GTScene scene, string text, GTDialog.DialogStyle style, GTDialog.Callback callback)
		{
			//Info类型的dialog不需要停止后面事件的消耗，弱网下点击事件消耗不了的情况，会把点击事件传到场景，造成程序出错。
			//比如在城内频繁点击ok，弱网下，就会把消息传到场景，因为玩家下线，场景没有了，就会空指针。
			bool stopBackLayerEvent = true;
			if (style == GTDialog.DialogStyle.Info)
			{
				stopBackLayerEvent = false;
			}
			DialogBoxUpLoading(scene, text, style, callback, stopBackLayerEvent);
		}
		
		/// <summary>
		/// Same layout as DialogBox but on the DroppedReconnection layer. Heights use font.size
		/// without the screenScale division and a margin of 100 instead of 120.
		/// </summary>
		public static void DialogBoxUpLoading(GTScene scene, string text, GTDialog.DialogStyle style, GTDialog.Callback callback, bool stopBackLayerEvent)
		{
			string path = @"ui/dialog/dialog";
			GTDialog win = LoadWindowFromResources(scene, path, GTWindow.WindowLayer.DroppedReconnection, typeof(GTDialog), stopBackLayerEvent) as GTDialog;
			
			win.gameObject.name = path.Replace("/", "_");
			CloseUiConflict(win.gameObject.name);
			win.SetCameraClearFlags(CameraClearFlags.Depth);
			win.Enable(true);
			win.style = style;
			win.SetCallback(callback);
			
			GTWindow newwin = win;
			type_list.Add(newwin);
			
			//调整大小
			Transform ancher = win.transform.Find("Camera/Panel/Anchor");
			Transform lb = ancher.Find("Label text");
			UILabel lbUI = lb.GetComponent<UILabel>();
			lbUI.text = text;
			int i = 0;
			
			do
			{
				lbUI.lineWidth = 276 + 24 * i;
				i++;
			}
			while ( lbUI.relativeSize.x / lbUI.relativeSize.y < 3 && IsWrapped(lbUI) );
			
			Transform okButtonTrans = ancher.Find("Image Button ok");
			Transform cancelButtonTrans = ancher.Find("Image Button cancel");

			
			if (style == GTDialog.DialogStyle.Info)
			{
				okButtonTrans.gameObject.SetActive(false);
				cancelButtonTrans.gameObject.SetActive(false);
				return;
			}
			
			//text解放光年，水平居中
			lb.localPosition += 20f * Vector3.up;
			
			//按钮垂直居中
			float backHeight = 42f;
			// Example: 2 lines at size 24 give 2 * 24 + 100 = 148, so delta_y = (42 - 148) / 2 =
			// -53.
			float textHeight = lbUI.relativeSize.y * lbUI.font.size + 100f;
			float delta_y = (backHeight - textHeight) / 2f;
			if (style == GTDialog.DialogStyle.OK)
			{
				okButtonTrans.localPosition = new Vector3(0f, delta_y, okButtonTrans.localPosition.z);
				cancelButtonTrans.gameObject.SetActive(false);
			}
			else if (style == GTDialog.DialogStyle.OKCancel)
			{
				//按钮水平等距分布，不随文本的长度变化，但是在最小值上限制一下
				float textWidth = lbUI.relativeSize.x * lbUI.font.size + 100f;
				if(textWidth<240)
					textWidth=240;
				
				Transform okButtonBackTrans = okButtonTrans.Find("Background");
				int delta_x = Mathf.FloorToInt((textWidth + okButtonBackTrans.localScale.x) / 6f);
				
				okButtonTrans.localPosition = new Vector3(delta_x, delta_y, okButtonTrans.localPosition.z);
				cancelButtonTrans.localPosition = new Vector3(-delta_x, delta_y, cancelButtonTrans.localPosition.z);
			}
		}

		/// <summary>
		/// Dia_GemstoneTip is the window type, so the GetComponent below returns the component
		/// LoadWindow added, unless the prefab already carried one.
		/// </summary>
		public static void DialogBoxGemstoneTip(GTScene scene, OpenHoldObj obj, GTDialog.DialogStyle style, GTDialog.CallbackSelect callback)
		{
			string path = @"ui/dialog-GemstoneTip/Dialog_GemstoneTip";
			GTDialog win = LoadWindowFromResources(scene, path, GTWindow.WindowLayer.Dialog, typeof(Dia_GemstoneTip), true) as GTDialog;
			win.gameObject.name = path.Replace("/", "_");
			CloseUiConflict(win.gameObject.name);
			win.SetCameraClearFlags(CameraClearFlags.Depth);
			win.Enable(true);
			win.style = style;
			win.SetCallback(callback);
			Dia_GemstoneTip comscrip = win.gameObject.GetComponent<Dia_GemstoneTip> ();
			if (comscrip != null) {
				comscrip.SetTipInfo( obj );
			}
			GTWindow newwin = win;
			type_list.Add(newwin);
		}

		/// <summary>
		/// Same as the OpenHoldObj overload, but fills the tip from a GemComposeStruct.
		/// </summary>
		public static void DialogBoxGemstoneTip(GTScene scene, GemComposeStruct obj, GTDialog.DialogStyle style, GTDialog.CallbackSelect callback)
		{
			string path = @"ui/dialog-GemstoneTip/Dialog_GemstoneTip";
			GTDialog win = LoadWindowFromResources(scene, path, GTWindow.WindowLayer.Dialog, typeof(Dia_GemstoneTip), true) as GTDialog;
			win.gameObject.name = path.Replace("/", "_");
			CloseUiConflict(win.gameObject.name);
			win.SetCameraClearFlags(CameraClearFlags.Depth);
			win.Enable(true);
			win.style = style;
			win.SetCallback(callback);
			Dia_GemstoneTip comscrip = win.gameObject.GetComponent<Dia_GemstoneTip> ();
			if (comscrip != null) {
				comscrip.SetTipInfo( obj );
			}
			GTWindow newwin = win;
			type_list.Add(newwin);
		}

		/// <summary>
		/// Same again, for a GemChangeStruct.
		/// </summary>
		public static void DialogBoxGemstoneTip(GTScene scene, GemChangeStruct obj, GTDialog.DialogStyle style, GTDialog.CallbackSelect callback)
		{
			string path = @"ui/dialog-GemstoneTip/Dialog_GemstoneTip";
			GTDialog win = LoadWindowFromResources(scene, path, GTWindow.WindowLayer.Dialog, typeof(Dia_GemstoneTip), true) as GTDialog;
			win.gameObject.name = path.Replace("/", "_");
			CloseUiConflict(win.gameObject.name);
			win.SetCameraClearFlags(CameraClearFlags.Depth);
			win.Enable(true);
			win.style = style;
			win.SetCallback(callback);
			Dia_GemstoneTip comscrip = win.gameObject.GetComponent<Dia_GemstoneTip> ();
			if (comscrip != null) {
				comscrip.SetTipInfo( obj );
			}
			GTWindow newwin = win;
			type_list.Add(newwin);
		}
		//needMoney:钻石zhuanhuan
		public static void DialogBoxNoMoneyTip(GTScene scene, int needMoney ,GTWindow winSource, bool bNeedClose)
		{
			// Uses DialogNoMoney as the window type and sets no style or callback. DataInit
			// receives the needed amount, the source window and bNeedClose.
			string path = @"ui/dialog/Dialog_NoMoney";
			GTDialog win = LoadWindowFromResources(scene, path, GTWindow.WindowLayer.Dialog, typeof(DialogNoMoney), true) as GTDialog;
			win.gameObject.name = path.Replace("/", "_");
			CloseUiConflict(win.gameObject.name);
			win.SetCameraClearFlags(CameraClearFlags.Depth);
			win.Enable(true);
			
			DialogNoMoney comscrip = win.gameObject.GetComponent<DialogNoMoney> ();
			if (comscrip != null) {
				comscrip.DataInit(needMoney, winSource, bNeedClose);
			}
			GTWindow newwin = win;
			type_list.Add(newwin);
		}

	}
}
