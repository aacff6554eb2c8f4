/// <summary>
/// The game is on the map, between encounters.
/// </summary>
public class GameState_Map : GameState
{
}
