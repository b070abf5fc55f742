/// <summary>
/// Global pause flag; while it is set, PlayerPhysicalMoving skips its Update.
/// </summary>
public static class GameManagerOptions
{
    public static bool paused = false;
}
