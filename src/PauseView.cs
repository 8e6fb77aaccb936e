/*
 * Pause screen that wakes with its loading overlay and settings panel hidden, toggles the sound
 * and blur markers, and opens the settings panel showing both volumes as text.
 */
using UnityEngine;
using UnityEngine.UI;

public class PauseView : ViewMono
{
    public GameObject Load;
    public GameObject soundOn;
    public GameObject blurOn;
    public GameObject setPanel;
    public Text txtMusicVolume;
    public Text txtSoundVolume;

    void Awake()
    {
        Load.SetActive(false);
        setPanel.SetActive(false);
    }

    public void UpdateSound(bool on)
    {
        soundOn.SetActive(on);
    }

    public void UpdateBlur(bool on)
    {
        blurOn.SetActive(on);
    }

    public void ShowSet(float music, float sound)
    {
        setPanel.SetActive(true);
        txtMusicVolume.text = music.ToString();
        txtSoundVolume.text = sound.ToString();
    }
}
