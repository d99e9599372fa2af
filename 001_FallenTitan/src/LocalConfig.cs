/*
 * Loads and saves a small key=value settings file under the save path through one lazily created
 * instance. Creating that instance reads the file, first writing the defaults if the file is
 * absent. Each line is parsed into the nested Config, which also pushes the music and sound flags
 * to AudioManager. Property setters change memory only, so writeFile must be called to persist
 * them.
 */
using System;
using System.IO;
using System.Collections.Generic;
using ZalveFen;

class LocalConfig
{
    Config m_Config = new Config();
    private LocalConfig()
    {
        readFile();
    }

    static LocalConfig p_Singleton = null;
    /// <summary>
    /// The first call builds the instance and so reads the config file. Later calls return the same
    /// object.
    /// </summary>
    public static LocalConfig singleton()
    {
        if (p_Singleton == null)
        {
            p_Singleton = new LocalConfig();
        }
        return p_Singleton;
    }

    void readFile()
    {
        string path = filePath();
        // A missing file is first created from the defaults in m_Config, so the read below has a
        // file to load.
        if (!File.Exists(path))
        {
            writeFile();
        }

        string[] text = File.ReadAllLines(path);
        m_Config.parseStr(text);
    }    

    public void writeFile()
    {
        // Overwrites the whole file with Config.ToString, so all four settings are saved together.
        File.WriteAllText(filePath(), m_Config.ToString());
    }

    public bool fileExist()
    {
        FileInfo fileInfo = new FileInfo(filePath());
        return fileInfo.Exists;
    }

    public Config GetConfig()
    {
        return m_Config;
    }

    string filePath()
    {
        return GTResourceManager.GetSavePath() + "/config.txt";
    }

    public class Config
    {
        private bool music = true;
        private bool sound = true;
        //是否首次开启游戏
        private bool m_IsFirst = true;
        private bool m_IsFirstEnterFB;
        
        public Config()
        {
            
        }

        /// <summary>
        /// Builds four lines joined by \r\n. The music and sound keys are the SystemSetType member
        /// names, so they match the parser's SET_MUSIC and SET_SOUND cases. The defaults write
        /// firstOpen=True, SET_MUSIC=True, SET_SOUND=True and firstEnterFB=False.
        /// </summary>
        public override string ToString()
        {
            string bgmusicKey = SystemSetType.SET_MUSIC.ToString();
            bgmusicKey = bgmusicKey.Insert(bgmusicKey.Length, "={1}");
            string soundKey = SystemSetType.SET_SOUND.ToString();
            soundKey = soundKey.Insert(soundKey.Length, "={2}");
            string firstEnterFB = "firstEnterFB={3}";
            string x =string.Join("\r\n", new string[] { "firstOpen={0}",bgmusicKey, soundKey ,firstEnterFB});
            return string.Format(x,m_IsFirst,music,sound,m_IsFirstEnterFB);
        }

        /// <summary>
        /// eg:firstOpen=true
        ///    SET_MUSIC=false
        /// </summary>
        public void parseStr(string[] text)
        {
            foreach (string i in text)
            {
                // Only the first '=' splits key from value, and neither side is trimmed. A key
                // with surrounding spaces therefore matches no case and is ignored, like an
                // unknown key.
                int keyIndex = i.IndexOf("=");
                if (keyIndex < 0)
                {
                    continue;
                }
                string comment = i.Substring(0, keyIndex);
                string value = i.Substring(keyIndex + 1);
                switch (comment)
                {
                    case "firstOpen":
                        // bool.TryParse accepts True or False in any case, matching what ToString
                        // writes. On failure it sets the out field to false, so a bad firstOpen
                        // value both logs and clears the flag.
                        if (!bool.TryParse(value, out m_IsFirst))
                        {
                            Helper.LogError("local config parse m_IsFirst error!value=" + value);
                        } 
                        break;
                    case "SET_MUSIC":
                        // AudioManager is told only when the value parses, yet a bad value still
                        // leaves music false.
                        if (bool.TryParse(value, out music))
                        {
                            AudioManager.singleton().setBgFlag(music);
                        }
                        break;
                    case "SET_SOUND":
                        if (bool.TryParse(value, out sound))
                        {
                            AudioManager.singleton().setEffFlag(sound);
                        }
                        break;
                    // firstEnterFB is only stored here.
                    case "firstEnterFB":
                        if (bool.TryParse(value, out m_IsFirstEnterFB))
                        {
                        }
                        break;
                }
            }
        }

        static Dictionary<string, int> tn;

        
        public bool Music
        {
            get { return music; }
            set
            {
                music = value;
            }
        }

        public bool Sound
        {
            get { return sound; }
            set
            {
                sound = value;
            }
        }


        public bool firstOpen
        {
            get { return m_IsFirst; }
            set
            {
                m_IsFirst = value;
            }
        }

        public bool firstEnterFB
        {
            get { return m_IsFirstEnterFB; }
            set
            {
                m_IsFirstEnterFB = value;
            }
        }
    }

}
