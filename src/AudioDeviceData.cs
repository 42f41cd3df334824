/*
 * Keeps the game's volume settings and sends music and sound effects to named AudioDevice
 * channels: two music channels and five effect layers. Init must run first, because it creates the
 * channels and fills the per-clip level table that the play methods read. A channel's volume is a
 * table level out of 10, multiplied by the main volume and by either the music or the effect
 * multiplier. The play methods compute that volume when they start a clip, and the SetVolumeSize
 * methods recompute it for every channel when a setting changes. Effect channels keep their
 * unscaled level in EffectBaseVolume, so each rescale starts from that level and not from the last
 * scaled result.
 */
using System.Collections.Generic;
using UnityEngine;
using Zero;
using BrinoVex;

public class AudioDeviceData
{
    /// <summary>
    /// Both flags are checked only by the play methods and by StopStoreBackActionBGM; StopBGM and
    /// the volume setters ignore them.
    /// </summary>
    public static bool isOpenAudioBGM = true;
    public static bool isOpenAudioEffect = true;
    public static bool isPlayBackActionBGM = false;

    /// <summary>
    /// Maps a music key or an effect clip name to a level from 0 to 10, where 10 means 1.0. Init
    /// fills it, and it is empty until Init runs.
    /// </summary>
    public static Dictionary<string, int> AudioName_VolumeDIC = new Dictionary<string, int>();
    /// <summary>
    /// Main and music multipliers in the product level/10 * MainValume * backgroundVolume; for
    /// example, 4/10 * 0.3 * 0.3 = 0.036.
    /// </summary>
    public static float MainValume = 0.3f;
    /// <summary>
    /// Effect multiplier; effect channels use base * MainValume * soundMul.
    /// </summary>
    public static float soundMul = 0.3f;
    public static float backgroundVolume = 0.3f;

    // Unscaled level of each effect channel, taken from the table or from its first volume.
    private static readonly Dictionary<string, float> EffectBaseVolume = new Dictionary<string, float>();

    /// <summary>
    /// Returns the cached base level of a channel. On the first request it stores the channel's
    /// current Volume as that base. If PalyAudioEffect has already played a listed clip on the
    /// channel, the base is that clip's table level instead.
    /// </summary>
    private static float EffectBase(string channel)
    {
        float level;
        if (!EffectBaseVolume.TryGetValue(channel, out level))
        {
            level = AudioDevice.Get(channel).Volume;
            EffectBaseVolume[channel] = level;
        }
        return level;
    }

    // 当前播放背景音乐
    public static string curentPalyBGM = "";


