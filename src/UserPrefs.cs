/// <summary>
/// The player's progress and lifetime counts, kept between missions.
/// </summary>
public class UserPrefs
{
    // A new player starts at the first mission.
    public static int currentMissionNo = 1;
    public static int currentEnvironmentNo = 1;
    public static int zombiesHeadShot = 0;
    public static int enemiesHeadShotCount = 0;
    public static int totalEnemiesKilled = 0;
}
