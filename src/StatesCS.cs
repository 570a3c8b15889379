/// <summary>
/// Flags shared between the scenes' scripts: pause, home, video revive, a hero action in progress,
/// and whether the hero is alive (he is from the start; archers and rams fire only while he is).
/// </summary>
public class StatesCS
{
    public static bool paused;
    public static bool home;
    public static bool videorevived;
    public static bool action;
    public static bool alive = true;
}
