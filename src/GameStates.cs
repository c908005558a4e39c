/// <summary>
/// The game's phases, printed from Player.stateOfTheGame as state=.
/// </summary>
public enum GameStates
{
    startMenuUp,
    inGame,
    hanging,
    gameOver
}
