/*
 * Runs the pause menu. ShowPanel pauses the game, sets the PAUSE state, refreshes controls and
 * toggles, and disables every enabled AudioSource, keeping them in audios. HidePanel, also reached
 * through ResumeGame, turns them back on. Execute writes setting changes to SetManager, applies
 * them, and plays a click after each event. The LoadScene event restores time and audio, then
 * either goes to the garage or reloads the scene after an ad.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PauseViewPresenter : ViewPresenterMono<PauseViewPresenter, PauseView>
{
    /// <summary>
    /// Holds the sources ShowPanel switched off so they can be turned back on; when null, HidePanel
    /// and the LoadScene event fall back to every AudioSource in the scene.
    /// </summary>
    AudioSource[] audios;

    protected override void Execute(ViewEvent ve, object o)
    {


        switch (ve)
        {
            case ViewEvent.LoadScene:
                // o must be a boxed bool: true goes to the garage, false reloads the current scene
                // after an ad; any other value makes the cast throw.
                bool show = (bool)o;
                // Invoke counts scaled time, so restoring 1 lets the one-second delay in LoadScene
                // run at normal speed.
                Time.timeScale = 1;
                audios = audios ?? FindObjectsOfType<AudioSource>();
                for (int i = 0; i < audios.Length; i++)
                {
                    audios[i].enabled = true;
                }

                // Cleared so a later HidePanel searches the scene again instead of reusing this
                // list.
                audios = null;
                GameMgr.Instance.playerCarController.engineSoundOn.enabled = false;
                LoadScene(show);
                break;
            case ViewEvent.Resume:
                ResumeGame();
                break;
            case ViewEvent.Sound:
                SetManager.Instance.SoundMute = !SetManager.Instance.SoundMute;
                ViewComponent.UpdateSound(!SetManager.Instance.SoundMute);
                break;
            case ViewEvent.Blur:
                SetManager.Instance.Blur = !SetManager.Instance.Blur;
                ViewComponent.UpdateBlur(SetManager.Instance.Blur);
                break;
            case ViewEvent.CameraChange:
                // o is a boxed int; SetCamera maps 0, 1 and 2 to camera modes, and other values
                // are stored but leave the mode unchanged.
                SetManager.Instance.CameraType = (int)o;
                SetCamera();
                break;
            case ViewEvent.ControlChange:
                // o is a boxed int; SetController maps 0 to tilt, 1 to buttons and 2 to wheel.
                SetManager.Instance.ControlType = (int)o;
                SetController();
                break;
            case ViewEvent.Set:
                ViewComponent.ShowSet(SetManager.Instance.MusicVolume,SetManager.Instance.SoundVolume);
                break;
            case ViewEvent.SoundVolumeChange:
                SetManager.Instance.SoundVolume = (float)o;
                break;
            case ViewEvent.MusicVolumeChange:
                SetManager.Instance.MusicVolume = (float)o;
                break;
            case ViewEvent.Game1:
                GameManager.OpenDownload("com.bike.highway.moto.ride");
                break;
            case ViewEvent.Game2:
                GameManager.OpenDownload("com.fast.car.racegame");
                break;
            case ViewEvent.Rank:
                GameManager.ShowLeaderboardsRequested(PlayerManager.Instance.Star, 1);
                break;
            case ViewEvent.Achievement:
                GameManager.ShowAchievementsRequested(PlayerManager.Instance.Star);
                break;
            default:
                break;


        }
        // Runs after every case, the default included, so each event plays the click.
        SoundManager.Instance.PlayAudio("click");
    }



    /// <summary>
    /// True leaves through GameManager.ExitMenu and loads the Garage at once; false shows the Load
    /// overlay, requests an interstitial ad and reloads the scene one second later through Load.
    /// </summary>
    void LoadScene(bool b)
    {
        if (b)
        {
          

            GameManager.ExitMenu();
            SceneManager.LoadScene("Garage");
        }
        else
        {
            ViewComponent.Load.SetActive(true);
            Ads.ads.showAdMobInterstitialOnly();
            Invoke("Load",1);
        }
    }

    /// <summary>
    /// HidePanel runs first and restores the paused audio, then the game view returns and
    /// GameMgr.GamePause gets true where ShowPanel passed false.
    /// </summary>
    void ResumeGame()
    {
        HidePanel();
        GameViewPresenter.Instance.ShowPanel();
        GameMgr.Instance.GamePause(true);
    }
    /// <summary>
    /// The number handed to InputSystem equals ControlType itself; values outside 0 to 2 change
    /// nothing.
    /// </summary>
    public void SetController()
    {

        switch (SetManager.Instance.ControlType)
        {
            case 0:
                SetTiltController();
                break;
            case 1:
                SetButtonController();
                break;
            case 2:
                SetWheelController();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Maps CameraType 0, 1 and 2 to TPS, FPS and WHEEL on the shared RCC_Camera; other values keep
    /// the current mode.
    /// </summary>
    public void SetCamera()
    {
        switch (SetManager.Instance.CameraType)
        {
            case 0:
                RCC_Camera.Instance.cameraMode = RCC_Camera.CameraMode.TPS;
                break;
            case 1:
                RCC_Camera.Instance.cameraMode = RCC_Camera.CameraMode.FPS;
                break;
            case 2:
                RCC_Camera.Instance.cameraMode = RCC_Camera.CameraMode.WHEEL;
                break;
            default:
                break;
        }

    }

    void SetBlurAndSound() {

        // The sound toggle shows on when SoundMute is false.
        ViewComponent.UpdateSound(!SetManager.Instance.SoundMute);
        ViewComponent.UpdateBlur(SetManager.Instance.Blur);
    }

    void SetController(int ty)
    {

        InputSystem.inputSystem.SwitchController(ty);
    }
    void SetTiltController()
    {
        SetController(0);
    }

    void SetWheelController()
    {
        SetController(2);
    }
    void SetButtonController()
    {
        SetController(1);
    }
    
    /// <summary>
    /// The controller and the toggles are re-applied from stored settings each time the panel
    /// opens, but the camera is not.
    /// </summary>
    public override void ShowPanel()
    {
        GameManager.GamePause();
    
        base.ShowPanel();
        GameMgr.Instance.GameState = GameState.PAUSE;
        GameMgr.Instance.GamePause(false);
        SetController();
        SetBlurAndSound();
       
         // Every AudioSource in the scene that is on is turned off; HidePanel turns those back on.
         audios   = System.Array.FindAll(FindObjectsOfType<AudioSource>(), a => a.enabled);
        for (int i = 0; i < audios.Length; i++)
        {
            audios[i].enabled = false;
        }
      

    }


    /// <summary>
    /// Restores music volume and the engine sound, then re-enables the stored sources. Looping ones
    /// are restarted because disabling an AudioSource stops its playback; one-shot sounds stay
    /// silent.
    /// </summary>
    public override void HidePanel()
    {
      
        base.HidePanel();
        SoundManager.Instance.BGMVolume = SetManager.Instance.MusicVolume;

        GameMgr.Instance.playerCarController.engineSoundOn.enabled = true;
        audios = audios ?? FindObjectsOfType<AudioSource>();
        for (int i = 0; i < audios.Length; i++)
        {
            audios[i].enabled = true;
            if (audios[i].loop)
            {
                audios[i].Play();
            }

            
        }
        audios = null;
    }

    /// <summary>
    /// Reached by name from Invoke in LoadScene, so renaming it stops the delayed reload.
    /// </summary>
    public void Load()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

}
