/*
 * Drives the race-over screen. Execute turns button events into scene loads (the Garage, or a
 * reload of the active scene), leaderboard and achievement requests that carry the player's Star
 * count, store pages, rating and sharing. Show fills the view from OverArgs and may also reveal
 * the rate prompt.
 */
using UnityEngine;

using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class OverViewPresenter : ViewPresenterMono<OverViewPresenter, OverView>
{
    protected override void Execute(ViewEvent ve, object o)
    {
       
       
        switch (ve)
        {

            case ViewEvent.Next:
                SceneManager.LoadScene("Garage");
                break;
            case ViewEvent.Restart:
                SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                break;
            case ViewEvent.Rank:
                GameManager.ShowLeaderboardsRequested(PlayerManager.Instance.Star, 1);
                break;
            case ViewEvent.Achievement:
                GameManager.ShowAchievementsRequested(PlayerManager.Instance.Star);
                break;
            case ViewEvent.Game1:
                GameManager.OpenDownload("com.bike.highway.moto.ride");
                break;
            case ViewEvent.Game2:
                GameManager.OpenDownload("com.extreme.drift.race.car");
                break;
            case ViewEvent.Rate:
                GameManager.RateGame();
                break;
            case ViewEvent.Share:
                GameManager.ShareOther();
                break;
            default:
                break;
        }
    }
    public void Show(OverArgs oa)
    {

        ViewComponent.Show(oa);
        // The prompt shows only while RateNum is below 2, and each showing raises it, so starting
        // from 0 it appears on the first two calls and never after.
        if (SetManager.Instance.RateNum<2)
        {
            ViewComponent.imgRate.gameObject.SetActive(true);
            SetManager.Instance.RateNum++;
        }
    }
}
