/*
 * Plays a one-shot sound when the plug begins. loadParam reads the clip name and starts an
 * asynchronous load from the audio/skilleffect folder, run as a coroutine on the scene manager; it
 * also reads optional volume, distance and 3D settings. begin plays the clip as a flat or
 * positional effect and then ends the plug at once.
 */
using System;
using System.Collections;
using System.Xml;
using UnityEngine;
using FallenTitan;
using ZalveFen;

class FlyerAudioPlug : FlyerPlug
{
    /// <summary>
    /// Stays null until loadAudio finishes, so a begin before then plays nothing.
    /// </summary>
    AudioClip m_AudioClip = null;
    float m_Vol = 1.0f;
    float m_Distance = 10.0f;

    bool m_IS3D = true;
    public FlyerAudioPlug()
    {
    }

    protected override bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
        {
            return false;
        }
        string audioName = null;

        if (xmlData.HasAttribute("audioName"))
        {
            //load audio
            audioName = xmlData.GetAttribute("audioName");
            FTSceneManager.GetManager().StartCoroutine(loadAudio(audioName));
        }

        // Warns both when the attribute is absent and when it is present but empty. In the empty
        // case a load is still started.
        if (string.IsNullOrEmpty(audioName))
        {
            Helper.LogWarning("FlyerAudioPlug warning!audio name is null!flyer name=" + m_OwnerFlyer.name);
        }
        if (xmlData.HasAttribute("vol"))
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
        return true;
    }

    IEnumerator loadAudio(string audioName)
    {
        string filaPath = "audio/skilleffect/" + audioName + ".mp3";
        GTResourceManager.ObjectHolder audioClipHolder = new GTResourceManager.ObjectHolder();
        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.ResourcesLoadAsync(audioClipHolder, filaPath, typeof(AudioClip), true, null));
        if (audioClipHolder.obj == null)
        {
            Helper.LogError("SkillAudioPlug loadAudio error!load audio file failed,audioPath=" + filaPath);
            yield break;
        }
        m_AudioClip = audioClipHolder.obj as AudioClip;
    }

    public override void begin()
    {
        base.begin();

        if (m_AudioClip != null)
        {
            if (!m_IS3D)
            {
                // The flat path uses m_Vol and ignores m_Distance. The 3D path plays at the
                // owner's object with m_Distance and does not take m_Vol.
                AudioManager.singleton().playEff(m_AudioClip, m_Vol);
            }
            else
            {
                AudioManager.singleton().play3DEff(m_AudioClip, owner.obj, m_Distance);
            }
        }

        end();
    }

    public override void clone(FlyerPlug source)
    {
        base.clone(source);
        FlyerAudioPlug obj = source as FlyerAudioPlug;
        m_Vol = obj.m_Vol;
        m_Distance = obj.m_Distance;

        m_IS3D = obj.m_IS3D;
        // If the source's clip has not finished loading, this plug keeps its current clip. The
        // source's pending load only fills the source.
        if (obj.m_AudioClip != null)
        {
            m_AudioClip = obj.m_AudioClip;
        }
    }
}
