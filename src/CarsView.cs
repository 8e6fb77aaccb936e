/// <summary>
/// Adds nothing to ViewMono; its events go to the Cars presenter.
/// </summary>
public class CarsView : ViewMono
{
}
