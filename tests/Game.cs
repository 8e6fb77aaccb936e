using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds scenes as the host does, from nothing saved, and reads what the stand-ins print.
/// </summary>
static class Game
{
    static Game()
    {
        SceneManager.sceneLoaded += Program.OnSceneLoaded;
    }

    // Loads the scene, runs its first frame, and returns what is printed after that.
    public static StringWriter Load(string scene)
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1f;
        MapManager.Instance.currentMap = null;
        SceneManager.LoadScene(scene);
        PlayerLoop.RunFrame(1f);
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        return output;
    }

    public static T Find<T>() where T : UnityEngine.Object
    {
        return Resources.FindObjectsOfTypeAll<T>()[0];
    }

    public static int Count(StringWriter output, string text)
    {
        return output.ToString().Split('\n').Count(line => line.Contains(text));
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++) PlayerLoop.RunFrame(1f);
    }
}
