/*
 * Runs a startup update check: it asks an update server for a package description, compares it
 * with the copy saved on the device, and then downloads and installs a new program package,
 * downloads and extracts a full resource zip, or downloads only the changed asset bundles. Work is
 * staged through flags that Update reads each frame: m_isRequestLoad restarts the whole check,
 * mInstallAPK hands a finished package to the installer, and mComplete activates the scene manager
 * and destroys this object. Downloads resume from version-named .tmp files, are checked by MD5 and
 * then moved into place. After each successful step the local GTGamePackage.xml is rewritten, so a
 * later run starts from the saved state.
 */
using UnityEngine;
using System.Collections;
using System.Net;
using System.IO;
using System.Collections.Generic;
using ZalveFen;
using wwwalias = UnityEngine.WWW;
using System.Threading;

/// <summary>
/// Each check keeps the server description in mGame and the local one in mExist. Callbacks from
/// GTFileDownloader only set fields; the follow-up work such as retrying, installing or finishing
/// happens in Update.
/// </summary>
public class GTUpdateManager : MonoBehaviour {

	/// <summary>
	/// Name of the extracted resource folder under the save path. Unzip first builds it as
	/// "res.tmp" and then swaps it in, and OnDownloadXmlComplete treats its absence as "zip not
	/// extracted yet".
	/// </summary>
	private static readonly string ResDirRoot = "res";

	void CreatePackXML()
	{
        string dataPath = GTResourceManager.GetDataPath();
        
		if(!File.Exists(dataPath))
		{
			Helper.LogError("can not find resource path");
			return;
		}
		
        string xmlPath = mDataPath + "/" + typeof(GTGamePackage).Name + ".xml";
		if(File.Exists(xmlPath))
		{
			return;
		}
        string [] fileNames = Directory.GetFiles(dataPath);
		if(fileNames == null)
		{
			return;
		}
	}

    /// <summary>
    /// Save path from GTResourceManager.GetSavePath. All downloads, temp files, the extracted
    /// folder and the local XML live directly under it.
    /// </summary>
    string mDataPath;
	GTGamePackage.MainProgram mProgram;
	GTGamePackage mGame;
	GTGamePackage mExist;
	/// <summary>
	/// Set when all work is done. Update consumes it once, activates the scene and schedules this
	/// object's destruction.
	/// </summary>
	bool mComplete = false;
    /// <summary>
    /// Path of a downloaded and verified program package. It is set by a download callback and
    /// consumed by Update, so installation runs from Update rather than inside the callback.
    /// </summary>
    string mInstallAPK;

    UISprite mProgressSprite;
    UILabel mLabel;

    /// <summary>
    /// Target progress. Download and unzip code raises it, and Update eases the sprite toward it,
    /// so the bar moves smoothly instead of jumping.
    /// </summary>
    float fillAmount = 0f;
    /// <summary>
    /// Velocity state that Mathf.SmoothDamp carries from one frame to the next. It must persist
    /// between calls.
    /// </summary>
    float dampVelocity = 0f;

	/// <summary>
	/// Server query URL built once by SetupProgram from getPackUrl. Every retry of beginLoad reuses
	/// it.
	/// </summary>
	static string m_XmlUrl;

	string m_lable_downloadapk;
	string m_lable_updateressource;
	string m_lable_installapk;
	string m_lable_extractzip;
	string m_lable_downloadzip;

