/*
 * Holds the fixed map table, slices it into four tier lists once at construction, and sums each
 * tier's saved stars on every read, so the totals follow PlayerPrefs without any refresh.
 */
using System.Collections.Generic;

/// <summary>
/// Every map of the game, in four tiers: amateur, urban, club and profession.
/// </summary>
public class MapManager : Singleton<MapManager>
{
    // A map's Id is its position in this list.
    public List<Map> mapList = new List<Map>
    {
        new Map { Id = 0, sceneId = 1, gameMode = GameMode.Classics, limitCar = CarLevel.AnyCar, StarLocked = 0 },
        new Map { Id = 1, sceneId = 2, gameMode = GameMode.LimitTime, limitCar = CarLevel.C, StarLocked = 1 },
        new Map { Id = 2, sceneId = 3, gameMode = GameMode.OneVsOne, limitCar = CarLevel.AnyCar, StarLocked = 3 },
        new Map { Id = 3, sceneId = 1, gameMode = GameMode.WeedOut, limitCar = CarLevel.B, StarLocked = 5 },
        new Map { Id = 4, sceneId = 2, gameMode = GameMode.SprintTime, limitCar = CarLevel.AnyCar, StarLocked = 7 },
        new Map { Id = 5, sceneId = 3, gameMode = GameMode.Classics, limitCar = CarLevel.B, StarLocked = 9 },
        new Map { Id = 6, sceneId = 4, gameMode = GameMode.LimitTime, limitCar = CarLevel.A, StarLocked = 12 },
        new Map { Id = 7, sceneId = 1, gameMode = GameMode.OneVsOne, limitCar = CarLevel.AnyCar, StarLocked = 15 },
        new Map { Id = 8, sceneId = 2, gameMode = GameMode.WeedOut, limitCar = CarLevel.S, StarLocked = 18 },
        new Map { Id = 9, sceneId = 4, gameMode = GameMode.SprintTime, limitCar = CarLevel.S, StarLocked = 21 }
    };

    public List<Map> Scene0;
    public List<Map> Scene1;
    public List<Map> Scene2;
    public List<Map> Scene3;

    /// <summary>
    /// The selected map; none at first.
    /// </summary>
    public Map currentMap;

    public MapManager()
    {
        // GetRange copies references, so the tiers share the Map objects; the slices are positions
        // 0–2, 3–5, 6–7 and 8–9, and a map added to mapList later joins no tier.
        Scene0 = mapList.GetRange(0, 3);
        Scene1 = mapList.GetRange(3, 3);
        Scene2 = mapList.GetRange(6, 2);
        Scene3 = mapList.GetRange(8, 2);
    }

    /// <summary>
    /// The stars won in each tier.
    /// </summary>
    public int Scene0Star { get { return StarSum(Scene0); } }
    public int Scene1Star { get { return StarSum(Scene1); } }
    public int Scene2Star { get { return StarSum(Scene2); } }
    public int Scene3Star { get { return StarSum(Scene3); } }

    public int MapIndex(int id)
    {
        // Returns -1 for an unknown id.
        return mapList.FindIndex(map => map.Id == id);
    }

    private int StarSum(List<Map> maps)
    {
        int sum = 0;
        foreach (Map map in maps)
        {
            // A map never played adds 0; a tier whose maps hold 3, 1 and 0 stars sums to 4.
            sum += map.StarNum;
        }
        return sum;
    }
}
