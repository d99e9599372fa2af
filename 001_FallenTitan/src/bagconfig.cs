/*
 * Reads and writes the game's sound settings in config.txt under the resource manager's save path,
 * through one shared instance returned by singleton. Config.ToString turns the settings into
 * key=value lines. readFile writes those defaults when the file is missing, then applies the music
 * and sound lines to AudioManager. GetConfig hands out the same Config object that readFile
 * updates.
 */
using UnityEngine;
using System.IO;

class bagconfig
{

    public class Config
    {
        bool m_BgAudioFlag;
        bool m_IsFirst = true;
		bool music = true;
		bool sound = true;
        public bool Music
        {
            get { return music; }
            set { music = value; }
        }
        
        public bool Sound
        {
            get { return sound; }
            set { sound = value; }
        }

        public override string ToString()
        {
            // The music and sound keys are enum member names. Appending "={2}" and "={3}" makes
            // the format slots for the music and sound values.
            string musicStr = SystemSetType.SET_MUSIC.ToString();
            musicStr = musicStr.Insert(musicStr.Length, "={2}");
			
			string soundStr = SystemSetType.SET_SOUND.ToString();
            soundStr = soundStr.Insert(soundStr.Length, "={3}");
			
            string format = string.Join("\r\n", new string[] { "firstOpen={0}", "bgAudioFlag={1}", musicStr, soundStr});
            // Booleans format as True or False, which bool.TryParse in ToggleMusicSound reads
            // back; the first line comes out as, for example, "firstOpen=True".
            return string.Format(format, m_IsFirst, m_BgAudioFlag, music, sound);
        }
		
        public void parseStr(string str)
        {
        }
    };
    Config m_Config = new Config();
	
    #region 构造函数
    private bagconfig()
    {

    }
    #endregion

    #region 资源创建
    static bagconfig p_Singleton = null;
    public static bagconfig singleton()
    {
        if (p_Singleton == null)
        {
            p_Singleton = new bagconfig();
        }

        return p_Singleton;
    }
    #endregion

    #region 读取配置
    string filePath()
    {
        return ZalveFen.GTResourceManager.GetSavePath() + "/config.txt";
    }

    public string[] readFile()
    {
        string _filePath = filePath();
        if (!File.Exists(_filePath))
        {
            // Creates the file from the current Config values, so a first run reads back those
            // defaults with music and sound both on.
            writeFile();
        }
        string[] lines = File.ReadAllLines(_filePath);
		ToggleMusicSound(lines);
        return lines;
    }
	 public void ToggleMusicSound(string[] text)
    {
        string musicStr = SystemSetType.SET_MUSIC.ToString();
        string soundStr = SystemSetType.SET_SOUND.ToString();
        // A line containing the music key is checked before the sound key. The value is the text
        // after the first equals sign, and a value that is not a boolean leaves that setting
        // unchanged.
        foreach (string t in text)
        {
           if (t.Contains(musicStr))
            {
                int index = t.IndexOf("=");
                if (index >= 0)
                {
                    string sub = t.Substring(index + 1);
                    bool onOff;
                    if (bool.TryParse(sub, out onOff))
                    {
                        m_Config.Music = onOff;
                        // Each parsed value is stored in Config and also passed straight to
                        // AudioManager.
                        AudioManager.singleton().setBgFlag(onOff);
                    }
                }
            }
            else if (t.Contains(soundStr))
            {
                int index = t.IndexOf("=");
                if (index >= 0)
                {
                    string sub = t.Substring(index + 1);
                    bool onOff;
                    if (bool.TryParse(sub, out onOff))
                    {
                        m_Config.Sound = onOff;
                        AudioManager.singleton().setEffFlag(onOff);
                    }
                }
            }
            else
            {
            }
        }

    }
    #endregion

    #region 写入配置
    public void writeFile()
    {
        File.WriteAllText(filePath(), m_Config.ToString());
    }
    #endregion

    #region 配置文件是否存在
    public bool fileExist()
    {
        FileInfo _FileInfo = new FileInfo(filePath());
        return _FileInfo.Exists;
    }
    #endregion

    #region 获取配置
    public Config GetConfig()
    {
        return m_Config;
    }
    #endregion

}
