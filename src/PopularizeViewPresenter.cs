/*
 * Opens store pages for promoted games. The Game3 event's int argument picks one of three packages
 * by index, and the panel itself opens at most three times.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopularizeViewPresenter : ViewPresenterMono<PopularizeViewPresenter, PopularizeView>
{
   
    /// <summary>
    /// Counts every ShowPanel call, refused ones included, so calls one to three open the panel and
    /// the fourth onward return early.
    /// </summary>
    private int tgcount;

    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.Game3:
                OpenDownLoad((int)o);
                break;
            default:
                break;

        }

      
    }

    void OpenDownLoad(int index)
    {
        switch (index)
        {
            case 0:
                // Indices other than 0, 1 and 2 open nothing.
                GameManager.OpenDownload("com.bike.highway.moto.ride");
                break;
            case 1:
                GameManager.OpenDownload("com.fast.car.racegame");
                break;
            case 2:
               
                GameManager.OpenDownload("com.game.car.parkingfree");
                break;
            default:
                break;
        }
    }


    public override void ShowPanel()
    {
        tgcount++;
        if (tgcount > 3) return;
        base.ShowPanel();
    }


}
