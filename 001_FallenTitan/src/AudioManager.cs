/*
 * Plays background music and sound effects through a lazily created singleton that keeps one
 * AudioListener on a chosen GameObject. Effect clips come from loadAudioFromCache, which loads
 * them asynchronously into a bounded clip cache, and they play on pooled AudioSources: 2D ones on
 * the listener object and 3D ones on the emitting object with a linear falloff. Music uses a
 * single source on the listener object, and addAudioListen rebuilds that source when the listener
 * moves. The music and effect flags follow system-setting events. update must be called every
 * frame so that the 3D pool map is checked every two seconds.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using ZalveFen;
using FallenTitan;

class AudioManager
{
    /// <summary>
    /// Seconds that update has accumulated since the last check of m_3DEffBuff; it is reset to 0
    /// once it reaches m_JudgeSpaceTime.
    /// </summary>
    private float m_CurrentTime=0;
    /// <summary>
    /// Holds the name last passed to playBg. It is set before loading, so it is reported even if
    /// the load fails.
    /// </summary>
    string m_CurrentBg=string.Empty;
    /// <summary>
    /// The single music source. playBg creates it on first use, and addAudioListen recreates it on
    /// the new listener object.
    /// </summary>
    AudioSource m_BgSource=null;

    /// <summary>
    /// Pool of 2D effect sources on the listener object. A source is reused once it stops playing,
    /// and all of them are destroyed when the listener moves.
    /// </summary>
    List<AudioSource> m_EffectBuff=new List<AudioSource>();
    /// <summary>
    /// Per-emitter pools of 3D sources, keyed by the GameObject the sources were added to.
    /// </summary>
    Dictionary<GameObject, List<AudioSource>> m_3DEffBuff=new Dictionary<GameObject,List<AudioSource>>();
    /// <summary>
    /// When the clip cache holds more than this many entries after a load, the least recently used
    /// one is evicted, so the cache settles back at 20.
    /// </summary>
    private readonly int m_CacheSize=20;
    /// <summary>
    /// Gates only new effect playback; sources that are already playing keep playing.
    /// </summary>
    bool m_EffPlayFlag=true;
    bool m_BgPlayFlag=true;

    GameObject m_Listen=null;
    readonly float m_JudgeSpaceTime=2.0f;

    /// <summary>
    /// Clips keyed by their path under audio/, each with a counter of cache loads since the clip
    /// was last requested.
    /// </summary>
    private Dictionary<string, ClipChache> m_ClipCache = new Dictionary<string, ClipChache>();

    /// <summary>
    /// Runs on the first singleton() call, so FTSceneManager must already exist; its GameObject
    /// becomes the initial listener.
    /// </summary>
    private AudioManager() {
        FTSceneManager scene = FTSceneManager.GetManager();
        addAudioListen(scene.gameObject);
        ClientEvent.singleton().registerEvent(EventId.SystemSetChange, systemsetChange);
        FTServerTimer.Instance().registerClockFun(5, clearupClipCache);
    }

    static AudioManager p_Singleton=null;
    public static AudioManager singleton()
    {
        if (p_Singleton == null) p_Singleton = new AudioManager();
        return p_Singleton;
    }

	//清理缓存
    void clearupClipCache() {
        // Uses a manual enumerator with a counted loop. Entries are only collected here and
        // removed afterwards, because removing during enumeration would invalidate the enumerator.
        Dictionary<string, ClipChache>.Enumerator itr = m_ClipCache.GetEnumerator();
        List<string> removeList = new List<string>();
        for (int i = 0; i != m_ClipCache.Count; ++i)
        {
            itr.MoveNext();
            KeyValuePair<string, ClipChache> cur = itr.Current;
            // num reaches 100 only after 100 loadAudioFromCache calls in which this clip was not
            // requested, since every call increments all counters and resets the requested clip's
            // counter to 0.
            if (cur.Value.num >= 100 )
            {
                removeList.Add(cur.Key);
            }
        }

        if (removeList.Count != 0) {
            for (int i = 0; i != removeList.Count; ++i) {
                Helper.LogError("remove!!!!!!!!!!!!!!!!!!!!!!" + removeList[i]);
                m_ClipCache.Remove(removeList[i]);
            }
        }
    }

	//静音设置
    void systemsetChange(EventId eveId, EventBase data) {
        // SET_MUSIC maps to the background flag and SET_SOUND to the effect flag; other setting
        // types are ignored.
        SetChange change = data as SetChange;
        if (change.setType == SystemSetType.SET_MUSIC) {
            setBgFlag(change.val);
        }
        else if (change.setType == SystemSetType.SET_SOUND) {
            setEffFlag(change.val);
        }
    }



    /// <summary>
    /// Coroutines cannot return values or take out parameters, so the loaded clip is handed back
    /// through this holder.
    /// </summary>
    class ClipHolder {
        public AudioClip clip;
    }
    //加载音频。
    IEnumerator loadAudio(string audioPath, AudioSource source) {
        string filaPath = "audio/" + audioPath;
        GTResourceManager.ObjectHolder audioClipHolder = new GTResourceManager.ObjectHolder();
        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.ResourcesLoadAsync(audioClipHolder, filaPath, typeof(AudioClip)));
        if (audioClipHolder.obj == null) {
            Helper.LogError("AudioManager loadAudio error!load audio file failed,audioPath=" + filaPath);
            yield break;
        }
        AudioClip clip = audioClipHolder.obj as AudioClip;
        // The source can be destroyed while the load is pending, for example by addAudioListen,
        // and Unity reports destroyed components as null.
        if (source == null) yield break;
        source.clip = clip;
    }

    class ClipChache
    {
        public AudioClip clip;
        public int num;
        public ClipChache(AudioClip c)
        {
            clip = c;
        }
    }
    /// <summary>
    /// Returns the clip for audioPath through holder, loading audio/&lt;audioPath&gt; on a miss. It
    /// then updates the recency counters and evicts at most one entry.
    /// </summary>
    IEnumerator loadAudioFromCache(string audioPath, ClipHolder holder)
    {
        ClipChache cache = null;
        if ( !m_ClipCache.TryGetValue(audioPath, out cache))
        {
            string filaPath = "audio/" + audioPath;
            GTResourceManager.ObjectHolder audioClipHolder = new GTResourceManager.ObjectHolder();
            yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.ResourcesLoadAsync(audioClipHolder, filaPath, typeof(AudioClip)));
            if (audioClipHolder.obj == null)
            {
                Helper.LogError("AudioManager loadAudioFromCache error!load audio file failed,audioPath=" + filaPath);
                yield break;
            }
            cache = new ClipChache(audioClipHolder.obj as AudioClip);
            // Another coroutine may have cached the same path while this one was waiting. In that
            // case the existing entry is used and the fresh load is dropped.
            if (!m_ClipCache.ContainsKey(audioPath))
            {
                m_ClipCache.Add(audioPath, cache);
            }
            else
            {
                m_ClipCache.TryGetValue(audioPath, out cache);
            }
        }
        if (cache == null || cache.clip == null) yield break;
        holder.clip = cache.clip;
        // Set to -1 so the loop below brings it to 0 while every other entry goes up by 1. For
        // example, A goes from -1 to 0, B from 2 to 3 and C from 5 to 6.
        cache.num = -1;
        Dictionary<string, ClipChache>.Enumerator itr = m_ClipCache.GetEnumerator();
        string removeCache = null;
        // Evaluated after a possible insert, so adding the 21st entry triggers an eviction.
        bool needRemove = m_ClipCache.Count > m_CacheSize;
        int maxCount = 0;

        for (int i = 0; i != m_ClipCache.Count; ++i)
        {
            itr.MoveNext();
            KeyValuePair<string, ClipChache> cur = itr.Current;
            ClipChache c = cur.Value;
            int n = ++c.num;
            // The strict comparison keeps the first entry met among equal maxima. The just-used
            // entry sits at 0, so it can never be chosen, because maxCount starts at 0.
            if (needRemove && n > maxCount)
            {
                maxCount = n;
                removeCache = cur.Key;
            }
        }
        if (needRemove && !string.IsNullOrEmpty(removeCache) )
        {
            m_ClipCache.Remove(removeCache);
        }
    }

    #region EFFCET
    /// <summary>
    /// Plays key at full volume with no delay. The outer coroutine finishes only when the inner one
    /// does.
    /// </summary>
    public IEnumerator playEff(string key)
    {
        yield return FTSceneManager.GetManager().StartCoroutine(playEff(key, 1.0f, (UInt64)0));
    }

    public IEnumerator playEff(string key,float vol)
    {
        yield return FTSceneManager.GetManager().StartCoroutine(playEff(key, vol, (UInt64)0));
    }

    public IEnumerator playEff(string key, float vol, UInt64 delay)
    {
        // Returns before any loading when effects are off or no listener exists.
        if (!m_EffPlayFlag||m_Listen==null) yield break;

        ClipHolder holder = new ClipHolder();
        yield return FTSceneManager.GetManager().StartCoroutine(loadAudioFromCache(key, holder));
        if (holder.clip == null) yield break;

        AudioSource source = getEffSource();
        if (source != null)
        {
            source.clip = holder.clip;
            // vol is capped at 1.0, so 1.5 plays at 1.0 while 0.3 plays at 0.3.
            if (vol < 1.0f) source.volume = vol;
            else source.volume = 1.0f;
            if (delay != 0)
            {
                // Unity's AudioSource.Play(ulong) takes the delay in samples, not seconds.
                source.Play(delay);
            }
            else
            {
                source.Play();
            }
        }
        
    }

    public delegate void LoadAudioSourceCallBack(AudioSource source);

    /// <summary>
    /// Same flow as above, but callBack can adjust the source after its clip is set and before
    /// playback. Volume is written only when vol is below 1; otherwise the source keeps whatever
    /// getEffSource or the callback left.
    /// </summary>
    public IEnumerator playEff(string key, float vol, UInt64 delay, LoadAudioSourceCallBack callBack) {
        if (!m_EffPlayFlag || m_Listen == null) yield break;

        ClipHolder holder = new ClipHolder();
        yield return FTSceneManager.GetManager().StartCoroutine(loadAudioFromCache(key, holder));
        if (null == holder.clip) yield break;

        AudioSource source = getEffSource();
        if (null != source) {
            source.clip = holder.clip;
            if (null != callBack) {
                callBack(source);
            }
            if (vol < 1.0f) source.volume = vol;
            if (delay != 0) {
                source.Play(delay);
            }
            else {
                source.Play();
            }
        }
    }

    /// <summary>
    /// Plays an already loaded clip on a pooled 2D source; the volume is applied right after Play
    /// starts.
    /// </summary>
    public void playEff(AudioClip clip,float vol)
    {
        if (clip == null || !m_EffPlayFlag || m_Listen == null) return;
        AudioSource source = getEffSource();
        if (source == null) return;
        source.clip = clip;
        source.Play();
        if (vol < 1.0f) source.volume = vol;
    }
    #endregion
    public void update()
    {
        m_CurrentTime += Time.deltaTime;
        // Every m_JudgeSpaceTime seconds, scans the 3D pool keys for an emitter that compares
        // equal to null, as destroyed GameObjects do in Unity.
        if (m_CurrentTime >= m_JudgeSpaceTime)
        {
            Dictionary<GameObject, List<AudioSource>>.KeyCollection key=m_3DEffBuff.Keys;
            Dictionary<GameObject, List<AudioSource>>.KeyCollection.Enumerator itr = key.GetEnumerator();
            for (int i = 0; i != key.Count; ++i)
            {
                itr.MoveNext();
                GameObject obj = itr.Current;
                if (obj == null)
                {
                    m_3DEffBuff.Remove(obj);
                    // The dictionary has just been modified, so the enumerator cannot continue. At
                    // most one key is handled per interval.
                    break;
                }
            }
            m_CurrentTime = 0;
        }
    }

    public void setBgFlag(bool b)
    {
        // Unlike setBgMute, this stops or restarts the music source. Passing the current value
        // does nothing.
        if (m_BgPlayFlag == b) return;
        m_BgPlayFlag = b;
        if (m_BgSource != null)
        {
            if (m_BgPlayFlag) m_BgSource.Play();
            else m_BgSource.Stop();
        }
    }

    public bool getBgFlag()
    {
        return m_BgPlayFlag;
    }

    /// <summary>
    /// Keeps the music playing silently instead of stopping it, so its playback position keeps
    /// advancing.
    /// </summary>
    public void  setBgMute(bool b)
    {
        if (m_BgSource != null)
        {
            m_BgSource.mute = b;
        }
    }

    public void setEffFlag(bool b)
    {
        if (m_EffPlayFlag == b) return;
        m_EffPlayFlag = b;
    }
    public void stopBg()
    {
        if (m_BgSource != null)
        {
            m_BgSource.Stop();
        }
    }
    public string currentBg
    {
        get { return m_CurrentBg; }
    }
    public IEnumerator playBg(string name)
    {
        yield return FTSceneManager.GetManager().StartCoroutine(playBg(name, true));
    }

    public IEnumerator playBg(string name, bool loop)
    {
		// Attaches a listener first if none exists, then loads bg/<name>. With loadAudio's prefix,
		// the asset path becomes audio/bg/<name>.
		if (m_Listen==null){addAudioListen(FTSceneManager.GetManager().gameObject);}
        m_CurrentBg=name;
        if (m_BgSource==null)
        {
            m_BgSource=m_Listen.AddComponent<AudioSource>();
            m_BgSource.loop=true;
            // Music plays non-spatially: panLevel is 0 here, against 0.5 for pooled effect
            // sources.
            m_BgSource.panLevel=0;
			
        }
        
        string filaPath = "bg/" + name;
        yield return FTSceneManager.GetManager().StartCoroutine(loadAudio(filaPath,m_BgSource));

        // With music switched off the clip is still loaded, so a later setBgFlag(true) can play
        // it.
        if (!m_BgPlayFlag) yield break;

        m_BgSource.Play();
        // loop is applied after Play. The source was created looping, so this assignment is what
        // lets a one-shot track end.
        m_BgSource.loop = loop;
    }

    public void play3DEff(AudioClip clip,GameObject obj,float dis)
    {
        if (clip == null || !m_EffPlayFlag|| m_Listen==null) return;
        AudioSource source = getEffSource(obj);
        source.clip = clip;
        source.Play();
    }

    /// <summary>
    /// Loads key through the clip cache and plays it on a 3D source attached to obj, so its
    /// loudness falls off with distance from the listener.
    /// </summary>
    public  IEnumerator play3DEff(string key, GameObject obj)
    {
        if (!m_EffPlayFlag|| m_Listen==null) yield break;

        ClipHolder holder = new ClipHolder();
        yield return FTSceneManager.GetManager().StartCoroutine(loadAudioFromCache(key, holder));
        if (holder.clip == null) yield break;

        AudioSource source = getEffSource(obj);
        if (source == null) yield break;
        source.clip = holder.clip;
        source.Play();
    }

	//转换场景时调用此接口。播放音乐时，需要检查是否存在Listener。
    public void addAudioListen(GameObject obj)
    {
        // Moving to a different object destroys every pooled 2D source and the old AudioListener,
        // so the scene keeps a single listener. 3D pools live on their emitters and are left
        // alone.
        if (obj == null) return;

        if (m_Listen != null)
        {
            if (obj == m_Listen) return;
            foreach (AudioSource audio in m_EffectBuff) UnityEngine.Object.Destroy(audio);
            m_EffectBuff.Clear();
            AudioListener listener = m_Listen.GetComponent<AudioListener>();
            if (listener != null) UnityEngine.Object.Destroy(listener);
        }

		m_Listen = obj;
		m_Listen.AddComponent<AudioListener>();

		// The music source must live on the listener object. A new one is built there, copying the
		// clip, turning looping on and matching the playing state, and the old one is destroyed.
		if (m_BgSource != null)
		{
			AudioSource source = m_Listen.AddComponent<AudioSource>();
			source.clip = m_BgSource.clip;
			source.loop = true;
			if (m_BgSource.isPlaying) source.Play();
			else source.Stop();

			// 销毁原来的
			UnityEngine.Object.Destroy(m_BgSource);
			m_BgSource = source;
		}
    }
    
    AudioSource getEffSource()
    {
        // Returns the first stopped source from the 2D pool with its volume reset to 1, or adds a
        // new one to the listener object. It returns null only when there is no listener.
        if (m_Listen == null) return null;
        AudioSource source=null;
        for (int i = 0; i != m_EffectBuff.Count; ++i)
        {
            AudioSource s = m_EffectBuff[i];
            if (s != null&&!s.isPlaying)
            {
                source = s;
                source.volume = 1.0f;//设置音量为1
                break;
            }
        }

        if (source==null)
        {
            source = m_Listen.AddComponent<AudioSource>();
            source.panLevel = 0.5f;
            m_EffectBuff.Add(source);
        }
        return source;
    }

    AudioSource getEffSource(GameObject parent)
    {
        // Works like the 2D pool but per emitter. New sources go on parent with linear rolloff,
        // full volume up to 5 units and silence beyond 15. The pool list is created on first use.
        if (parent == null || m_Listen == null) return null;
        AudioSource source = null;
        List<AudioSource> audioList = null;
        if (m_3DEffBuff.TryGetValue(parent, out audioList))
        {
            for (int i = 0; i != audioList.Count; ++i)
            {
                AudioSource s = audioList[i];

                if (s != null && !s.isPlaying)
                {
                    source = s;
                    source.volume = 1.0f;//设置音量为1
                    break;
                }
            }
        }

        if (source == null)
        {
            source = parent.AddComponent<AudioSource>();
            source.rolloffMode=AudioRolloffMode.Linear;
            source.minDistance = 5.0f;
            source.maxDistance = 15.0f;
            if (audioList == null)
            {
                audioList=new List<AudioSource>();
                m_3DEffBuff.Add(parent, audioList);
            }
            audioList.Add(source);
        }
        return source;
    }

    public bool effFlag
    {
        get { return m_EffPlayFlag; }
    }
}
