using UnityEngine;

/// <summary>
/// The race scene's manager.
/// </summary>
public class GameMgr : MonoBehaviour
{
    public static GameMgr Instance;

    public GameState GameState;
    public RCC_CarControllerV3 playerCarController;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Moves to the next camera view: 0, 1, 2, then 0 again.
    /// </summary>
    public void SetCamera()
    {
        SetManager.Instance.CameraType = (SetManager.Instance.CameraType + 1) % 3;
        PauseViewPresenter.Instance.SetCamera();
    }

    public void UseFull()
    {
        playerCarController.Boost();
    }

    /// <summary>
    /// False holds the game (timeScale 0), true lets it run again.
    /// </summary>
    public void GamePause(bool play)
    {
        Time.timeScale = play ? 1f : 0f;
    }
}
