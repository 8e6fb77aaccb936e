/*
 * OverArgs carries a race's stars and time parts; OverView hides its rating image on wake and
 * prints the stars out of three and the time as mm:ss.xx.
 */
using UnityEngine.UI;

/// <summary>
/// The race result that the end screen shows.
/// </summary>
public class OverArgs
{
    public int star;
    public float min;
    public float sec;
    public float mills;
}

public class OverView : ViewMono
{
    public Image imgRate;
    public Text txtStar;
    public Text txtTime;

    void Awake()
    {
        imgRate.gameObject.SetActive(false);
    }

    public void Show(OverArgs oa)
    {
        txtStar.text = oa.star + "/3";
        txtTime.text = string.Format("{0:00}:{1:00}.{2:00}", oa.min, oa.sec, oa.mills);
    }
}
