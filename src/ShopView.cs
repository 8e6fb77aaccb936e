/// <summary>
/// Adds nothing to ViewMono; its events go to the Shop presenter.
/// </summary>
public class ShopView : ViewMono
{
}
