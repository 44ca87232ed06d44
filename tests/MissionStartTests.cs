/*
 * Checks what starting a mission through TestScene.Start sets up: the table entry and fire rate,
 * the environment and level shown, the player placed on the PlayerPosition marker, the first
 * weapon, the kill target and the cleared counters. It also checks a start whose scene player is
 * inactive. Parallel runs are turned off for the whole assembly, so tests that share static fields
 * and the one scene run one after another.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts keep their state in static fields.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MissionStartTests
{
    [Fact]
    public void TheLevelSceneStartsTheMissionInUserPrefs()
    {
        // Builds the scene before its objects are looked up.
        MissionManager manager = TestScene.manager;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        GameObject marker = GameObject.FindGameObjectWithTag("PlayerPosition");
        // The player is moved away first, so the asserts show that the start placed it on the
        // marker's position and rotation.
        player.transform.position = new Vector3(0f, 0f, 0f);
        MissionManager.headShots = 2;
        MissionManager.totalShots = 5f;
        MissionManager.missionFailedReason = "You could not survive";
        GameManager.isGameOver = true;

        TestScene.Start(3);

        // Mission numbers count from 1, so mission 3 is entry 2 of the table.
        Assert.Same(MissionManager.mission[2], MissionManager.currentMission.missionInfo);
        Assert.Equal(MissionControler.EnemyFireRateLevel.SLOW, MissionManager.getEnemyFireRateLevel());
        Assert.Same(manager.level3, MissionManager.getCurrentLevelPrefab());
        Assert.True(manager.level3.activeSelf);
        Assert.Equal(marker.transform.position, player.transform.position);
        Assert.Equal(marker.transform.rotation, player.transform.rotation);
        Assert.Equal((int)MissionControler.ITEM_ID.AdvancePistol + 1, WeaponController.currentWeapon);
        // Mission 3 sends one enemy in all.
        Assert.Equal(1, MissionManager.currentMission.TotalEnemiesToKill);
        Assert.Equal(0, MissionManager.headShots);
        Assert.Equal(0f, MissionManager.totalShots);
        Assert.Equal(string.Empty, MissionManager.missionFailedReason);
        Assert.False(GameManager.isGameOver);
    }

    [Theory]
    [InlineData(1, "Tutorial1", "level1")]
    [InlineData(22, "DUST_Day", null)]
    public void TheMissionNumberPicksEnvironmentAndLevel(int missionNo, string environment, string level)
    {
        // Both environments are hidden first, so the one active afterwards is the one the mission
        // chose; Single throws if none or both are active.
        GameObject[] environments = { TestScene.manager.Tutorial1, TestScene.manager.DUST_Day };
        foreach (GameObject shown in environments)
        {
            shown.SetActive(false);
        }

        TestScene.Start(missionNo);

        Assert.Equal(environment, environments.Single(shown => shown.activeSelf).name);
        // Mission 22 lies past the twenty level objects, so it has none and the null-conditional
        // gives null.
        Assert.Equal(level, MissionManager.getCurrentLevelPrefab()?.name);
    }

    [Fact]
    public void ASceneWithoutAPlayerStillClearsTheCounters()
    {
        // Builds the scene before its player is looked up.
        MissionManager manager = TestScene.manager;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        manager.level3.SetActive(false);
        MissionManager.headShots = 2;
        // An inactive player is not found by tag, so the start runs without one; finally turns it
        // back on so later tests can still find it.
        player.SetActive(false);
        try
        {
            TestScene.Start(3);
        }
        finally
        {
            player.SetActive(true);
        }

        // Even without a player, the level is shown and the counters are cleared.
        Assert.True(manager.level3.activeSelf);
        Assert.Equal(0, MissionManager.headShots);
    }
}
