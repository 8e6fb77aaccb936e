/*
 * Drives the map selection screen: a level list of four scene groups, the map list of the chosen
 * group, the detail of one map, and the player's coins, tickets and stars. Events from the view
 * choose a group, choose a map, go back or load the race scene. MapManager.Instance.currentMap is
 * the shared selection: choosing a group keeps it if the map belongs to that group and otherwise
 * resets it to the group's first map, choosing a map replaces it, and the loader reads its scene
 * id. The player's balances are refreshed every time the panel is shown.
 */
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class MapViewPresenter : ViewPresenterMono<MapViewPresenter, MapView>
{
    public override void ShowPanel()
    {
        // Hides the car panel before showing this one; Back with a true payload reverses that
        // swap.
        CarsViewPresenter.Instance.HidePanel();
        base.ShowPanel();
        UpdateCoinsTicketsStars();
    }

    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.SelectedLevel:
                ShowSelectGameMaps((int)o);
                SoundManager.Instance.PlayAudio("TapList");
                break;

            case ViewEvent.SelectedMap:
                ShowSelectMap((int)o);
                SoundManager.Instance.PlayAudio("TapList");
                break;

            case ViewEvent.LoadScene:
                // Shows the loading object and starts GameManager.LoadGame, then calls Load by
                // name after one second, so renaming Load stops the scene switch.
                this.ViewComponent.Load.SetActive(true);
                SoundManager.Instance.PlayAudio("TapOK");
                GameManager.LoadGame();
                Invoke("Load", 1f);
                break;

            case ViewEvent.Back:
                // A true payload returns to the car panel; false goes up from the map list to the
                // level list.
                if ((bool)o)
                {
                    this.HidePanel();
                    CarsViewPresenter.Instance.ShowPanel();
                }
                else
                {
                    this.ShowSelectGameLevel();
                }
                SoundManager.Instance.PlayAudio("TapLightly");
                break;

            case ViewEvent.OpenShop:
                ShopViewPresenter.Instance.ShowPanel();
                break;
        }

    }

    public void UpdateCoinsTicketsStars()
    {
        ViewComponent.txtPlayerCoins.text = PlayerManager.Instance.GoldNum.ToString();
        ViewComponent.txtPlayerTickets.text = PlayerManager.Instance.Ticket.ToString();
        ViewComponent.txtPlayerStars.text = PlayerManager.Instance.Star.ToString();
    }

    public void ShowSelectGameLevel()
    {
        // Opening the panel first also refreshes the coin, ticket and star texts.
        ShowPanel();

        // Each map is worth three stars, so a group of 5 maps reports 15 possible stars beside the
        // stars already earned.
        SelectGameLevelArgs args = new SelectGameLevelArgs()
        {
            amateurCurrentStar = MapManager.Instance.Scene0Star,
            urbanCurrentStar = MapManager.Instance.Scene1Star,
            clubCurrentStar = MapManager.Instance.Scene2Star,
            professionCurrentStar = MapManager.Instance.Scene3Star,

            amateurAllStar = MapManager.Instance.Scene0.Count * 3,
            urbanAllStar = MapManager.Instance.Scene1.Count * 3,
            clubAllStar = MapManager.Instance.Scene2.Count * 3,
            professionAllStar = MapManager.Instance.Scene3.Count * 3
        };

        // Marks which group holds the current map; if no group holds it, mapListID is not assigned
        // here.
        if (MapManager.Instance.Scene0.Contains(MapManager.Instance.currentMap))
        {
            args.mapListID = 0;
        }
        else if (MapManager.Instance.Scene1.Contains(MapManager.Instance.currentMap))
        {
            args.mapListID = 1;
        }
        else if (MapManager.Instance.Scene2.Contains(MapManager.Instance.currentMap))
        {
            args.mapListID = 2;
        }
        else if (MapManager.Instance.Scene3.Contains(MapManager.Instance.currentMap))
        {
            args.mapListID = 3;
        }

        ViewComponent.ShowSelectGameLevel(args);
    }

    public void ShowSelectGameMaps(int level)
    {
        List<MapArgs> mapArgsList = new List<MapArgs>();
        List<Map> mapList = new List<Map>();

        // Level must be 0 to 3; any other value leaves an empty list, which has no first map to
        // fall back to below.
        switch (level)
        {
            case 0:
                mapList = MapManager.Instance.Scene0;
                break;
            case 1:
                mapList = MapManager.Instance.Scene1;
                break;
            case 2:
                mapList = MapManager.Instance.Scene2;
                break;
            case 3:
                mapList = MapManager.Instance.Scene3;
                break;
        }

        for (int i = 0; i < mapList.Count; i++)
        {
            MapArgs mapArgs = new MapArgs();
            mapArgs.id = mapList[i].Id;
            // The id is also passed through MapManager.MapIndex to give the view an index for the
            // map.
            mapArgs.index = MapManager.Instance.MapIndex(mapArgs.id);
            mapArgs.sceneId = mapList[i].sceneId;
            mapArgs.gameMode = (int)mapList[i].gameMode;
            mapArgs.limitCar = (int)mapList[i].limitCar;
            mapArgs.locked = mapList[i].Locked;
            mapArgs.star = mapList[i].StarNum;
            mapArgs.bestMin = mapList[i].BestMinute;
            mapArgs.bestSecond = mapList[i].BestSecond;
            mapArgs.bestMillisecond = mapList[i].BestMillisecond;
            mapArgs.lockedStarNum = mapList[i].StarLocked;

            mapArgsList.Add(mapArgs);
        }
        ViewComponent.ShowSelectGameMapList(mapArgsList);


        // Keeps the current map when it belongs to the chosen group and otherwise selects the
        // group's first map, so opening group 2 after a group 0 map highlights group 2's first
        // entry.
        if (MapManager.Instance.currentMap==null ||!mapList.Contains(MapManager.Instance.currentMap))
        {
            MapManager.Instance.currentMap = mapList[0];
        }

        // Goes through ShowSelectMap, which sets currentMap again from the id and sends its detail
        // to the view.
        ShowSelectMap(MapManager.Instance.currentMap.Id);

    }

    public void ShowSelectMap(int id)
    {
        // Looks the map up by id in MapManager's mapList, making it the shared current selection
        // that Load later reads.
        MapManager.Instance.currentMap = MapManager.Instance.mapList[id];


        // isPlay is true only for an unlocked map whose car limit is AnyCar or equals the current
        // car's level, so a locked map is never playable.
        MapArgs mapArgs = new MapArgs()
        {
            id = id,
            index = MapManager.Instance.MapIndex(id),
            sceneId = MapManager.Instance.currentMap.sceneId,
            gameMode = (int)MapManager.Instance.currentMap.gameMode,
            limitCar = (int)MapManager.Instance.currentMap.limitCar,
            bestMillisecond = MapManager.Instance.currentMap.BestMillisecond,
            bestSecond = MapManager.Instance.currentMap.BestSecond,
            bestMin = MapManager.Instance.currentMap.BestMinute,
            star = MapManager.Instance.currentMap.StarNum,
            locked = MapManager.Instance.currentMap.Locked,
            lockedStarNum = MapManager.Instance.currentMap.StarLocked,
            isPlay = (MapManager.Instance.currentMap.limitCar == CarLevel.AnyCar || MapManager.Instance.currentMap.limitCar == CarManager.Instance.currentCar.carLevel) && (!MapManager.Instance.currentMap.Locked),
        };
 
        ViewComponent.ShowSelectMap(mapArgs);
    }

    public void Load()
    {
        // The scene is loaded by name using the map's sceneId as text, so scene names must match
        // those ids.
        SceneManager.LoadScene(MapManager.Instance.currentMap.sceneId.ToString());
    }

}
