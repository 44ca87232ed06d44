/*
 * Builds the level scene, sets the mission number from the first argument, starts that mission by
 * adding MissionSpawning, and prints what the mission set up.
 */
using UnityEngine;

/// <summary>
/// Starts one mission as a level scene does: dotnet run --project example -- 3
/// </summary>
public class Program
{
    public static void Main(string[] args)
    {
        LevelScene.Build();
        if (args.Length > 0)
        {
            // This is set before MissionSpawning is added, because adding it starts the mission
            // held in this field; with no argument the field keeps its starting value of 1.
            UserPrefs.currentMissionNo = int.Parse(args[0]);
        }
        new GameObject("MissionSpawning").AddComponent<MissionSpawning>();

        GameObject level = MissionManager.getCurrentLevelPrefab();
        System.Console.WriteLine(MissionManager.currentMission.missionInfo.description);
        System.Console.WriteLine("Mission type: " + MissionManager.getMissionType());
        System.Console.WriteLine("Enemy fire rate: " + MissionManager.getEnemyFireRateLevel());
        // Missions past the twentieth have no level object, so level is null and the line prints
        // none.
        System.Console.WriteLine("Level: " + (level ? level.name : "none"));
        System.Console.WriteLine("Player position: " + GameObject.FindGameObjectWithTag("Player").transform.position);
        System.Console.WriteLine("Weapon: " + WeaponController.currentWeapon);
        System.Console.WriteLine("Enemies to kill: " + MissionManager.currentMission.TotalEnemiesToKill);
    }
}
