/*
 * Prints the race clock, lap and car count, and queues numbered time-limit warnings that Update
 * shows once game time reaches each one's moment.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameInfoView : ViewMono
{
    public Text txtTime;
    public Text txtLap;
    public Text txtCars;
    public Text txtLimitTime;

    // The queued warnings: the time each shows at, and its step.
    private readonly List<KeyValuePair<float, int>> limitTimes = new List<KeyValuePair<float, int>>();

    public void Show(float min, float sec, float mills, int lap, int cars, int laps)
    {
        txtTime.text = string.Format("{0:00}:{1:00}.{2:00}", min, sec, mills);
        txtLap.text = lap + "/" + laps;
        txtCars.text = cars.ToString();
    }

    public void ShowLimitTime(float time, int step)
    {
        limitTimes.Add(new KeyValuePair<float, int>(time, step));
    }

    void Update()
    {
        for (int i = 0; i < limitTimes.Count; i++)
        {
            if (Time.time >= limitTimes[i].Key)
            {
                txtLimitTime.text = limitTimes[i].Value.ToString();
                // Stepping i back after a removal keeps the next entry from being skipped; when
                // several warnings fall due in one frame, the last one's step stays shown.
                limitTimes.RemoveAt(i--);
            }
        }
    }
}
