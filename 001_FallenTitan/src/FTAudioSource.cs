/*
 * Plays positional sounds on the child objects of a scene node and switches each one by its
 * distance to the local player. Start loads a clip for every child with an AudioSource, using the
 * child's UILabel text as the clip name; SaveInfo writes that text from the current clip, so a
 * save followed by a load restores the same clip. Each load runs on the scene manager's coroutine
 * runner and ends with one distance check. A server-timer callback repeats the check for all
 * children until OnDestroy unregisters it.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System;
using System.Collections.Generic;
using FallenTitan;
using ZalveFen;

public class FTAudioSource : FTSceneObject 
{
	public AudioClip m_AudioClip;			// 音频剪切
	public bool m_PlayOnAwake;				// 在活动状态下启动
	public bool m_Loop;						// 循环
	public float m_Volume;					// 音量大小
	public float m_MaxDistance;				// 音频可以听到的最远距离
	public string m_RoomID;
	public System.Data.DataTable mRoomTable;
	public string[] mRoomIds;
	public int mRoomIdIndex;
	public string Tip = string.Empty;

	void Awake()
	{

	}

	void Start()
	{
		Transform[] objs = gameObject.GetComponentsInChildren<Transform>();
		foreach(Transform obj in objs)
		{
			// Children named like the root are skipped, so an AudioSource on the root itself gets
			// no clip here.
			if(!obj.name.Equals(gameObject.name))
			{
				AudioSource audiosource = obj.GetComponent<AudioSource>();

				if(audiosource!=null)
				{
					string path = string.Empty;
					UILabel label = obj.GetComponent<UILabel>();
					path = label != null ? label.text : null;
					// A missing label and empty label text both fall back to the same default clip
					// name.
					if(path==null)
					{
						path = "YX001";
					}
					else if(path.Equals(string.Empty))
					{
						path = "YX001";
					}

					StartCoroutine(LoadAudioClip(path,audiosource,obj));
				}
			}
		}
		FTServerTimer.Instance().registerClockFun(2,AudioChange);
	}

	void OnDestroy()
	{
		FTServerTimer.Instance().unregisterClockFun(this.AudioChange);
	}

	IEnumerator LoadAudioClip(string name,AudioSource source,Transform obj)
	{
        yield return FTSceneManager.GetManager().StartCoroutine(this.loadAudio(name, source,obj));
	}
		
	IEnumerator   loadAudio(string audioPath,AudioSource source, Transform obj)
	{
		// The clip name becomes a resource path; for example "abc" loads audio/Psound/abc.mp3.
		string filaPath = "audio/Psound/"+ audioPath +".mp3";
		
		GTResourceManager.ObjectHolder audioClipHolder=new GTResourceManager.ObjectHolder();

        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.ResourcesLoadAsync(audioClipHolder, filaPath, typeof(AudioClip)));

        // On failure the source keeps whatever clip it had, and no distance check runs for it.
        if (audioClipHolder.obj == null)
        {
            Helper.LogError("AudioManager loadAudio error!load audio file failed,audioPath=" + filaPath);
            yield break;
        }


		AudioClip audioclip=audioClipHolder.obj as AudioClip;

		source.clip = audioclip;
	
		// Runs the distance check at once, so a nearby sound starts without waiting for the next
		// timer tick.
		SingleAudioChange(obj);
	}

	void AudioChange()
	{
		Transform[] objs = gameObject.GetComponentsInChildren<Transform>();
		foreach(Transform obj in objs)
		{
			AudioSource audiosource = obj.GetComponent<AudioSource>();
			
			if(audiosource!=null)
			{
				float   distance = Vector3.Distance(FTPlayerLocal.Instance().pos,obj.position);
				
				// Within 10 units the source is enabled and started if idle. Beyond that it is
				// disabled and stopped, so walking back restarts it from the beginning.
				if(distance<10)
				{
					audiosource.enabled=true;
					if(!audiosource.isPlaying)
					{
						audiosource.Play();
					}
				}
				else
				{
					audiosource.enabled=false;

					audiosource.Stop();
				}
			}
		}
	}

	void SingleAudioChange(Transform obj)
	{
		AudioSource audiosource = obj.GetComponent<AudioSource>();
		
		if(audiosource!=null)
		{
			float   distance = Vector3.Distance(FTPlayerLocal.Instance().pos,obj.position);
			
			if(distance<10)
			{
				audiosource.enabled = true;
				if(!audiosource.isPlaying)
				{
					audiosource.Play();
				}
			}
			else
			{
				audiosource.enabled= false;
				audiosource.Stop();
			}
		}
	}
    void Update()
    {
    }

	public void CreateNewAudio()
	{
		if(m_AudioClip == null)
		{
			Helper.LogError("Audio Clip not select");
			return ;
		}

		// The new object's name appends the child count plus one; with two children under "Wind"
		// it becomes "Wind_3".
		GameObject newGameObj = PublicFunc.InstanceGameObject(gameObject, gameObject.name + "_" + (gameObject.transform.childCount + 1));
		AudioSource newAudioSource=newGameObj.AddComponent<AudioSource>();

		newAudioSource.rolloffMode		= AudioRolloffMode.Custom;
		newAudioSource.clip				= m_AudioClip;
		newAudioSource.playOnAwake		= m_PlayOnAwake;
		newAudioSource.loop				= m_Loop;
		newAudioSource.volume			= m_Volume;
		newAudioSource.priority			= 128;
		newAudioSource.maxDistance		= m_MaxDistance;
	}

	public bool CreateNewAudioGenPrefab()
	{
		// Returns false when a prefab with this object's name already exists in the prefab folder,
		// and true otherwise.
		if(File.Exists("Assets/res/audio/AudioSourcePrefab/"+ gameObject.name + ".prefab"))
		{
			return false;
		}

		return true;
	}
	
	public void SaveInfo()
	{
		Transform[] objs = gameObject.GetComponentsInChildren<Transform>();
		
		foreach(Transform obj in objs)
		{
			if(!obj.name.Equals(gameObject.name))
			{
				UILabel label = null;
				label = obj.gameObject.GetComponent<UILabel>();
				if(label==null)
				{	
					label = obj.gameObject.AddComponent<UILabel>();
				}
				AudioSource audio = obj.GetComponent<AudioSource>();

				if(audio!=null)
				{
					// Stores the clip name in the label that Start later reads as the load path.
					label.text = audio.clip.name;
				}
			}
		}
	}
}
