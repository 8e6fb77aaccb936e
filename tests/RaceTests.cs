/*
 * Loads race scenes and drives the game, HUD, pause and end-screen views. Tests then check the
 * player car's inputs, RCC_Camera's mode, time scale, audio sources, settings and the active
 * scene. Scene loads requested from a view take effect either at once or one frame later, and the
 * tests use Game.Frames to reach that point. Game.Find is called again after a reload because the
 * scene's objects are replaced.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class RaceTests
{
    [Fact]
    public void ControlsReachTheCarAndTheCamera()
    {
        StringWriter output = Game.Load("1");
        GameView view = Game.Find<GameView>();
        RCC_CarControllerV3 car = GameMgr.Instance.playerCarController;

        view.SendEvent(ViewEvent.Left, true);
        view.SendEvent(ViewEvent.Brake, true);
        view.SendEvent(ViewEvent.Full, true);
        // The inputs reach the car only after a frame has run.
        Game.Frames(1);
        Assert.Equal(-1f, car.steerInput);
        Assert.Equal(1f, car.brakeInput);
        Assert.Contains("boost", output.ToString());

        // false sets third-person view directly, while each true moves on to the next mode.
        view.SendEvent(ViewEvent.CameraChange, false);
        Assert.Equal(RCC_Camera.CameraMode.TPS, RCC_Camera.Instance.cameraMode);
        for (int i = 0; i < 3; i++) view.SendEvent(ViewEvent.CameraChange, true);
        // Three presses come back to TPS, passing through WHEEL on the way.
        Assert.Equal(RCC_Camera.CameraMode.TPS, RCC_Camera.Instance.cameraMode);
        Assert.Contains("Camera view WHEEL", output.ToString());
    }

    [Fact]
    public void HudShowsTimeLapCarsAndTheLimitWarnings()
    {
        Game.Load("1");
        GameInfoView view = Game.Find<GameInfoView>();

        GameInfoViewPresenter.Instance.Show(1, 2, 30, 1, 6, 3);
        // The arguments are minute, second, hundredths, lap, car count and total laps, so (1, 2,
        // 30, 1, 6, 3) reads "01:02.30 1/3 6".
        Assert.Equal("01:02.30 1/3 6", view.txtTime.text + " " + view.txtLap.text + " " + view.txtCars.text);

        GameInfoViewPresenter.Instance.ShowLimitTime(Time.time + 60);
        // The limit is 60 one-frame steps away, and nothing is shown through 39 of them.
        Game.Frames(39);
        Assert.Null(view.txtLimitTime.text);
        foreach (string step in new[] { "3", "2", "1" })
        {
            // "3" appears at step 40, "2" at step 50 and "1" at step 60.
            Game.Frames(step == "3" ? 1 : 10);
            Assert.Equal(step, view.txtLimitTime.text);
        }
    }

    [Fact]
    public void PauseHoldsTheGameAndResumeLetsItRun()
    {
        Game.Load("1");
        // Settings are set before pausing so the pause view can be checked against them.
        SetManager.Instance.ControlType = 2;
        SetManager.Instance.MusicVolume = 0.5f;
        PauseView pause = Game.Find<PauseView>();

        Game.Find<GameView>().SendEvent(ViewEvent.Pause, null);
        Assert.Equal(GameState.PAUSE, GameMgr.Instance.GameState);
        Assert.Equal(0f, Time.timeScale);
        Assert.DoesNotContain(Object.FindObjectsOfType<AudioSource>(), a => a.enabled);
        // Control type 2 shows the wheel control and hides tilt.
        Assert.True(InputSystem.inputSystem.wheelControl.activeSelf && !InputSystem.inputSystem.tiltControl.activeSelf);

        pause.SendEvent(ViewEvent.Resume, null);
        Assert.False(pause.gameObject.activeSelf);
        Assert.True(Game.Find<GameView>().gameObject.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        // After resume, looping sources play again and non-looping ones stay stopped.
        Assert.All(Object.FindObjectsOfType<AudioSource>(), a => Assert.Equal(a.loop, a.isPlaying && a.enabled));
        // The music volume set earlier is applied to the background music.
        Assert.Equal(0.5f, SoundManager.Instance.BGMVolume);
    }

    [Fact]
    public void PauseSettingsAreSavedAndOutOfRangeNumbersKeepTheCurrentOne()
    {
        Game.Load("1");
        PauseView pause = Game.Find<PauseView>();

        pause.SendEvent(ViewEvent.Sound, null);
        pause.SendEvent(ViewEvent.Blur, null);
        Assert.True(SetManager.Instance.SoundMute && SetManager.Instance.Blur);
        // Muting hides the sound-on indicator.
        Assert.False(pause.soundOn.activeSelf);

        pause.SendEvent(ViewEvent.CameraChange, 2);
        // 5 is out of range and is ignored, so the mode stays WHEEL from 2.
        pause.SendEvent(ViewEvent.CameraChange, 5);
        Assert.Equal(RCC_Camera.CameraMode.WHEEL, RCC_Camera.Instance.cameraMode);
        pause.SendEvent(ViewEvent.ControlChange, 1);
        // -1 is ignored, so the button control set by 1 stays active.
        pause.SendEvent(ViewEvent.ControlChange, -1);
        Assert.True(InputSystem.inputSystem.buttonControl.activeSelf);

        pause.SendEvent(ViewEvent.SoundVolumeChange, 0.25f);
        // Volume events need a float; a boxed int throws on the cast.
        Assert.Throws<System.InvalidCastException>(() => pause.SendEvent(ViewEvent.MusicVolumeChange, 1));
        pause.SendEvent(ViewEvent.Set, null);
        // Music is still 1 because the failed call changed nothing.
        Assert.Equal("1 0.25", pause.txtMusicVolume.text + " " + pause.txtSoundVolume.text);
    }

    [Fact]
    public void LeavingFromThePauseGoesToTheGarageOrReloadsTheRace()
    {
        Game.Load("1");
        // true goes straight to the garage on the same call.
        Game.Find<PauseView>().SendEvent(ViewEvent.LoadScene, true);
        Assert.Equal("Garage", SceneManager.GetActiveScene().name);

        Game.Load("2");
        PauseViewPresenter.Instance.ShowPanel();
        PauseView pause = Game.Find<PauseView>();
        pause.SendEvent(ViewEvent.LoadScene, false);
        // false shows the loading overlay, and the race reloads one frame later as a new
        // PauseView.
        Assert.True(pause.Load.activeSelf);
        Game.Frames(1);
        Assert.NotSame(pause, Game.Find<PauseView>());
        Assert.Equal("2", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void EndScreenShowsTheResultAndTheRatePromptTwice()
    {
        Game.Load("3");
        OverView view = Game.Find<OverView>();

        OverViewPresenter.Instance.Show(new OverArgs { star = 2, min = 1, sec = 20, mills = 5 });
        // Milliseconds are padded to two digits, so 5 becomes ".05".
        Assert.Equal("2/3 01:20.05", view.txtStar.text + " " + view.txtTime.text);
        foreach (bool prompt in new[] { true, false })
        {
            // Hides the prompt before each Show, so each check sees only what that call does.
            view.imgRate.gameObject.SetActive(false);
            OverViewPresenter.Instance.Show(new OverArgs());
            Assert.Equal(prompt, view.imgRate.gameObject.activeSelf);
        }

        // Restart reloads the same scene at once, so OverView is looked up again before Next.
        view.SendEvent(ViewEvent.Restart, null);
        Assert.Equal("3", SceneManager.GetActiveScene().name);
        Game.Find<OverView>().SendEvent(ViewEvent.Next, null);
        Assert.Equal("Garage", SceneManager.GetActiveScene().name);
    }
}