	/// <summary>
	/// Retry and start trigger. While true, Update sleeps one second and calls beginLoad. Any
	/// failure path sets it again, so a failed step restarts the full check from the server
	/// request.
	/// </summary>
	bool m_isRequestLoad = false;
	/// <summary>
	/// Set by onPause and OnDestroy. The asset-bundle chain stops queuing further files when it is
	/// set, and onRest restarts loading only if it was set.
	/// </summary>
	bool misStop = false;
	bool misdownzip;
	/// <summary>
	/// Clears m_isRequestLoad first, so the check runs once per trigger. The server's pack URL is
	/// fetched synchronously, and the XML download is then left to GTFileDownloader with
	/// OnDownloadXmlComplete as its callback.
	/// </summary>
	void beginLoad()
	{
		m_lable_downloadapk = Localization.Localize("download apk...");
		m_lable_updateressource = Localization.Localize("update resource...");
		m_lable_installapk = Localization.Localize("install apk...");
		m_lable_extractzip = Localization.Localize("extract zip package...");
		m_lable_downloadzip = Localization.Localize("download resource zip package...");
		m_isRequestLoad = false;
		Helper.Log("get data path:"+mDataPath);

		Helper.Log ("begin request packUrl");
		//获得服务器分包URL
		string packUrl = requestPackUrl ();
		
		// On failure the flag is set again, so Update retries on the next frame after its own
		// one-second sleep, on top of the sleep here.
		if(string.IsNullOrEmpty(packUrl))
		{
			Helper.LogError("request pack url failed");
			m_isRequestLoad = true;
            Thread.Sleep(1000);
			return;
		}
		Helper.Log("request packUrl:"+packUrl);
        // The whole text body returned by requestPackUrl is used as the download URL of the
        // package XML.
        GTFileDownloader.Request(packUrl, 0, 0, null, OnDownloadXmlComplete, null, null, string.Empty);
	}
	/// <summary>
	/// 显示的时候加载
	/// </summary>
	void Start() 
	{

		// The local instance is not used further here; only the call to getInstance takes place.
		GameApplicationInformation MyInstance = GameApplicationInformation.getInstance();

		Helper.Log ("setProgram......");
		SetupProgram ();//设置各种储存平台版本渠道
		Helper.Log ("end set Programe....");
		Helper.Log("begin GTUpdateManager.Start()");

		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			SetUpdateManagerRunning (true);
		}
		misStop = false;

        // Both widgets are looked up by their full path in the child hierarchy. Update and the
        // progress code use them without null checks, so the layout must contain these paths.
        mProgressSprite = transform.Find("ui/Camera/Panel/Anchor_bottom/Background/progress").GetComponent<UISprite>();
        mLabel = transform.Find("ui/Camera/Panel/Anchor_bottom/Background/tip").GetComponent<UILabel>();

        mProgressSprite.fillAmount = 0;
        fillAmount = mProgressSprite.fillAmount;

        mLabel.text = Localization.Localize("request resource config...");

