// Stand-in for the game's microphone recorder (MicroPhoneInput), which records voice chat from
// the device microphone and plays clips back through the device. There is no microphone or
// speaker here: it records nothing, so a recording is never long enough and its data is empty,
// and playing a clip ends at once.

/// <summary>
/// Voice chat recording and playback on the device; this stand-in records nothing.
/// </summary>
public class MicroPhoneInput
{
    public delegate void PlayStopCallBack();

    private static MicroPhoneInput s_Instance;

    private PlayStopCallBack m_play_stop;

    public static MicroPhoneInput getInstance()
    {
        if (s_Instance == null)
        {
            s_Instance = new MicroPhoneInput();
        }
        return s_Instance;
    }

    /// <summary>
    /// Starts recording; there is no microphone, so nothing is taken.
    /// </summary>
    public void StartRecord()
    {
    }

    public void StopRecord()
    {
    }

    /// <summary>
    /// Whether the last recording is long enough to send; nothing is ever recorded.
    /// </summary>
    public bool RecordEnough()
    {
        return false;
    }

    /// <summary>
    /// The recorded sound; empty.
    /// </summary>
    public byte[] GetClipData()
    {
        return new byte[0];
    }

    /// <summary>
    /// Plays a received clip; with no speaker the playback is over at once.
    /// </summary>
    public void PlayClipData(byte[] data, PlayStopCallBack playStop)
    {
        m_play_stop = playStop;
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
