using UnityEngine;

/// <summary>
/// Base of every presenter. It sits on the GameObject of its view, and Instance is the one of the
/// loaded scene.
/// </summary>
public class ViewPresenterMono<TPresenter, TView> : MonoBehaviour
    where TPresenter : ViewPresenterMono<TPresenter, TView>
    where TView : ViewMono
{
    public static TPresenter Instance;

    protected TView ViewComponent;

    protected virtual void Awake()
    {
        Instance = (TPresenter)this;
        InitPanel();
    }

    protected virtual void InitPanel()
    {
        ViewComponent = GetComponent<TView>();
        ViewComponent.OnViewEvent += Execute;
    }

    protected virtual void Execute(ViewEvent ve, object o)
    {
    }

    public virtual void ShowPanel()
    {
        ViewComponent.gameObject.SetActive(true);
    }

    public virtual void HidePanel()
    {
        ViewComponent.gameObject.SetActive(false);
    }
}
