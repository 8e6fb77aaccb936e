/*
 * Turns the args objects into text for the map selection screen: star tallies per tier with the
 * current tier marked, a numbered map list with stars and locks, and one map's details with its
 * play button.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MapView : ViewMono
{
    public GameObject Load;
    public Text txtPlayerCoins;
    public Text txtPlayerTickets;
    public Text txtPlayerStars;
    public Text txtAmateurStar;
    public Text txtUrbanStar;
    public Text txtClubStar;
    public Text txtProfessionStar;
    public Text txtMapList;
    public Text txtMode;
    public Text txtCar;
    public Text txtStar;
    public Text txtBestTime;
    public Text txtLockedStar;
    public GameObject btnPlay;

    void Awake()
    {
        Load.SetActive(false);
    }

    public void ShowSelectGameLevel(SelectGameLevelArgs args)
    {
        Text[] tiers = { txtAmateurStar, txtUrbanStar, txtClubStar, txtProfessionStar };
        int[] current = { args.amateurCurrentStar, args.urbanCurrentStar, args.clubCurrentStar, args.professionCurrentStar };
        int[] all = { args.amateurAllStar, args.urbanAllStar, args.clubAllStar, args.professionAllStar };
        for (int i = 0; i < tiers.Length; i++)
        {
            // With mapListID 1 and 4 of 9 urban stars, the urban line reads '4/9 (current)'; an id
            // outside 0–3 marks no tier.
            tiers[i].text = current[i] + "/" + all[i] + (i == args.mapListID ? " (current)" : "");
        }
    }

    public void ShowSelectGameMapList(List<MapArgs> list)
    {
        List<string> lines = new List<string>();
        foreach (MapArgs map in list)
        {
            // Numbering is 1-based: index 0, locked with 2 stars, prints '1 2/3 locked'.
            lines.Add((map.index + 1) + " " + map.star + "/3" + (map.locked ? " locked" : ""));
        }
        txtMapList.text = string.Join("\n", lines);
    }

    public void ShowSelectMap(MapArgs args)
    {
        txtMode.text = ((GameMode)args.gameMode).ToString();
        txtCar.text = ((CarLevel)args.limitCar).ToString();
        txtStar.text = args.star + "/3";
        txtBestTime.text = string.Format("{0:00}:{1:00}.{2:00}", args.bestMin, args.bestSecond, args.bestMillisecond);
        // The unlock cost shows only for a locked map and is blank otherwise.
        txtLockedStar.text = args.locked ? args.lockedStarNum.ToString() : "";
        btnPlay.SetActive(args.isPlay);
    }
}
