// The host's part: what the Unity player does. It builds each scene when it loads, starts with the
// garage, then runs the lines typed on standard input, with one frame of game time after each.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static void Main()
    {
        // Attached before the first load, since sceneLoaded fires inside LoadScene and its handler
        // builds the scene.
        SceneManager.sceneLoaded += OnSceneLoaded;
        SceneManager.LoadScene("Garage");
        // This frame runs Start on the shown objects before any typed line is read.
        PlayerLoop.RunFrame(1f);
        Run(Console.In);
    }

    public static void OnSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        if (scene.name == "Garage")
        {
            BuildGarage();
        }
        else
        {
            BuildRace();
        }
    }

    public static void BuildGarage()
    {
        BuildManagers();
        // Only Cars starts shown; the others are built hidden, but their presenters still wake and
        // set Instance.
        BuildPanel<CarsView, CarsViewPresenter>("Cars", true);
        BuildPanel<MapView, MapViewPresenter>("Map", false);
        BuildPanel<ShopView, ShopViewPresenter>("Shop", false);
        BuildPanel<PopularizeView, PopularizeViewPresenter>("Popularize", false);
        BuildPanel<ShareView, ShareViewPresenter>("Share", false);
    }

    public static void BuildRace()
    {
        BuildManagers();
        // GameMgr's playerCarController is filled with the car stand-in, as the scene's reference.
        GameObject game = new GameObject("GameMgr");
        game.AddComponent<GameMgr>();
        game.AddComponent<InputSystem>();
        new GameObject("Camera").AddComponent<RCC_Camera>();
        BuildPanel<GameView, GameViewPresenter>("Game", true);
        BuildPanel<GameInfoView, GameInfoViewPresenter>("GameInfo", true);
        BuildPanel<PauseView, PauseViewPresenter>("Pause", false);
        BuildPanel<OverView, OverViewPresenter>("Over", false);
        BuildPanel<ShareView, ShareViewPresenter>("Share", false);
        BuildPanel<PopularizeView, PopularizeViewPresenter>("Popularize", false);
        GameViewPresenter.Instance.ShowPanel();
    }

    static void BuildManagers()
    {
        GameObject managers = new GameObject("Managers");
        managers.AddComponent<Ads>();
        managers.AddComponent<UnityAds>();
        managers.AddComponent<GameInterface>();
        managers.AddComponent<SoundManager>();
    }

    // A panel is one GameObject holding its view and then its presenter.
    static void BuildPanel<TView, TPresenter>(string name, bool shown) where TView : ViewMono where TPresenter : MonoBehaviour
    {
        GameObject panel = new GameObject(name);
        // The view goes on first because the presenter's Awake looks up its view on this object
        // and subscribes to it, which fails if the view is not there yet.
        panel.AddComponent<TView>();
        panel.AddComponent<TPresenter>();
        // Visibility is set last, so both components have already run Awake.
        panel.SetActive(shown);
    }

    /// <summary>
    /// Runs each line "Type Method [args]" or "wait N", then one frame of one second (N for wait).
    /// </summary>
    public static void Run(TextReader input)
    {
        string line;
        while ((line = input.ReadLine()) != null)
        {
            // A null separator splits on any whitespace; blank lines give no words and are
            // skipped.
            string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            // 'wait 3' runs three one-second frames; a bad or missing number leaves one frame
            // after the error prints.
            int frames = 1;
            Try(() =>
            {
                if (words[0] == "wait") frames = int.Parse(words[1]);
                else Call(words);
            });
            // Frames run in their own Try so time still advances after a failed command; an
            // exception from a frame ends the rest of a wait.
            Try(() =>
            {
                for (int i = 0; i < frames; i++) PlayerLoop.RunFrame(1f);
            });
        }
    }

    static void Try(Action action)
    {
        try
        {
            action();
        }
        catch (Exception e)
        {
            // Unwraps the reflection wrapper so the game's own message prints.
            Console.WriteLine("Error: " + (e is TargetInvocationException ? e.InnerException : e).Message);
        }
    }

    static void Call(string[] words)
    {
        // Matches the short name, case-sensitively; the first match wins, and the game's assembly
        // is searched before the engine's.
        Type type = new[] { typeof(Ads).Assembly, typeof(GameObject).Assembly }.SelectMany(a => a.GetTypes()).FirstOrDefault(t => t.Name == words[0]);
        if (type == null) throw new ArgumentException("no type " + words[0]);
        string[] args = words.Skip(2).ToArray();
        // Overloads match by name and word count, and a plain-class parameter counts one word per
        // public field: MapView ShowSelectMap needs 12 words, one per MapArgs field.
        MethodInfo method = type.GetMethods().FirstOrDefault(m => m.Name == words.ElementAtOrDefault(1) && m.GetParameters().Sum(p => Width(p.ParameterType)) == args.Length);
        if (method == null) throw new ArgumentException("no method " + words.ElementAtOrDefault(1) + " of " + type.Name + " with " + args.Length + " args");
        // Instance methods run on the first component of that type in the scene, hidden ones
        // included.
        object target = method.IsStatic ? null : Resources.FindObjectsOfTypeAll(type).FirstOrDefault();
        if (!method.IsStatic && target == null) throw new ArgumentException("no " + type.Name + " in the scene");
        int next = 0;
        // Parameters consume words in order through next: one for a scalar, one per field for a
        // plain class.
        method.Invoke(target, method.GetParameters().Select(p => !IsPlain(p.ParameterType) ? Parse(p.ParameterType, args[next++]) : Fill(p.ParameterType, args, ref next)).ToArray());
    }

    static bool IsPlain(Type type)
    {
        // Any class but string and object is built field by field; everything else comes from one
        // word.
        return type.IsClass && type != typeof(string) && type != typeof(object);
    }

    static int Width(Type type)
    {
        return IsPlain(type) ? type.GetFields().Length : 1;
    }

    // A plain class takes the remaining args as its public fields in declaration order.
    static object Fill(Type type, string[] args, ref int next)
    {
        object plain = Activator.CreateInstance(type);
        foreach (FieldInfo field in type.GetFields()) field.SetValue(plain, Parse(field.FieldType, args[next++]));
        return plain;
    }

    static object Parse(Type type, string word)
    {
        // Enum names ignore case: 'classics' gives GameMode.Classics.
        if (type.IsEnum) return Enum.Parse(type, word, true);
        if (type != typeof(object)) return Convert.ChangeType(word, type, CultureInfo.InvariantCulture);
        bool flag;
        int whole;
        float number;
        // An object parameter takes the first reading that fits: 'true' gives a bool, '3' an int,
        // '2.5' a float, and anything else the string itself.
        if (bool.TryParse(word, out flag)) return flag;
        if (int.TryParse(word, NumberStyles.Integer, CultureInfo.InvariantCulture, out whole)) return whole;
        if (float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out number)) return number;
        return word;
    }
}
