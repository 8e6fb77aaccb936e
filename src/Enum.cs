/*
 * Shared enumerations for cameras, car tiers, handling styles, ad rewards, indicators, input, game
 * modes and game states; each member's integer value is its declared position, counting from zero.
 */
#region in



public enum CameraType
{
    Left,//0
    Right, //1
    Center,
    Back,
    Forward

}

public enum CarLevel
{
    C,//0
    B,//1
    A,//2
    S,//3
    AnyCar//4
}



public enum BehaviorType
{ 
   Simulator,
Racing,
 SemiArcade,
 Drift,
 Fun,
 Custom
    
    
}

public enum AdGetType
{
    Coins,
    Tickets
}




public enum IndicatorsOn
{
    Off,
    Right,
    Left,
    All

}

public enum InputType
{
    Mobile,
    Keyboard
}

public enum GameMode
{
    Classics,
    WeedOut,
    LimitTime,
    OneVsOne,
    SprintTime
}

public enum GameState
{
    HOME,
    CARSSELECT,
    PAUSE,
    OVER,
    PLAY,
    LEVEL

}

/// <summary>
/// PAUSE here is 3, not the 2 it has in GameState.
/// </summary>
public enum GameStateWLT
{
    NONE,
    MENU,
    EXIT,
    PAUSE,
    GAMEPLAY,
    GAMEOVER
}
#endregion
