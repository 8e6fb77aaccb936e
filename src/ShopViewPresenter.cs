/// <summary>
/// Reacts only to Back, by hiding the shop panel; other events are ignored.
/// </summary>
public class ShopViewPresenter : ViewPresenterMono<ShopViewPresenter, ShopView>
{
    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.Back:
                HidePanel();
                break;
        }
    }
}
