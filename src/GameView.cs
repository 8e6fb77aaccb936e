/// <summary>
/// Adds nothing to ViewMono; its events go to the Game presenter.
/// </summary>
public class GameView : ViewMono
{
}
