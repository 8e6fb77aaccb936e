/// <summary>
/// Adds nothing to ViewMono; its events go to the Popularize presenter.
/// </summary>
public class PopularizeView : ViewMono
{
}