    public static void Init()
    {

        //大厅背景音乐和战斗背景音乐
        AudioDevice.Create("BGM1");
        // Init must create these seven channels before any AudioDevice.Get call, because every
        // other method looks them up by these exact names.
        AudioDevice.Create("BGM2");
        AudioDevice.Create("Effect_1");//最高层级
        AudioDevice.Create("Effect_2");
        AudioDevice.Create("Effect_3");//中
        AudioDevice.Create("Effect_4");
        AudioDevice.Create("Effect_5");

        // Clearing first keeps a repeated Init from throwing, because Dictionary.Add throws on a
        // key that is already there. EffectBaseVolume is not cleared here.
        AudioName_VolumeDIC.Clear();

        #region 音量设定
        //声音设定 1.0为 10分
        AudioName_VolumeDIC.Add("BGM1", 4);
        // Music entries are at 4, so a full-scale track plays at 0.4 before the two multipliers
        // are applied.
        AudioName_VolumeDIC.Add("BGM2", 4);
        AudioName_VolumeDIC.Add("BGM3", 4);
        AudioName_VolumeDIC.Add("BGM4", 4);
        AudioName_VolumeDIC.Add("BGM5", 4);
        AudioName_VolumeDIC.Add("BGM6", 4);
        AudioName_VolumeDIC.Add("BGM7", 4);

        // Effect clips are keyed by their file name under audios/. A name missing from this table
        // plays at whatever volume its channel already has.
        AudioName_VolumeDIC.Add("1", 10);
        AudioName_VolumeDIC.Add("2", 10);
        AudioName_VolumeDIC.Add("3", 10);
        AudioName_VolumeDIC.Add("4", 10);
        AudioName_VolumeDIC.Add("5", 10);
        AudioName_VolumeDIC.Add("6", 10);
        AudioName_VolumeDIC.Add("7", 10);
        AudioName_VolumeDIC.Add("8", 10);
        AudioName_VolumeDIC.Add("9", 10);
        AudioName_VolumeDIC.Add("10", 10);
        AudioName_VolumeDIC.Add("11", 10);
        AudioName_VolumeDIC.Add("12", 10);
        AudioName_VolumeDIC.Add("13", 10);
        AudioName_VolumeDIC.Add("14", 10);
        AudioName_VolumeDIC.Add("15", 10);
        AudioName_VolumeDIC.Add("16", 10);
        AudioName_VolumeDIC.Add("17", 10);
        AudioName_VolumeDIC.Add("18", 10);
        AudioName_VolumeDIC.Add("19", 10);
        AudioName_VolumeDIC.Add("20", 10);
        AudioName_VolumeDIC.Add("21", 10);
        AudioName_VolumeDIC.Add("22", 10);
        AudioName_VolumeDIC.Add("23", 10);
        AudioName_VolumeDIC.Add("24", 10);
        AudioName_VolumeDIC.Add("25", 10);
        AudioName_VolumeDIC.Add("26", 10);
        AudioName_VolumeDIC.Add("27", 10);
        AudioName_VolumeDIC.Add("28", 10);
        AudioName_VolumeDIC.Add("29", 10);
        AudioName_VolumeDIC.Add("30", 10);
        AudioName_VolumeDIC.Add("31", 10);
        AudioName_VolumeDIC.Add("32", 10);
        AudioName_VolumeDIC.Add("33", 10);
        AudioName_VolumeDIC.Add("34", 10);
        AudioName_VolumeDIC.Add("35", 10);
        AudioName_VolumeDIC.Add("36", 10);
        AudioName_VolumeDIC.Add("37", 10);
        AudioName_VolumeDIC.Add("38", 10);
        AudioName_VolumeDIC.Add("39", 10);
        AudioName_VolumeDIC.Add("40", 10);
        AudioName_VolumeDIC.Add("41", 10);
        AudioName_VolumeDIC.Add("42", 10);
        AudioName_VolumeDIC.Add("43", 10);
        AudioName_VolumeDIC.Add("44", 10);
        AudioName_VolumeDIC.Add("45", 10);
        AudioName_VolumeDIC.Add("46", 10);
        AudioName_VolumeDIC.Add("47", 10);
        AudioName_VolumeDIC.Add("48", 10);
        AudioName_VolumeDIC.Add("49", 10);
        AudioName_VolumeDIC.Add("50", 10);
        AudioName_VolumeDIC.Add("51", 10);
        AudioName_VolumeDIC.Add("52", 10);
        AudioName_VolumeDIC.Add("53", 10);
        AudioName_VolumeDIC.Add("54", 10);
        AudioName_VolumeDIC.Add("55", 10);
        AudioName_VolumeDIC.Add("56", 10);
        AudioName_VolumeDIC.Add("57", 10);
        AudioName_VolumeDIC.Add("58", 10);
        AudioName_VolumeDIC.Add("59", 10);
        AudioName_VolumeDIC.Add("60", 10);
        AudioName_VolumeDIC.Add("61", 10);
        AudioName_VolumeDIC.Add("62", 10);
        AudioName_VolumeDIC.Add("63", 10);
        AudioName_VolumeDIC.Add("64", 10);
        AudioName_VolumeDIC.Add("65", 10);
        AudioName_VolumeDIC.Add("66", 10);
        AudioName_VolumeDIC.Add("67", 10);
        AudioName_VolumeDIC.Add("68", 10);
        AudioName_VolumeDIC.Add("69", 10);
        AudioName_VolumeDIC.Add("70", 10);
        AudioName_VolumeDIC.Add("71", 10);
        AudioName_VolumeDIC.Add("72", 10);
        AudioName_VolumeDIC.Add("73", 10);
        #endregion
    }

