using System.Collections.Generic;
using UnityEngine;

public class CarManager : Singleton<CarManager>
{
    public List<Car> carList = new List<Car>
    {
        new Car { carLevel = CarLevel.C },
        new Car { carLevel = CarLevel.B },
        new Car { carLevel = CarLevel.A },
        new Car { carLevel = CarLevel.S }
    };

    /// <summary>
    /// The player's car: its index is stored in PlayerPrefs, 0 when never set.
    /// </summary>
    public Car currentCar
    {
        get { return carList[PlayerPrefs.GetInt("CurrentCar")]; }
    }
}

public class Car
{
    public CarLevel carLevel;
}