		// Loading does not begin here. Setting the flag makes the first Update call beginLoad,
		// after the UI above is ready.
		m_isRequestLoad = true;
	}


	static void SetUpdateManagerRunning(bool running)
	{
	}


	/// <summary>
	/// Fills mProgram with the running build's version, channel and platform, which CheckProgram
	/// compares with the server's program entry. It also fixes mDataPath and the query URL. Start
	/// calls it before anything else reads these fields.
	/// </summary>
	void SetupProgram()
	{
		Helper.Log ("begin new GTGamePackage.MainProgram..");
		//创建安装包
		mProgram = new GTGamePackage.MainProgram();
		Helper.Log ("end new GTGamePackage.MainProgram..");


		//安装包 版本号 渠道号 平台名称
		mProgram.version = GameApplicationInformation.Version() ;
		mProgram.channel = GameApplicationInformation.getInstance().Channel();
		mProgram.platform = GameApplicationInformation.getRunTimePlatform().ToString ();
		mProgram.system =  GameApplicationInformation.getRunTimePlatform();
		mDataPath = GTResourceManager.GetSavePath(); //游戏正式开始位置

		//获得测试数据
		bool isTest = File.Exists(GTGamePackage.getSDCardPath() + "//TestDowning.txt");
		m_XmlUrl = getPackUrl(isTest);
    }
				
	/// <summary>
	/// Handles the flags in a fixed order: completion first, then a pending package install, then a
	/// pending reload. The progress bar is eased on every frame.
	/// </summary>
	void Update()
	{
        // 加载完毕
		if(mComplete)
		{
			Helper.Log ("update complete");
			mComplete = false;
			
            //应用完毕激活加载场景
            Object[] objs = Resources.FindObjectsOfTypeAll(typeof(FTSceneManager));
            
            if (objs != null && objs.Length > 0)
            {
                (objs[0] as FTSceneManager).gameObject.SetActive(true);
            }
            
            StartCoroutine(DestroyUpdateManager());
        }

        //安装APK
        if(!string.IsNullOrEmpty(mInstallAPK) )
        {
            InstallAPK(mInstallAPK);
            mInstallAPK = null;
        }

		if (m_isRequestLoad)
		{
			// The main thread blocks for one second before each retry, which spaces out repeated
			// server requests.
			System.Threading.Thread.Sleep(1000);
			beginLoad();
		}

        //平滑通过进行条
        mProgressSprite.fillAmount = Mathf.SmoothDamp(mProgressSprite.fillAmount, fillAmount, ref dampVelocity, 0.1f);
	}

	void onPause()
	{
		misStop = true;
	}

	/// <summary>
	/// Resumes only after a pause: the check restarts from beginLoad, and partly downloaded .tmp
	/// files let the transfers continue where they stopped.
	/// </summary>
	void onRest()
	{
		if(misStop)
		{
			misStop = false;
			beginLoad();
		}

	}


    /// <summary>
    /// Marks the manager stopped and drops any queued downloads, so no callback keeps the chain
    /// going for a destroyed object.
    /// </summary>
    void OnDestroy()
    {
		misStop = true;
        GTFileDownloader.ClearRequests();
		if (Application.platform == RuntimePlatform.IPhonePlayer)
			SetUpdateManagerRunning (false);
    }


    IEnumerator DestroyUpdateManager()
    {
        // The one-second delay lets the scene manager activated in Update come up before this
        // object goes away.
        yield return new WaitForSeconds(1.0f);
        GameObject.Destroy(gameObject);
    }

    #region //响应回调

    /// <summary>
    /// 下载分包XML回调
    ///  打开游戏 < 比较下载程序
    /// </summary>
    void OnDownloadXmlComplete(GTFileDownloader.RequestState state, int size, string md5)
    {
		Helper.Log("GTPack.xml download  sucess");

		mGame = GTGamePackage.ReadXml(state.requestData.ToArray());

		if (mGame != null)
        {
			Helper.Log("Parse GTGamePack.xml success");

            //检查已下载的版本
            mExist = CheckExistXml();

		    if (CheckProgram())	//检查是否需要重新下载安装apk
		    {
                // 判断是否需要重新加载资源
			    if (mExist == null
                    || (mExist.zip.version != mGame.zip.version || mExist.zip.size != mGame.zip.size || mExist.zip.md5 != mGame.zip.md5) && mGame.zip.forceUpdate
                    || !mExist.zip.downloaded)
			    {
				    Helper.Log("begin downloadzip");
				    DownloadZip();
			    }
			    else if (!Directory.Exists(mDataPath + "/" + ResDirRoot))// 解压
			    {
				    if (!Unzip(GetFilePath(mExist.zip.url, mGame)))
				        DownloadZip();
			    }
			    else // 更新游戏资源
			    {
				    Helper.Log("begin UpdateAssetbundle");
				    UpdateAssetbundle();
			    }
            }
        }
        else
            m_isRequestLoad = true;
    }
	/// 检查安装包
    bool CheckProgram()
    {
        if (mProgram.system == mGame.program.system && mProgram.platform == mGame.program.platform && mProgram.channel == mGame.program.channel)
        {
            if (mProgram.version != mGame.program.version)
            {
				//文件的只本版本,和本地不同,重新下载
                DownloadProgram(mGame.program);
                return false;
            }
            else if (mExist != null && mExist.program.md5 != mGame.program.md5)
            {
				//文件的版本正常,但 md5不一样,重新下载
                DownloadProgram(mGame.program);
                return false;
            }
        }
        return true;
    }

    //获得文件目录
    string GetFileDir(string url, GTGamePackage game)
    {
        string name = url.Substring( url.LastIndexOf('/') + 1 );
        name = mDataPath + "/" + name;
        string path = name.Substring( 0, name.LastIndexOf('/') );

        return path;
    }

    //获得临时文件
    string GetTempFilePath(string url, string version, GTGamePackage game)
    {
        string name = url.Substring(url.LastIndexOf('/') + 1);
        name = mDataPath + "/" + name;
        string filename = url.Substring(url.LastIndexOf('/') + 1);
        string path = name.Substring(0, name.LastIndexOf('/'));
        string tempName = version + "_" + filename + ".tmp";

        return path + "/" + tempName;
    }

    //获得拷贝后文件正确路径
    string GetFilePath(string url, GTGamePackage game)
    {
        string name = url.Substring(url.LastIndexOf('/') + 1);
        name = mDataPath + "/" + name;
        string filename = url.Substring(url.LastIndexOf('/') + 1);
        string path = name.Substring(0, name.LastIndexOf('/'));

        return path + "/" + filename;
    }

    //下载指定版本的文件
    void DonwloadFileWithVersion(string url, GTFileDownloader.OnDownloadComplete callback, string version, long size, string md5, object info)
    {
        //获得文件路径
        string tempPath = GetTempFilePath(url, version, mGame);

        //文件已经存在的大小
        int downloaded = 0;
        int end = 0;

        //检查已经存在的文件,文字下载一部分
        if (File.Exists(tempPath))
        {
            // The length and size are cast to int, so the resume offsets only cover files that fit
            // in an int.
            long length = new FileInfo(tempPath).Length;
            downloaded = (int)length;
            end = (int)size;
            fillAmount = (float)length / (float)size;
        }

        if (downloaded == size)
        {
            //文件已经下载完成
            if (callback != null)
            {
                GTFileDownloader.RequestState state = new GTFileDownloader.RequestState();
                state.url = url;
                state.version = version;
                state.info = info;
                callback(state, 0, md5);
            }
        }
        else
        {
            //检查父文件夹是否存在
            string path = GetFileDir(url, mGame);
            
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            //下载文件
            GTFileDownloader.Request(url, downloaded, end, OnDonwloadFileWithVersionRead, callback, version, info, md5);
        }
    }

    //下载过程不,统计时间
    void OnDonwloadFileWithVersionRead(GTFileDownloader.RequestState state, int size)
    {
        //获得文件路径
        string tempPath = GetTempFilePath(state.url, state.version, mGame);

        //写入数据
        FileStream stream = File.Open(tempPath, FileMode.Append, FileAccess.Write);

        if (stream != null)
        {
            stream.Write(state.bufferRead, 0, size);
            stream.Close();
        }

        fillAmount += ((float)size / (float)state.rangeEnd);
    }

    //下载程序,
    void DownloadProgram(GTGamePackage.MainProgram program)
    {
        Helper.Log("DownloadProgram " + program.url);

        //更新进度条
        mProgressSprite.fillAmount = 0;
        fillAmount = mProgressSprite.fillAmount;
        mLabel.text = m_lable_downloadapk;		// "正在下载apk";

		//下载安装包
        DonwloadFileWithVersion(program.url, OnDownloadProgramComplete, program.version, program.size, program.md5, program);
    }

    //下载程序回调,检查md5,下载完成自动安装
    void OnDownloadProgramComplete(GTFileDownloader.RequestState state, int size, string md5)
    {
        Helper.Log("OnDownloadProgramComplete");

        string tempPath = GetTempFilePath(state.url, state.version, mGame);
        string path = GetFilePath(state.url, mGame);

        if (!File.Exists(tempPath))
        {
            //文件不存在,重来一次
            m_isRequestLoad = true;
            return;
        }

        //检查MD5是否一致
        string strmd5 = Md5File(tempPath);
        if (md5 != strmd5)
        {
            Helper.LogError("down load apk file md5 is error, will redownload");
            if (size != -1)
                File.Delete(tempPath);
            //MD5不一致重新下载
            m_isRequestLoad = true;
            return;
        }

        GTGamePackage.MainProgram mp = state.info as GTGamePackage.MainProgram;

        mp.downloaded = true;

        if (File.Exists(path))
        {
            File.Delete(path);
        }
        //移动
        File.Move(tempPath, path);

        //避免覆盖xml
        if (mExist != null)
        {
            mExist.program = mp;
            mExist.webRoot = mGame.webRoot;
            mExist.WriteXml(mDataPath);
        }
        else
        {
            mGame.WriteXml(mDataPath);
        }

        // Installation is deferred to Update through this field rather than run inside the
        // download callback.
        mInstallAPK = path;
    }

    void InstallAPK(string path)
    {
        Helper.Log("InstallAPK " + path);

        //更新进度条
        mProgressSprite.fillAmount = 0;
        fillAmount = mProgressSprite.fillAmount;
        mLabel.text = m_lable_installapk;		//"正在安装apk";

        // The install is handed to a static Java method through the Android bridge with the
        // package's file path.
        AndroidJavaClass callAndroid = new AndroidJavaClass("com.crystal.zalvefen.GTAndroidInterface");
        callAndroid.CallStatic("InstallAPK", path);     //针对APK的位置进行安装操作的
    }

    /// <summary>
    /// Returns null when no local XML exists yet. Callers treat null as a first run, which forces a
    /// full zip download.
    /// </summary>
    GTGamePackage CheckExistXml()
    {
        string xmlPath = mDataPath + "/" + typeof(GTGamePackage).Name + ".xml";

        if (File.Exists(xmlPath))
        {
            return GTGamePackage.ReadXml(File.ReadAllBytes(xmlPath));
        }
        return null;
    }

    void DownloadZip()
    {
        Helper.Log("DownloadZip");

        //更新进度条
        mProgressSprite.fillAmount = 0;
        fillAmount = mProgressSprite.fillAmount;
        mLabel.text = m_lable_downloadzip;		//"正在下载资源包";

        misdownzip = true;

        // The zip's version number, as a string, names the temp file, so a partial download of one
        // zip version is never resumed as another.
        DonwloadFileWithVersion(mGame.zip.url, OnDownloadZipComplete, mGame.zip.version.ToString(), mGame.zip.size, mGame.zip.md5, null);
    }
	
    /// <summary>
    /// A failed transfer (size -1) or a missing md5 schedules a full retry. The zip is marked
    /// downloaded in memory before verification, but on a retry OnDownloadXmlComplete reloads
    /// mExist from disk, so that mark takes effect only once Unzip writes the XML.
    /// </summary>
    void OnDownloadZipComplete(GTFileDownloader.RequestState state, int size, string md5)
    {
        Helper.Log("OnDownloadZipComplete ,size:" + size);
        if (size == -1 || string.IsNullOrEmpty(md5))
        {
            Helper.Log("load zip is failed");
            m_isRequestLoad = true;
            return;
        }
        string tempPath = GetTempFilePath(state.url, state.version, mGame);
        string path = GetFilePath(state.url, mGame);

        mGame.zip.downloaded = true;
        if (mExist != null)
            mExist.zip = mGame.zip;

        if (!File.Exists(tempPath))
        {//文件不存在
            Helper.Log("on download load zip  error .file is not exist");
            //文件不存在,重来一次
            m_isRequestLoad = true;
            return;
        }

        //检查MD5是否一致
        string strmd5 = Md5File(tempPath);
        if (strmd5 == null || strmd5 != md5)
        {
            Helper.Log("download file md5 is error ,zip will be reload");
            // A complete file that fails the check is deleted, so the retry starts the download
            // from byte zero.
            File.Delete(tempPath);
            //MD5不一致重新下载
            m_isRequestLoad = true;
            return;
        }

        if (File.Exists(path))
        {
            File.Delete(path);
        }
        File.Move(tempPath, path);

        // The old extracted folder is removed before extraction. A failed unzip therefore leaves
        // no res folder, and the next check downloads the zip again, since the file is deleted
        // below.
        string resPath = new FileInfo(path).DirectoryName + "/" + ResDirRoot;

        if (Directory.Exists(resPath))
        {
            Directory.Delete(resPath, true);
        }

        if (!Unzip(path))
        {
            Helper.Log("unzip error,will be reload zip file");
            File.Delete(path);
            m_isRequestLoad = true;
        }
    }

    /// <summary>
    /// Extracts into "res.tmp" and swaps that folder into "res" only after every entry succeeds,
    /// then writes the XML and sets mComplete. Any exception is logged and turned into false, and
    /// the swap and XML write are skipped.
    /// </summary>
    bool Unzip(string path)
    {
        Helper.Log("Unzip " + path);

        //更新进度条
        mProgressSprite.fillAmount = 0;
        fillAmount = mProgressSprite.fillAmount;
        mLabel.text = m_lable_extractzip;	//"正在解压资源包";

        try
        {
            string tempResPath = new FileInfo(path).DirectoryName + "/" + ResDirRoot + ".tmp";
            string resPath = new FileInfo(path).DirectoryName + "/" + ResDirRoot;
            if (Directory.Exists(tempResPath))
            {
                Directory.Delete(tempResPath, true);
            }

            Ionic.Zip.ReadOptions opts = new Ionic.Zip.ReadOptions();
            opts.Encoding = System.Text.Encoding.UTF8;

            using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(path, opts))
            {
                float len = new FileInfo(path).Length;
                foreach (Ionic.Zip.ZipEntry theEntry in zip)
                {
                    // Each entry is resolved against the zip's folder, and one that resolves
                    // outside it, such as "../x", aborts the whole extraction.
                    if (!IsInsideDirectory(new FileInfo(path).DirectoryName, theEntry.FileName))
                    {
                        throw new IOException("zip entry is outside of the target directory: " + theEntry.FileName);
                    }

                    if (theEntry.IsDirectory)
                    {
                        string dir = new FileInfo(path).DirectoryName + "/" + theEntry.FileName;
                        // Entries under the res folder are redirected to the temp folder. With the
                        // folder "/data/save", "res/ui" becomes "/data/save/res.tmp/ui". Other
                        // entries are written to their own paths.
                        if (dir.StartsWith(resPath + "/", System.StringComparison.Ordinal))
                            dir = tempResPath + dir.Substring(resPath.Length);
                        if (!Directory.Exists(dir))
                        {
                            Directory.CreateDirectory(dir);
                        }
                    }
                    else
                    {
                        string filename = new FileInfo(path).DirectoryName + "/" + theEntry.FileName;
                        if (filename.StartsWith(resPath + "/", System.StringComparison.Ordinal))
                            filename = tempResPath + filename.Substring(resPath.Length);
                        FileStream stream = File.OpenWrite(filename);
                        theEntry.Extract(stream);
                        stream.Close();

                        //更新进度
                        fillAmount += theEntry.CompressedSize / len;

                        System.Threading.Thread.Sleep(1);
                    }
                }
            }

            if (Directory.Exists(resPath))
            {
                Directory.Delete(resPath, true);
            }
            Directory.Move(tempResPath, resPath);

            // The extracted files match the server's bundle list, so that list and webRoot replace
            // the local ones before saving.
            if (mExist != null)
            {
                mExist.assetbundles = mGame.assetbundles;
                mExist.webRoot = mGame.webRoot;
                mExist.WriteXml(mDataPath);
            }
            else
            {
                mGame.WriteXml(mDataPath);
            }

            mComplete = true;
        }
        catch (System.Exception e)
        {
            Helper.LogError(e.ToString());
            return false;
        }
        return true;
    }

    /// <summary>
    /// Builds maps keyed by the file name after the last '/' for the local and server lists,
    /// keeping the first entry for any duplicate name. Server entries that are new, or that differ
    /// in size or md5, form the download list. Fifty or more changes fall back to the full zip, an
    /// empty list finishes at once, and exceptions are only logged.
    /// </summary>
    void UpdateAssetbundle()
    {
        Helper.Log("UpdateAssetbundle");

        //更新进度条
        mProgressSprite.fillAmount = 0;
        fillAmount = mProgressSprite.fillAmount;
        mLabel.text = m_lable_updateressource;	//"正在更新资源包";
        try
        {
            if (mExist != null)
            {
                Dictionary<string, GTGamePackage.Resource> localResDict = new Dictionary<string, GTGamePackage.Resource>();
                Dictionary<string, GTGamePackage.Resource> netResDict = new Dictionary<string, GTGamePackage.Resource>();
                List<GTGamePackage.Resource> downloadResList = new List<GTGamePackage.Resource>();//下载资源列表

                foreach (GTGamePackage.Resource res in mExist.assetbundles)
                {
                    string filename = res.url.Substring(res.url.LastIndexOf('/') + 1);//取最后一个'/'之后的文件名
                    if (!localResDict.ContainsKey(filename))
                    {
                        localResDict.Add(filename, res);
                    }
                }

                foreach (GTGamePackage.Resource res in mGame.assetbundles)
                {
                    string filename = res.url.Substring(res.url.LastIndexOf('/') + 1);
                    if (!netResDict.ContainsKey(filename))
                    {
                        netResDict.Add(filename, res);
                    }
                }

                foreach (KeyValuePair<string, GTGamePackage.Resource> pair in netResDict)
                {
                    if (localResDict.ContainsKey(pair.Key))
                    {
                        GTGamePackage.Resource localRes = localResDict[pair.Key];
                        //发现文件大小和md5变化更新资源
                        if (localRes.size != pair.Value.size || localRes.md5 != pair.Value.md5)
                        {
                            downloadResList.Add(pair.Value);
                        }
                    }
                    else
                    {
                        downloadResList.Add(pair.Value);
                    }
                }

                if (downloadResList.Count >= 50)
                {
                    Helper.Log("download file is great 50 file download zipfile");
                    DownloadZip();
                    return;
                }

                Helper.Log(downloadResList.Count);
                if (downloadResList.Count > 0)
                {
                    Helper.Log("begin download assetbundle:" + downloadResList[0].url);
                    // Only the head of the list is requested, and the list itself travels as info.
                    // OnDownloadAssetbundleComplete removes each finished head and requests the
                    // next, so the files are fetched one at a time.
                    DonwloadFileWithVersion(downloadResList[0].url, OnDownloadAssetbundleComplete, downloadResList[0].version.ToString(), downloadResList[0].size, downloadResList[0].md5, downloadResList);
                }
                else
                {
                    mComplete = true;
                }
            }
            else
            {
                mComplete = true;
            }
        }
        catch (System.Exception e)
        {
            Helper.LogError(e.StackTrace);
        }
    }

    /// <summary>
    /// 下载资源包回调,检查所有资源下载完成解压完自动解压
    /// </summary>
    void OnDownloadAssetbundleComplete(GTFileDownloader.RequestState state, int size, string md5)
    {
        string tempPath = GetTempFilePath(state.url, state.version, mGame);
        string path = GetFilePath(state.url, mGame);

        List<GTGamePackage.Resource> downloadResList = state.info as List<GTGamePackage.Resource>;


        downloadResList[0].downloaded = true;

        //检查MD5是否一致
        string strmd5 = Md5File( tempPath );
        if (strmd5 != md5)
        {
            Helper.LogError("download file md5 is failed url:" + state.url);
            // A whole download that fails the check is dropped; a broken one (size -1) resumes.
            if (size != -1)
                File.Delete(tempPath);
            // After a stop, the chain ends by reporting completion instead of retrying, so the
            // scene still loads with the bundles that are already in place.
            if (!misStop)
            {
                mProgressSprite.fillAmount = 0;
                fillAmount = mProgressSprite.fillAmount;
                Helper.Log("begind download assetbundl:" + downloadResList[0].url);
                DonwloadFileWithVersion(downloadResList[0].url, OnDownloadAssetbundleComplete, downloadResList[0].version.ToString(), downloadResList[0].size, downloadResList[0].md5, downloadResList);
            }
            else
            {
                mComplete = true;
            }
            return;
        }


        if (File.Exists(path))
        {
            File.Delete(path);
        }
        File.Move(tempPath, path);

        Helper.Log("download finsh assetbundle file:" + path);
        if (mExist != null)
        {
            // Records are matched by the URL part after webRoot and five more path segments. For
            // webRoot "h/r" and URL "h/r/a/b/c/d/e/x/y.ab", this leaves "x/y.ab" on both sides of
            // the comparison.
            string url = state.url.Substring(mGame.webRoot.Length + 1);
            url = url.Substring(url.IndexOf('/') + 1);
            url = url.Substring(url.IndexOf('/') + 1);
            url = url.Substring(url.IndexOf('/') + 1);
            url = url.Substring(url.IndexOf('/') + 1);
            url = url.Substring(url.IndexOf('/') + 1);
            int existIndex = -1;
            for (int i = 0; i < mExist.assetbundles.Count; i++)
            {
                string compareUrl = mExist.assetbundles[i].url.Substring(mExist.webRoot.Length + 1);
                compareUrl = compareUrl.Substring(compareUrl.IndexOf('/') + 1);
                compareUrl = compareUrl.Substring(compareUrl.IndexOf('/') + 1);
                compareUrl = compareUrl.Substring(compareUrl.IndexOf('/') + 1);
                compareUrl = compareUrl.Substring(compareUrl.IndexOf('/') + 1);
                compareUrl = compareUrl.Substring(compareUrl.IndexOf('/') + 1);


                if (url == compareUrl)
                {
                    existIndex = i;
                    break;
                }
            }

            if (existIndex < 0)
            {
                mExist.assetbundles.Add(downloadResList[0]);
            }
            else
            {
                mExist.assetbundles[existIndex] = downloadResList[0];
            }

            // The XML is saved after every bundle, so an interrupted update keeps the files
            // already fetched and only the rest are found again as changed.
            mExist.WriteXml(mDataPath);
        }

        // The finished head is removed only after it is recorded, so a stop or a failure before
        // this point leaves it first in the list for the retry.
        downloadResList.RemoveAt(0);

        if (downloadResList.Count > 0 && !misStop)
        {
            mProgressSprite.fillAmount = 0;
            fillAmount = mProgressSprite.fillAmount;
            Helper.Log("begind download assetbundl:" + downloadResList[0].url);
            DonwloadFileWithVersion(downloadResList[0].url, OnDownloadAssetbundleComplete, downloadResList[0].version.ToString(), downloadResList[0].size, downloadResList[0].md5, downloadResList);
        }
        else
        {
            mComplete = true;
        }
    }

    #endregion

    /// 获取资源路径
	string requestPackUrl()
	{
		string packUrl = m_XmlUrl;
		Helper.Log("request pack url:"+packUrl);
		WebResponse response =null;
		try
		{
			WebRequest request = WebRequest.Create(packUrl);
			response = request.GetResponse();
			Stream stream = response.GetResponseStream();
			StreamReader reader = new StreamReader(stream);
			string json = reader.ReadToEnd();
		
			return json;
		}
		catch (System.Exception e)
		{
			mLabel.text = Localization.Localize("request resource server error");
			Helper.LogError("request GTGamePack url failed:" + e.ToString());
		}
		finally
		{
			if (response != null)
				response.Close();
		}
		
		return null;
	}

    /// <summary>
    /// Builds the query from the build's identity, for example
    /// "/interface/readApi.php?gameid=7&amp;platform=Android&amp;version=1.0&amp;channel=c", with
    /// "&amp;isTest=1" added in test mode.
    /// </summary>
    string getPackUrl(bool isTest)
    {
        //获得版本号
        string version = GameApplicationInformation.Version();
        //获得渠道
		string channel = GameApplicationInformation.getInstance().Channel();
        //获得平台名称
		string platform = GameApplicationInformation.getRunTimePlatform().ToString(); //android 或者 ios
       //获得服务器组ID
		int globalGameID = GameApplicationInformation.getInstance().GameID();

        string url = FTClientManager.UpdateServerUrl + "/interface/readApi.php?gameid=";

		url += globalGameID;

		url += "&platform=";
        url += platform;
		
        url += "&version=";
        url += version;
		
        url += "&channel=";
        url += channel;
        
        if (isTest)
        {
            url += "&isTest=1";
        }

		return url;
    }

    /// <summary>
    /// Both paths are normalized and end with one separator, so a sibling folder such as "saveX"
    /// does not match the base folder "save" just because it shares the prefix.
    /// </summary>
    private static bool IsInsideDirectory(string baseDir, string entryName)
    {
        string root = Path.GetFullPath(baseDir).TrimEnd('/', '\\') + Path.DirectorySeparatorChar;
        string full = Path.GetFullPath(Path.Combine(root, entryName)).TrimEnd('/', '\\') + Path.DirectorySeparatorChar;
        return full.StartsWith(root, System.StringComparison.Ordinal);
    }

    /// <summary>
    /// Returns null for a missing file, which never equals a server md5, so callers retry.
    /// Otherwise it gives 32 lowercase hex characters, padded to two per byte (0x0a gives "0a"),
    /// and callers compare that string exactly with the server's md5.
    /// </summary>
    static string Md5File(string path)
    {
        if (!File.Exists(path))
        {
            return null;
        }
        byte[] fileData = System.IO.File.ReadAllBytes(path);
        System.Security.Cryptography.MD5CryptoServiceProvider oMD5Hasher = new System.Security.Cryptography.MD5CryptoServiceProvider();
        byte[] checkSum = oMD5Hasher.ComputeHash(fileData);
        oMD5Hasher.Clear();
        StringWriter oStringWriter = new StringWriter();
        for (int i = 0; i < checkSum.Length; i++)
        {
            oStringWriter.Write(checkSum[i].ToString("x").PadLeft(2, '0'));
        }
        return oStringWriter.ToString();
    }
}
