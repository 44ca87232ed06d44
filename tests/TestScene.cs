using UnityEngine;

/// <summary>
/// The one level scene of all tests, since the stand-in's scene is never unloaded.
/// </summary>
public class TestScene
{
    public static readonly MissionManager manager;

    static TestScene()
    {
        manager = LevelScene.Build();
    }

    public static void Start(int missionNo)
    {
        UserPrefs.currentMissionNo = missionNo;
        new GameObject("MissionSpawning").AddComponent<MissionSpawning>();
    }
}
