/*
 * Starts looping background music on Start at the saved music volume, and plays effects loaded by
 * name unless sound is muted.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public static SoundManager Instance;

    public AudioSource musicSource;
    public AudioSource soundSource;

    public float BGMVolume
    {
        get { return musicSource.volume; }
        set { musicSource.volume = value; }
    }

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        musicSource.clip = Resources.Load<AudioClip>("BGM");
        musicSource.loop = true;
        musicSource.volume = SetManager.Instance.MusicVolume;
        musicSource.Play();
    }

    public void PlayAudio(string name)
    {
        if (SetManager.Instance.SoundMute) return;
        // An effect's loudness is the source volume times the saved sound volume.
        soundSource.PlayOneShot(Resources.Load<AudioClip>(name), SetManager.Instance.SoundVolume);
    }
}