    /// <summary>
    ///  设置音量大小
    /// </summary>
    public static void SetVolumeSize()
    {
        // Without saved settings, the method returns and every current volume stays as it is.
        if (BrinoVex.UserInfoModel.Instance.systemSetRes == null)
            return;
        // float.Parse throws on a malformed or null string. Unlike the three setters below, this
        // method has no fallback for that case.
        MainValume = float.Parse(BrinoVex.UserInfoModel.Instance.systemSetRes.MainValume);
        UnityEngine.Debug.Log("MainValume:" + MainValume);
        soundMul = float.Parse(BrinoVex.UserInfoModel.Instance.systemSetRes.EffectValume);

        backgroundVolume = float.Parse(BrinoVex.UserInfoModel.Instance.systemSetRes.BackValume);

        // Music is rescaled only when curentPalyBGM names a table entry. At start it is an empty
        // string, so music volumes stay untouched until a play method sets it.
        if (AudioName_VolumeDIC.ContainsKey(curentPalyBGM))
        {
            AudioDevice.Get("BGM1").Volume = (float)(AudioName_VolumeDIC[curentPalyBGM]) / 10f * MainValume * backgroundVolume;
            AudioDevice.Get("BGM2").Volume = (float)(AudioName_VolumeDIC[curentPalyBGM]) / 10f * MainValume * backgroundVolume;
        }


        // Scales the channel's base level, so repeated calls do not multiply on top of the last
        // result. The next PalyAudioEffect with a listed name sets it afresh
        // from the table.
        AudioDevice.Get("Effect_1").Volume = EffectBase("Effect_1") * MainValume * soundMul;
        AudioDevice.Get("Effect_2").Volume = EffectBase("Effect_2") * MainValume * soundMul;
        AudioDevice.Get("Effect_3").Volume = EffectBase("Effect_3") * MainValume * soundMul;
        AudioDevice.Get("Effect_4").Volume = EffectBase("Effect_4") * MainValume * soundMul;
        AudioDevice.Get("Effect_5").Volume = EffectBase("Effect_5") * MainValume * soundMul;
    }

    /// <summary>
    ///  设置音量大小
    /// </summary>
    public static void SetVolumeSize_MainValume(float MainValume)
    {
        // The parameter hides the field, so the field is set through the class name. Later uses of
        // MainValume in this method read the parameter, which holds the same value.
        AudioDeviceData.MainValume = MainValume;
        // Any failure, including a null systemSetRes, falls back to 1 and not to the 0.3 default.
        // With no saved settings, the effect volume is then base * MainValume.
        try
        {
            soundMul = float.Parse(BrinoVex.UserInfoModel.Instance.systemSetRes.EffectValume);
        }
        catch
        {
            soundMul = 1;
        }
        try
        {
            backgroundVolume = float.Parse(BrinoVex.UserInfoModel.Instance.systemSetRes.BackValume);
        }
        catch
        {
            backgroundVolume = 1;
        }

        // Both music channels get the same level. Whichever one is silent gets it too, so it is
        // ready if music starts on it later.
        if (AudioName_VolumeDIC.ContainsKey(curentPalyBGM))
        {
            AudioDevice.Get("BGM1").Volume = float.Parse(AudioName_VolumeDIC[curentPalyBGM].ToString()) / 10f * MainValume * backgroundVolume;
            AudioDevice.Get("BGM2").Volume = float.Parse(AudioName_VolumeDIC[curentPalyBGM].ToString()) / 10f * MainValume * backgroundVolume;
        }
        AudioDevice.Get("Effect_1").Volume = EffectBase("Effect_1") * MainValume * soundMul;
        AudioDevice.Get("Effect_2").Volume = EffectBase("Effect_2") * MainValume * soundMul;
        AudioDevice.Get("Effect_3").Volume = EffectBase("Effect_3") * MainValume * soundMul;
        AudioDevice.Get("Effect_4").Volume = EffectBase("Effect_4") * MainValume * soundMul;
        AudioDevice.Get("Effect_5").Volume = EffectBase("Effect_5") * MainValume * soundMul;
    }

