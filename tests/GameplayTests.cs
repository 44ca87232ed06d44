/*
 * Drives gameplay through MissionManager's static calls against the shared test scene and checks
 * the results. It covers enemy respawning and the kill display, slow motion at the last kill,
 * failure from a hit, completion that happens once, delayed completion, the grenade animation
 * state, and the counters. The scene objects and static state carry over from one test to the
 * next, so each test first sets the fields it will read.
 */
using System;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameplayTests
{
    /// <summary>
    /// Instance returns the first active GameManager it finds, or makes one, so every test class
    /// instance gets the same object from the one scene.
    /// </summary>
    GameManager game = SingeltonBase<GameManager>.Instance;
    MenuManager menu = SingeltonBase<MenuManager>.Instance;

    // As an enemy script calls them when it dies.
    static void EnemyDies(GameObject enemy)
    {
        MissionManager.respawnRemainingEnemies(enemy);
        MissionManager.IncrimentTotalKills();
        MissionManager.displayEnemyKill();
    }

    /// <summary>
    /// Gives a new hidden end panel and a new success sound, so a test sees whether this
    /// CompleteMission call showed them rather than an earlier call.
    /// </summary>
    AudioSource NewEndScreen()
    {
        menu.missionEndPanel = new GameObject("MissionEnd");
        menu.missionEndPanel.SetActive(false);
        game.levelSuccessSound = new GameObject("LevelSuccess").AddComponent<AudioSource>();
        return game.levelSuccessSound;
    }

    [Fact]
    public void DeadEnemiesComeBackUntilTheFieldHoldsTheKillsLeft()
    {
        // Mission 7 needs 4 kills and two enemies stand in the field. After kill 1, 3 kills are
        // left and 1 other enemy is in the field, so the first enemy stays to come back. After
        // kill 2, 2 are left against 1 other, so it stays again. After kill 3, 1 is left against
        // 1, so the first enemy is hidden. After kill 4, 0 are left against 0, so the second is
        // hidden.
        TestScene.Start(7);
        menu.enemyKillCountText = new GameObject("Kills").AddComponent<Text>();
        GameObject first = new GameObject("Zombie");
        GameObject second = new GameObject("Zombie");
        first.tag = second.tag = "Enemy";
        // The last-bullet test leaves LastBullet set and the waiting test leaves time slowed, so
        // both are reset; the fourth kill is expected to set LastBullet and slow time to 0.35.
        MissionManager.LastBullet = false;
        Time.timeScale = 1f;

        GameObject[] dying = { first, second, first, second };
        for (int kill = 1; kill <= 4; kill++)
        {
            EnemyDies(dying[kill - 1]);

            Assert.Equal(kill <= 2, dying[kill - 1].activeSelf);
            Assert.Equal(kill + "/4", menu.enemyKillCountText.text);
            Assert.Equal(kill == 4, MissionManager.LastBullet);
            Assert.Equal(kill == 4 ? 0.35f : 1f, Time.timeScale);
        }
        // The expected 4 relies on Start(7) having cleared totalKills from earlier tests.
        Assert.Equal(4, MissionManager.totalKills);
    }

    [Fact]
    public void AHitFailsTheMissionUntilAnotherReasonIsSet()
    {
        game.playerDeathSound = new GameObject("PlayerDeath").AddComponent<AudioSource>();
        // It is cleared first, so the assert shows that the hit itself sets it.
        MissionManager.isHitByZombie = false;

        MissionManager.attackHitReceived();

        Assert.True(MissionManager.isHitByZombie);
        Assert.True(game.playerDeathSound.isPlaying);
        Assert.Equal("Attacked by enemy", MissionManager.missionFailedReason);
        // The hit's own reason holds only until setMissionFailedReason replaces it with the
        // survival reason.
        MissionManager.setMissionFailedReason();
        Assert.Equal("You could not survive", MissionManager.missionFailedReason);
    }

    [Fact]
    public void CompleteMissionEndsTheLevelOnlyOnce()
    {
        AudioSource success = NewEndScreen();
        // After LastBulletAnimation, CompleteMission holds back: the state stays
        // LASTBULLETANIMATION and neither the sound nor the panel appears.
        MissionManager.LastBulletAnimation();
        TestScene.manager.CompleteMission();
        Assert.True(MissionManager.LastBullet);
        Assert.Equal(GameManager.GameState.LASTBULLETANIMATION, game.GetCurrentGameState());
        Assert.False(success.isPlaying);
        Assert.False(menu.missionEndPanel.activeSelf);

        // Back in PLAYING, the same call ends the level: the state becomes LEVELCOMPLETE, the
        // sound plays and the panel shows.
        game.SetCurrentGameState(GameManager.GameState.PLAYING);
        TestScene.manager.CompleteMission();
        Assert.Equal(GameManager.GameState.LEVELCOMPLETE, game.GetCurrentGameState());
        Assert.True(success.isPlaying);
        Assert.True(menu.missionEndPanel.activeSelf);

        // The state is now LEVELCOMPLETE, so a third call leaves a fresh end screen untouched.
        success = NewEndScreen();
        TestScene.manager.CompleteMission();
        Assert.False(success.isPlaying);
        Assert.False(menu.missionEndPanel.activeSelf);
    }

    [Theory]
    [InlineData(false, 0.5f)]
    [InlineData(true, 0.7f)]
    public void WaitingCompletesTheMissionInSlowMotion(bool boss, float timeScale)
    {
        AudioSource success = NewEndScreen();
        // This keeps a state left by an earlier test, such as LEVELCOMPLETE, from holding back the
        // delayed completion.
        game.SetCurrentGameState(GameManager.GameState.PLAYING);

        if (boss)
        {
            TestScene.manager.waitForBossLevelCompleteMission();
        }
        else
        {
            TestScene.manager.waitBeforeCompleteMission();
        }

        // A plain mission slows time to 0.5 and a boss mission to 0.7 right away, but the
        // completion comes later, so SpinUntil polls for up to five seconds.
        Assert.Equal(timeScale, Time.timeScale);
        Assert.False(success.isPlaying);
        Assert.True(SpinWait.SpinUntil(() => success.isPlaying, TimeSpan.FromSeconds(5)));
        Assert.Equal(GameManager.GameState.LEVELCOMPLETE, game.GetCurrentGameState());
    }

    [Fact]
    public void TheLastGrenadeStartsItsAnimation()
    {
        // Starts from PLAYING, so the assert shows the grenade call moved the state.
        game.SetCurrentGameState(GameManager.GameState.PLAYING);

        MissionManager.LastGernadeAnimation();

        Assert.Equal(GameManager.GameState.LASTGERNADEANIMATION, game.GetCurrentGameState());
    }

    [Fact]
    public void CountersRiseAndOnlyTheMissionsAreReset()
    {
        // Clears this mission's counters so the checks count from zero; the lifetime count is read
        // afterwards because the reset leaves it alone.
        MissionManager.ResetCurrentMissionStats();
        int lifetimeHeadShots = UserPrefs.enemiesHeadShotCount;

        MissionManager.IncrimentHeadShot();
        MissionManager.IncrimentTotalShots();
        MissionManager.IncrimentTotalShots();
        MissionManager.IncrimentTotalHits();

        Assert.Equal(1, MissionManager.headShots);
        Assert.Equal(lifetimeHeadShots + 1, UserPrefs.enemiesHeadShotCount);
        // One hit in two shots gives a ratio of 0.5.
        Assert.Equal(0.5f, MissionManager.totalHits / MissionManager.totalShots);

        MissionManager.totalKills = 3;
        MissionManager.setMissionFailedReason();
        GameManager.isGameOver = true;
        // The reset clears head shots, kills, shots, hits, the failure reason and isGameOver, but
        // the lifetime head-shot count in UserPrefs keeps its rise.
        MissionManager.ResetCurrentMissionStats();

        Assert.Equal(0, MissionManager.headShots);
        Assert.Equal(0, MissionManager.totalKills);
        Assert.Equal(0f, MissionManager.totalShots);
        Assert.Equal(0f, MissionManager.totalHits);
        Assert.Equal(string.Empty, MissionManager.missionFailedReason);
        Assert.False(GameManager.isGameOver);
        Assert.Equal(lifetimeHeadShots + 1, UserPrefs.enemiesHeadShotCount);
    }
}
