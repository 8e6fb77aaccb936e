/// <summary>
/// Every event that a view's buttons send to its presenter.
/// </summary>
public enum ViewEvent
{
    Left,
    Right,
    Brake,
    Pause,
    Full,
    CameraChange,
    SelectedLevel,
    SelectedMap,
    LoadScene,
    Back,
    OpenShop,
    Next,
    Restart,
    Rank,
    Achievement,
    Game1,
    Game2,
    Game3,
    Rate,
    Share,
    Resume,
    Sound,
    Blur,
    ControlChange,
    Set,
    SoundVolumeChange,
    MusicVolumeChange
}
