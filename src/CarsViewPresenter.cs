/// <summary>
/// Handles only Next, by opening the map presenter's level selection; other events are ignored.
/// </summary>
public class CarsViewPresenter : ViewPresenterMono<CarsViewPresenter, CarsView>
{
    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.Next:
                MapViewPresenter.Instance.ShowSelectGameLevel();
                break;
        }
    }
}
