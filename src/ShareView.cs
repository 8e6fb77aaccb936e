/*
 * HideYesNo hides the view's yes/no prompt object.
 */
using UnityEngine;

public class ShareView : ViewMono
{
    public GameObject yesNo;

    public void HideYesNo()
    {
        yesNo.SetActive(false);
    }
}
