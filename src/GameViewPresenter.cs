/*
 * Turns game view events into input flags and pause, full and camera actions, and resets play
 * state when the panel opens. Left, Right and Brake pass their bool payload straight to the input
 * system, so a press and a release each arrive as separate events.
 */
using UnityEngine;

public class GameViewPresenter : ViewPresenterMono<GameViewPresenter, GameView>
{
    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.Left:
                UseLeftController((bool)o);
                break;
            case ViewEvent.Right:
                UseRightController((bool)o);
                break;
            case ViewEvent.Brake:
                SetBrakeState((bool)o);
                break;
            case ViewEvent.Pause:
                // Hides this panel before the pause panel opens, so only one of them is visible.
                HidePanel();
                PauseViewPresenter.Instance.ShowPanel();
                SoundManager.Instance.PlayAudio("click");
                break;
            case ViewEvent.Full:
                UseFull((bool)o);
                break;
            case ViewEvent.CameraChange:
                // The camera switches only when the payload is true, but the click sound plays
                // either way.
                if ((bool)o)
                {
                    GameMgr.Instance.SetCamera();
                }
                SoundManager.Instance.PlayAudio("click");
                break;
        }

    }

    private void UseFull(bool flag)
    {
        if (flag) GameMgr.Instance.UseFull();
    }

    private void UseRightController(bool flag)
    {
     
        InputSystem.inputSystem.right = flag;
    }

    private void UseLeftController(bool flag)
    {
        InputSystem.inputSystem.left = flag;
    }

    public void SetBrakeState(bool flag)
    {
        InputSystem.inputSystem.Brake(flag);
    }

    public override void ShowPanel()
    {
        base.ShowPanel();
        GameMgr.Instance.GameState = GameState.PLAY;
        // Sets time scale to 1 so the game runs at normal speed whenever this panel is shown.
        Time.timeScale = 1.0f;
    }
}
