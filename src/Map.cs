/*
 * Map holds one track's fixed settings, reads its saved progress from PlayerPrefs keys made from
 * its Id, and checks the player's star total against its unlock cost. MapArgs and
 * SelectGameLevelArgs are flat int and bool carriers for MapView.
 */
using UnityEngine;

public class Map
{
    public int Id;
    public int sceneId;
    public GameMode gameMode;
    public CarLevel limitCar;
    public int StarLocked;

    /// <summary>
    /// The player's progress on this map, stored in PlayerPrefs under its id. A key that was never
    /// set reads as 0.
    /// </summary>
    public int StarNum
    {
        get { return PlayerPrefs.GetInt("StarNum" + Id); }
    }

    public int BestMinute
    {
        get { return PlayerPrefs.GetInt("BestMinute" + Id); }
    }

    public int BestSecond
    {
        get { return PlayerPrefs.GetInt("BestSecond" + Id); }
    }

    public int BestMillisecond
    {
        get { return PlayerPrefs.GetInt("BestMillisecond" + Id); }
    }

    public bool Locked
    {
        // A map with StarLocked 5 is locked at 4 total stars and open at 5.
        get { return PlayerManager.Instance.Star < StarLocked; }
    }
}

public class MapArgs
{
    public int id;
    public int index;
    public int sceneId;
    /// <summary>
    /// gameMode and limitCar hold enum values as ints; MapView casts them back.
    /// </summary>
    public int gameMode;
    public int limitCar;
    public bool locked;
    public int star;
    public int bestMin;
    public int bestSecond;
    public int bestMillisecond;
    public int lockedStarNum;
    public bool isPlay;
}

public class SelectGameLevelArgs
{
    public int amateurCurrentStar;
    public int urbanCurrentStar;
    public int clubCurrentStar;
    public int professionCurrentStar;
    public int amateurAllStar;
    public int urbanAllStar;
    public int clubAllStar;
    public int professionAllStar;
    public int mapListID;
}
