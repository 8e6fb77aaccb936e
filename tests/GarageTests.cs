/*
 * Drives the garage scene's car, map and shop views through SendEvent and presenter calls, then
 * checks their text fields, active flags and MapManager.Instance.currentMap. Game.Load clears
 * PlayerPrefs and currentMap, so each test sets the prefs and current map it needs after loading.
 * Game.Find also returns inactive objects, so hidden views can still be read.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GarageTests
{
    /// <summary>
    /// Caches the MapManager singleton once for each test instance.
    /// </summary>
    MapManager maps = MapManager.Instance;

    [Fact]
    public void CarPanelNextShowsMapSelectionWithPlayerTotals()
    {
        Game.Load("Garage");
        // These prefs are read when Next is sent, so the panel shows 120, 3 and 4.
        PlayerPrefs.SetInt("GoldNum", 120);
        PlayerPrefs.SetInt("Ticket", 3);
        PlayerPrefs.SetInt("Star", 4);

        Game.Find<CarsView>().SendEvent(ViewEvent.Next, null);

        MapView view = Game.Find<MapView>();
        Assert.False(Game.Find<CarsView>().gameObject.activeSelf);
        Assert.True(view.gameObject.activeSelf);
        Assert.Equal("120 3 4", view.txtPlayerCoins.text + " " + view.txtPlayerTickets.text + " " + view.txtPlayerStars.text);
    }

    [Fact]
    public void TierOverviewSumsStarsAndMarksTheCurrentMapsTier()
    {
        Game.Load("Garage");
        // Stars are saved per map under "StarNum" plus the map Id; 2 + 3 gives the 5 expected
        // below.
        PlayerPrefs.SetInt("StarNum" + maps.Scene0[0].Id, 2);
        PlayerPrefs.SetInt("StarNum" + maps.Scene0[1].Id, 3);
        maps.currentMap = maps.Scene2[1];

        MapViewPresenter.Instance.ShowSelectGameLevel();

        MapView view = Game.Find<MapView>();
        // Each map allows three stars, so the total is the map count times 3; with 10 maps it
        // would read "5/30".
        Assert.Equal("5/" + maps.Scene0.Count * 3, view.txtAmateurStar.text);
        // The current map is in Scene2, so only the club line carries the "(current)" suffix.
        Assert.Equal("0/" + maps.Scene2.Count * 3 + " (current)", view.txtClubStar.text);
    }

    [Fact]
    public void SelectedLevelMakesTheTiersFirstMapCurrentOnlyWhenTheCurrentOneIsElsewhere()
    {
        Game.Load("Garage");
        MapView view = Game.Find<MapView>();
        maps.currentMap = maps.Scene0[0];

        // The current map is in tier 0, so selecting tier 1 moves it to that tier's first map.
        view.SendEvent(ViewEvent.SelectedLevel, 1);
        Assert.Same(maps.Scene1[0], maps.currentMap);
        // The map list has one line for each map in the tier.
        Assert.Equal(maps.Scene1.Count, view.txtMapList.text.Split('\n').Length);

        maps.currentMap = maps.Scene1[1];
        // The current map is already in tier 1, so it stays, and the mode text follows Scene1[1].
        view.SendEvent(ViewEvent.SelectedLevel, 1);
        Assert.Equal(maps.Scene1[1].gameMode.ToString(), view.txtMode.text);
    }

    [Fact]
    public void SelectedMapAllowsPlayOnlyWhenOpenAndTheCarFits()
    {
        Game.Load("Garage");
        MapView view = Game.Find<MapView>();
        // The first map that needs a class B car.
        Map classB = maps.mapList.First(m => m.limitCar == CarLevel.B);

        view.SendEvent(ViewEvent.SelectedMap, classB.Id);
        // With no stars saved, the panel shows the star count needed to unlock the map.
        Assert.Equal(classB.StarLocked.ToString(), view.txtLockedStar.text);
        PlayerPrefs.SetInt("Star", classB.StarLocked);
        view.SendEvent(ViewEvent.SelectedMap, classB.Id);
        // Enough stars alone do not allow play while the current car does not fit the limit.
        Assert.False(view.btnPlay.activeSelf);

        // Makes the first class B car current, which is what finally shows the play button.
        PlayerPrefs.SetInt("CurrentCar", CarManager.Instance.carList.FindIndex(c => c.carLevel == CarLevel.B));
        view.SendEvent(ViewEvent.SelectedMap, classB.Id);
        Assert.True(view.btnPlay.activeSelf);
    }

    [Fact]
    public void LoadSceneShowsTheOverlayAndLoadsTheRaceOneSecondLater()
    {
        StringWriter output = Game.Load("Garage");
        MapView view = Game.Find<MapView>();
        view.SendEvent(ViewEvent.SelectedMap, 2);

        view.SendEvent(ViewEvent.LoadScene, null);
        Assert.True(view.Load.activeSelf);
        // TapOK is played before an interstitial or video is shown.
        Assert.Matches("plays TapOK(.|\n)*(interstitial|video) shown", output.ToString());
        // The scene does not change on the same call.
        Assert.Equal("Garage", SceneManager.GetActiveScene().name);

        Game.Frames(1);
        // After one frame the active scene is named after the map's sceneId.
        Assert.Equal(maps.mapList[2].sceneId.ToString(), SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void BackReturnsToTheTierOverviewOrTheCarPanel()
    {
        StringWriter output = Game.Load("Garage");
        MapView view = Game.Find<MapView>();

        // false keeps the map view open; true closes it and shows the car panel. Both play
        // TapLightly.
        view.SendEvent(ViewEvent.Back, false);
        Assert.True(view.gameObject.activeSelf);
        view.SendEvent(ViewEvent.Back, true);
        Assert.False(view.gameObject.activeSelf);
        Assert.True(Game.Find<CarsView>().gameObject.activeSelf);
        Assert.Equal(2, Game.Count(output, "plays TapLightly"));
    }

    [Fact]
    public void OpenShopShowsTheShopAndItsBackHidesIt()
    {
        Game.Load("Garage");
        ShopView shop = Game.Find<ShopView>();

        Game.Find<MapView>().SendEvent(ViewEvent.OpenShop, null);
        Assert.True(shop.gameObject.activeSelf);
        shop.SendEvent(ViewEvent.Back, null);
        Assert.False(shop.gameObject.activeSelf);
    }
}
