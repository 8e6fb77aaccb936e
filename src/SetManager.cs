using UnityEngine;

public class SetManager : Singleton<SetManager>
{
    /// <summary>
    /// These are stored in PlayerPrefs. The volumes read as 1 when never set, the rest as 0.
    /// </summary>
    public int RateNum
    {
        get { return PlayerPrefs.GetInt("RateNum"); }
        set { PlayerPrefs.SetInt("RateNum", value); }
    }

    public bool SoundMute
    {
        get { return PlayerPrefs.GetInt("SoundMute") == 1; }
        set { PlayerPrefs.SetInt("SoundMute", value ? 1 : 0); }
    }

    public bool Blur
    {
        get { return PlayerPrefs.GetInt("Blur") == 1; }
        set { PlayerPrefs.SetInt("Blur", value ? 1 : 0); }
    }

    /// <summary>
    /// 0 is TPS, 1 is FPS and 2 is WHEEL.
    /// </summary>
    public int CameraType
    {
        get { return PlayerPrefs.GetInt("CameraType"); }
        set { PlayerPrefs.SetInt("CameraType", value); }
    }

    /// <summary>
    /// 0 is tilt, 1 is buttons and 2 is wheel.
    /// </summary>
    public int ControlType
    {
        get { return PlayerPrefs.GetInt("ControlType"); }
        set { PlayerPrefs.SetInt("ControlType", value); }
    }

    public float MusicVolume
    {
        get { return PlayerPrefs.GetFloat("MusicVolume", 1f); }
        set { PlayerPrefs.SetFloat("MusicVolume", value); }
    }

    public float SoundVolume
    {
        get { return PlayerPrefs.GetFloat("SoundVolume", 1f); }
        set { PlayerPrefs.SetFloat("SoundVolume", value); }
    }
}
