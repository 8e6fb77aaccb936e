/*
 * Static hooks from game screens to platform services: loading, leaving the menu and pausing each
 * call the shared ad routine, store links open pages built from a package id, and scores and stars
 * are reported before the matching service screen opens.
 */
using UnityEngine;

/// <summary>
/// The game's calls out to the platform: the ad breaks, the store pages and the game service.
/// </summary>
public static class GameManager
{
    public static void LoadGame()
    {
        Ads.ads.showAllAds();
    }

    public static void ExitMenu()
    {
        Ads.ads.showAllAds();
    }

    public static void GamePause()
    {
        Ads.ads.showAllAds();
    }

    public static void OpenDownload(string package)
    {
        Application.OpenURL("market://details?id=" + package);
    }

    public static void RateGame()
    {
        OpenDownload(Application.identifier);
    }

    public static void ShareOther()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.identifier);
    }

    public static void ShowLeaderboardsRequested(int score, int board)
    {
        // The report's result is ignored; the board opens regardless.
        Social.ReportScore(score, board.ToString(), success => { });
        Social.ShowLeaderboardUI();
    }

    public static void ShowAchievementsRequested(int stars)
    {
        Social.ReportProgress("Stars", stars, success => { });
        Social.ShowAchievementsUI();
    }
}
