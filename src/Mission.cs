using UnityEngine;

/// <summary>
/// The mission being played: its table entry and its progress.
/// </summary>
public class Mission
{
    public MissionControler.MissionInfo missionInfo;
    public MissionManager missionManager;
    public MissionControler.MissionType MissionType;
    public MissionControler.EnemyFireRateLevel enemyFireRate;
    public MissionControler.PlayerPosition PlayerPosition;
    public Transform playerPositionTransform;

    public int enemyKilled;
    public int TotalEnemiesToKill;
    public int enemyKilledPoints;
    public int TotalEnemiesPointsToKill;
    // No script here sets an objective beyond the kills, so the last kill completes it.
    public bool IsObjectiveAciveDone = true;

    GameObject levelPrefab;

    public Mission(MissionControler.MissionInfo missionInfo, MissionManager missionManager)
    {
        this.missionInfo = missionInfo;
        this.missionManager = missionManager;
        MissionType = missionInfo.missionType;
        enemyFireRate = missionInfo.enemyFireRate;
    }

    public void play(string level, GameObject environment)
    {
        environment.SetActive(true);
        // 20 level objects serve 24 missions, so the last missions have none to show.
        levelPrefab = missionManager.getLevel(level);
        if (levelPrefab)
        {
            levelPrefab.SetActive(true);
        }

        TotalEnemiesToKill = 0;
        foreach (string count in missionInfo.enemyCounts)
        {
            TotalEnemiesToKill += int.Parse(count);
        }
    }

    public GameObject getLevelPrefab()
    {
        return levelPrefab;
    }

    /// <summary>
    /// Called by an enemy as it dies, while it still stands in the field. It comes back as long as
    /// the other enemies in the field are fewer than the kills still to make.
    /// </summary>
    public void respawnRemainingEnemies(GameObject enemy)
    {
        enemyKilled++;
        int othersInField = GameObject.FindGameObjectsWithTag("Enemy").Length - 1;
        if (TotalEnemiesToKill - enemyKilled <= othersInField)
        {
            enemy.SetActive(false);
        }
    }
}