    /// <summary>
    ///  设置音量大小
    /// </summary>
    public static void SetVolumeSize_soundMul(float soundMul)
    {
        // Sets the effect multiplier directly and reloads the main volume and music multiplier
        // from saved settings. Either one becomes 1 if it cannot be read.
        AudioDeviceData.soundMul = soundMul;
        try
        {
            MainValume = float.Parse(BrinoVex.UserInfoModel.Instance.systemSetRes.MainValume);
        }
        catch
        {
            MainValume = 1;
        }
        try
        {
            backgroundVolume = float.Parse(BrinoVex.UserInfoModel.Instance.systemSetRes.BackValume);
        }
        catch
        {
            backgroundVolume = 1;
        }

        if (AudioName_VolumeDIC.ContainsKey(curentPalyBGM))
        {
            AudioDevice.Get("BGM1").Volume = float.Parse(AudioName_VolumeDIC[curentPalyBGM].ToString()) / 10f * MainValume * backgroundVolume;
            AudioDevice.Get("BGM2").Volume = float.Parse(AudioName_VolumeDIC[curentPalyBGM].ToString()) / 10f * MainValume * backgroundVolume;
        }
        AudioDevice.Get("Effect_1").Volume = EffectBase("Effect_1") * MainValume * soundMul;
        AudioDevice.Get("Effect_2").Volume = EffectBase("Effect_2") * MainValume * soundMul;
        AudioDevice.Get("Effect_3").Volume = EffectBase("Effect_3") * MainValume * soundMul;
        AudioDevice.Get("Effect_4").Volume = EffectBase("Effect_4") * MainValume * soundMul;
        AudioDevice.Get("Effect_5").Volume = EffectBase("Effect_5") * MainValume * soundMul;
    }

    /// <summary>
    ///  设置音量大小
    /// </summary>
    public static void SetVolumeSize_backgroundVolume(float backgroundVolume)
    {
        // Same recompute as the other two setters, but the music multiplier comes from the
        // argument. Only the BGM channels react to it.
        AudioDeviceData.backgroundVolume = backgroundVolume;
        try
        {
            MainValume = float.Parse(BrinoVex.UserInfoModel.Instance.systemSetRes.MainValume);
        }
        catch
        {
            MainValume = 1;
        }
        try
        {
            soundMul = float.Parse(BrinoVex.UserInfoModel.Instance.systemSetRes.EffectValume);
        }
        catch
        {
            soundMul = 1;
        }

        if (AudioName_VolumeDIC.ContainsKey(curentPalyBGM))
        {
            AudioDevice.Get("BGM1").Volume = float.Parse(AudioName_VolumeDIC[curentPalyBGM].ToString()) / 10f * MainValume * backgroundVolume;
            AudioDevice.Get("BGM2").Volume = float.Parse(AudioName_VolumeDIC[curentPalyBGM].ToString()) / 10f * MainValume * backgroundVolume;
        }
        AudioDevice.Get("Effect_1").Volume = EffectBase("Effect_1") * MainValume * soundMul;
        AudioDevice.Get("Effect_2").Volume = EffectBase("Effect_2") * MainValume * soundMul;
        AudioDevice.Get("Effect_3").Volume = EffectBase("Effect_3") * MainValume * soundMul;
        AudioDevice.Get("Effect_4").Volume = EffectBase("Effect_4") * MainValume * soundMul;
        AudioDevice.Get("Effect_5").Volume = EffectBase("Effect_5") * MainValume * soundMul;
    }

    #region 背景音乐

    /// <summary>
    /// 播放大厅背景音乐
    /// </summary>
    public static void PlayBackBGM(bool restart = false)
    {
        // When music is turned off, this does nothing: no clip starts and curentPalyBGM is left as
        // it was.
        if (isOpenAudioBGM)
        {
            isPlayBackActionBGM = false;

            // The indexer throws KeyNotFoundException if Init has not run yet.
            float _volume = AudioName_VolumeDIC["BGM1"] / 10f * MainValume * backgroundVolume;
            AudioDevice.Get("BGM1").PlayBGM("audios/bgm/bgm_main.mp3", _volume, restart);
            // Recording the key lets a later volume change rescale the track that is playing now.
            curentPalyBGM = "BGM1";
        }
    }
    
    
    public static void PlayBackBGM_Login(bool restart = false)
    {
        if (isOpenAudioBGM)
        {
            isPlayBackActionBGM = false;
            
            float _volume = AudioName_VolumeDIC["BGM1"] / 10f * MainValume * backgroundVolume;
            // This always passes true for restart and does not update curentPalyBGM. A later
            // volume change uses whichever entry curentPalyBGM still names.
            AudioDevice.Get("BGM1").PlayBGM("audios/bgm/bgm_dengl.mp3", _volume, true);
        }
    }
    
