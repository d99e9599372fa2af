/*
 * Plug that plays one random sound from its clip list when it begins, then ends at once. Clip
 * names come from the comma-separated audioName attribute. Each name is loaded by its own
 * coroutine on the scene manager and added to m_AudioClipList when loading finishes. The list
 * therefore fills in completion order, and a begin before loading completes sees fewer clips or
 * none.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using FallenTitan;
using ZalveFen;
using UnityEngine;

class SkillAudioPlug : SkillPlug
{
    private float m_Vol = 1f;//音量大小
    private List<AudioClip> m_AudioClipList = new List<AudioClip>();
    private float m_Distance = 10f;
    private bool m_IS3D = true;//是否是3d音效
    /// <summary>
    /// Chance in percent that begin plays anything; 100 or more always plays.
    /// </summary>
    private int m_Rand = 100;

    protected override bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
        {
            return false;
        }
        string audioName = null;
        if (xmlData.HasAttribute("audioName"))
        {
            audioName = xmlData.GetAttribute("audioName");
            string[] name = audioName.Split(new string[] { "," }, StringSplitOptions.None);

            foreach (string str in name)
            {
                FTSceneManager.GetManager().StartCoroutine(loadAudio(str));
            }
        }
        if (String.IsNullOrEmpty(audioName))
        {
            Helper.LogWarning("SkillAudioPlug warning!audio name is null!skill name=" + m_OwnerSkill.name);
        }

        if(xmlData.HasAttribute("vol"))
        {
            m_Vol = Convert.ToSingle(xmlData.GetAttribute("vol"));
        }
        if (xmlData.HasAttribute("distance"))
        {
            m_Distance = Convert.ToSingle(xmlData.GetAttribute("distance"));
        }
        if (xmlData.HasAttribute("is3d"))
        {
            m_IS3D = Convert.ToBoolean(xmlData.GetAttribute("is3d"));
        }
        if (xmlData.HasAttribute("rand"))
        {
           m_Rand = Convert.ToInt32(xmlData.GetAttribute("rand"));
        }   
        return true;
    }

    private IEnumerator loadAudio(string audioName)
    {
        string filaPath = "audio/skilleffect/"+audioName+".mp3";
        GTResourceManager.ObjectHolder audioClipHolder = new GTResourceManager.ObjectHolder();
        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.ResourcesLoadAsync(audioClipHolder, filaPath, typeof(AudioClip),true,null));
        if (audioClipHolder.obj == null)
        {
            Helper.LogError("SkillAudioPlug loadAudio error!load audio file failed,audioPath=" + filaPath);
            yield break;
        }
        m_AudioClipList.Add(audioClipHolder.obj as AudioClip);
    }

    public override void begin()
    {
        base.begin();

        int count = m_AudioClipList.Count;
        if (count > 0)
        {
            // Example: with rand 30, rolls 0–29 play and 30–99 stay silent, a 30% chance.
            int randIndex = UnityEngine.Random.Range(0, 100);
            if (randIndex < m_Rand)
            {
                // The upper bound is exclusive, so every loaded clip has equal odds.
                int index = UnityEngine.Random.Range(0, count);
                if (!m_IS3D)
                {
                    AudioManager.singleton().playEff(m_AudioClipList[index], m_Vol);
                }
                else
                {
                    // The 3D path passes the owner's object and m_Distance instead of the volume.
                    AudioManager.singleton().play3DEff(m_AudioClipList[index], owner.obj, m_Distance);
                }
            }

        }

        end();
    }
}
