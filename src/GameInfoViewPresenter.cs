/*
 * Forwards race timing, lap data and a time limit to the game info view it presents.
 */
using UnityEngine;

public class GameInfoViewPresenter : ViewPresenterMono<GameInfoViewPresenter, GameInfoView>
{
    public void Show(float min, float sec, float mills, int lap, int cars, int laps)
    {
        ViewComponent.Show(min, sec, mills, lap, cars, laps);
    }

    public void ShowLimitTime(float time)
    {
        // For a limit of 90 this sends 70 with 3, 80 with 2 and 90 with 1, in that order.
        ViewComponent.ShowLimitTime(time - 20f, 3);
        ViewComponent.ShowLimitTime(time - 10f, 2);
        ViewComponent.ShowLimitTime(time, 1);
    }
}