    /// <summary>
    /// 播放交易行背景音乐
    /// </summary>
    public static void PlayBackBGM_JiaoYiHang(bool restart = false)
    {
        if (isOpenAudioBGM)
        {
            isPlayBackActionBGM = false;
            
            float _volume =  AudioName_VolumeDIC["BGM1"] / 10f * MainValume * backgroundVolume;
            // Always restarts; the method's own restart argument is not passed on.
            AudioDevice.Get("BGM1").PlayBGM("audios/bgm/music_bg_market.mp3", _volume,true);
            curentPalyBGM = "BGM1";
        }
    }

    /// <summary>
    /// 播放商店背景音乐
    /// </summary>
    public static void PlayBackBGM_Store(bool restart = false)
    {
        if (isOpenAudioBGM)
        {
            // Volume comes from the BGM7 entry while curentPalyBGM is set to BGM1, so a later
            // settings change recomputes from BGM1. Both entries are 4, so the level stays the
            // same. isPlayBackActionBGM is not reset here.
            float _volume = AudioName_VolumeDIC["BGM7"] / 10f * MainValume * backgroundVolume;
            AudioDevice.Get("BGM1").PlayBGM("audios/bgm/bgn_store.mp3", _volume,true);
            curentPalyBGM = "BGM1";
        }
    }




    #region 行动阶段

    /// <summary>
    /// 停止行动阶段背景
    /// </summary>
    public static void StopStoreBackActionBGM()
    {
        // Stops only BGM2 and only while music is enabled; BGM1 keeps playing.
        if (isOpenAudioBGM)
        {
           UnityEngine.Debug.LogWarning("播放行动阶段背景音乐2");
            AudioDevice.Get("BGM2").StopAll(false);
        }
    }
    #endregion


    /// <summary>
    /// 停止所有BGM
    /// </summary>
    public static void StopBGM()
    {
        // Stops both music channels whatever isOpenAudioBGM says. curentPalyBGM keeps its value,
        // so a later volume change still sets both channel levels.
        AudioDevice.Get("BGM1").StopAll(false);
        AudioDevice.Get("BGM2").StopAll(false);
    }

    #endregion




    #region 音效
    /// <summary>
    ///   播放音频  AudioEffectName  音频名称  Hierarchy 层级
    /// </summary>
    public static void PalyAudioEffect(string AudioEffectName, string Hierarchy = "3")
    {
        // Hierarchy picks the channel by suffix, with "3" by default. Init creates only suffixes 1
        // to 5.
        if (isOpenAudioEffect)
        {
            UnityEngine.Debug.LogWarning("音效 :" + AudioEffectName);
            
            // The clip is loaded from audios/ plus the effect name and starts before the volume
            // below is set.
            AudioDevice.Get("Effect_" + Hierarchy).PlayEff(ResMgr.Ins.Load<AudioClip>("audios/"+ AudioEffectName), false);
            
            // For a listed name, the channel's cached base becomes level/10, so a later
            // SetVolumeSize call rescales from this clip's level. For example, clip "5" is 10/10 =
            // 1.0, which gives 1.0 * 0.3 * 0.3 = 0.09 with the defaults.
            if (AudioName_VolumeDIC.ContainsKey(AudioEffectName))
            {
                EffectBaseVolume["Effect_" + Hierarchy] = AudioName_VolumeDIC[AudioEffectName] / 10f;
                AudioDevice.Get("Effect_" + Hierarchy).Volume = float.Parse(AudioName_VolumeDIC[AudioEffectName].ToString()) / 10f * MainValume * soundMul;
            }
        }
    }

    /// <summary>
    /// 播放音频
    /// </summary>
    public static void PlayAuidoByAudioClip(AudioClip inputAudio, string Hierarchy = "3")
    {
        // Plays a clip the caller already holds without changing the volume. The channel keeps
        // whatever level the last listed effect or the last SetVolumeSize call gave it.
        if (isOpenAudioEffect)
        {
            UnityEngine.Debug.LogWarning("音效 :" + inputAudio.name);
            AudioDevice.Get("Effect_" + Hierarchy).PlayEff(inputAudio, false);
        }
    }
    /// <summary>
    /// Applies the same scaling as the effect channels to a level the caller supplies. For example,
    /// 0.5 with both multipliers at 0.3 gives 0.045.
    /// </summary>
    public static float GetAudioVolume(float _value)
    { 
        return _value * MainValume * soundMul;
    }
    #endregion
}
