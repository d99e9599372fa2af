// Stand-in for the game's microphone recorder (MicroPhoneInput), which records voice chat from
// the device microphone and plays clips back through the device. There is no microphone or
// speaker here: a recording is a tone as long as the record button was held, made here at the
// recorder's rate; the game's own codec (Codec.AudioClipConvert) packs it for sending and unpacks
// a received clip for playing, and playing is over at once.
using Codec;
using UnityEngine;

/// <summary>
/// Voice chat recording and playback on the device; this stand-in records a tone.
/// </summary>
public class MicroPhoneInput
{
    public delegate void PlayStopCallBack();

    /// <summary>
    /// Samples a second, one channel: the rate of the recordings and of the clips played.
    /// </summary>
    public const int FREQUENCY = 8000;

    /// <summary>
    /// A recording shorter than this (seconds) is not sent.
    /// </summary>
    private const float MIN_SECONDS = 1f;

    private static MicroPhoneInput s_Instance;

    private PlayStopCallBack m_play_stop;
    private float m_start_time;
    private bool m_recording;
    private AudioClip m_clip;

    public static MicroPhoneInput getInstance()
    {
        if (s_Instance == null)
        {
            s_Instance = new MicroPhoneInput();
        }
        return s_Instance;
    }

    /// <summary>
    /// Starts recording.
    /// </summary>
    public void StartRecord()
    {
        m_start_time = Time.time;
        m_recording = true;
        m_clip = null;
    }

    /// <summary>
    /// Stops recording: the clip is a 440 Hz tone of the time since StartRecord.
    /// </summary>
    public void StopRecord()
    {
        if (!m_recording)
        {
            return;
        }
        m_recording = false;
        int samples = (int)((Time.time - m_start_time) * FREQUENCY);
        float[] data = new float[samples];
        for (int i = 0; i < samples; i++)
        {
            data[i] = 0.25f * Mathf.Sin(2f * Mathf.PI * 440f * i / FREQUENCY);
        }
        m_clip = AudioClip.Create("record", samples, 1, FREQUENCY, false, false);
        m_clip.SetData(data, 0);
    }

    /// <summary>
    /// Whether the last recording is long enough to send.
    /// </summary>
    public bool RecordEnough()
    {
        return m_clip != null && m_clip.samples >= MIN_SECONDS * FREQUENCY;
    }

    /// <summary>
    /// The last recording, packed by the game's codec; empty when there is none.
    /// </summary>
    public byte[] GetClipData()
    {
        if (m_clip == null)
        {
            return new byte[0];
        }
        return AudioClipConvert.CompressAudioClip(m_clip);
    }

    /// <summary>
    /// Plays a clip: the game's codec unpacks it; with no speaker the playback is over at once.
    /// </summary>
    public void PlayClipData(byte[] data, PlayStopCallBack playStop)
    {
        m_play_stop = playStop;
        if (data != null && data.Length > 0)
        {
            AudioClip clip = AudioClipConvert.DeCompressAudioClip(data, 1, false, FREQUENCY);
            Debug.Log("[microphone] played " + clip.samples + " samples");
        }
        PlayRecordStopCallBack();
    }

    /// <summary>
    /// The device reports that playback stopped.
    /// </summary>
    public void PlayRecordStopCallBack()
    {
        PlayStopCallBack callback = m_play_stop;
        m_play_stop = null;
        if (callback != null)
        {
            callback();
        }
    }
}
