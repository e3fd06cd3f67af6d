/// <summary>
/// The game's state shared across scenes: the kills so far, the level's target, and whether the
/// menu is entered from a level.
/// </summary>
public static class GameManager
{
    public static int _enemiesKilled;
    public static int _enemiesToBeKilled;
    public static bool _levelload;
}
