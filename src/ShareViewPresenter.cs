/*
 * Handles the share panel: two promo buttons open store pages and play a click, and
 * ShowPanelAndMore opens the panel with its yes and no controls hidden.
 */
using UnityEngine;
using StoreId;
using UnityEngine.UI;
using System;

public class ShareViewPresenter : ViewPresenterMono<ShareViewPresenter, ShareView>
{
   
    ShareView shareView;
    protected override void InitPanel()
    {
        base.InitPanel();
        shareView = ViewComponent;
    }

    public void ShowPanelAndMore()
    {
        ShowPanel();
        shareView.HideYesNo();
    }

    protected override void Execute(ViewEvent ve, object o)
    {

        switch (ve)
        {
            case ViewEvent.Game1:
                GameManager.OpenDownload("com.bike.highway.moto.ride");
                break;
            case ViewEvent.Game2:
                GameManager.OpenDownload("com.fast.car.racegame");
                break;

            default:
                // Any event besides Game1 and Game2 throws here, so the click only plays for those
                // two.
                throw new ArgumentOutOfRangeException();
        }
        SoundManager.Instance.PlayAudio("click");
    }
}
