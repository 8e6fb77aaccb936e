/*
 * Exposes the star, ticket and gold counts as properties that read and write PlayerPrefs directly;
 * a key that was never set reads as 0.
 */
using UnityEngine;

public class PlayerManager:Singleton<PlayerManager>
{


    public int Star
    {
        get { return PlayerPrefs.GetInt("Star"); }
        set { PlayerPrefs.SetInt("Star", value); }
    }


    public int Ticket
    {
        get { return PlayerPrefs.GetInt("Ticket"); }
        set { PlayerPrefs.SetInt("Ticket", value); }
    }

    public int GoldNum
    {
        get { return PlayerPrefs.GetInt("GoldNum"); }
        set { PlayerPrefs.SetInt("GoldNum", value); }
    }




}
