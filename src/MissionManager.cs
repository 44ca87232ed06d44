/*
 * Holds a fixed table of 24 mission definitions and turns the one picked by
 * UserPrefs.currentMissionNo into the shared static currentMission, then starts it and places the
 * player. Setup runs in order: Awake builds the table, initializeCurrentMission picks entry
 * currentMissionNo - 1 and zeroes its progress counters, and LoadMission plays it, moves the
 * player to the PlayerPosition marker and resets the run's statistics. Static helpers let other
 * code read the mission's type and fire rate, count shots, hits, kills and head shots, and record
 * why a mission failed. Completion goes through CompleteMission, optionally after a slowed-time
 * delay, and the game-state check there lets success be reported once per completion.
 */
using System.Collections.Generic;// for Enomerator
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using UnityEngine.EventSystems;

/// <summary>
/// Most state here is static, so scene code reaches the loaded mission and the run counters through
/// the class itself instead of through an instance.
/// </summary>
public class MissionManager : MonoBehaviour
{
    static public bool isMiniMissionComplete = true;
    /// <summary>
    /// Filled by attackHitReceived or setMissionFailedReason, and cleared again by
    /// ResetCurrentMissionStats at each LoadMission.
    /// </summary>
    static public string missionFailedReason = string.Empty;
    public MissionControler.PlayerPosition playerPosition;

    /// <summary>
    /// Tutorial1 is the environment getEnvironment hands out when the current mission number is 1.
    /// </summary>
    public GameObject  Tutorial1,Tutorial2;
    public GameObject OW_Green;
    public GameObject OW_Desert1, OW_Desert2;
    /// <summary>
    /// DUST_Day is the environment getEnvironment hands out for every mission number other than 1.
    /// </summary>
    public GameObject DUST_Day, DUST_Night;

	/// <summary>
	/// Slots level1 to level20 are found by exact name through getLevel.
	/// </summary>
	public GameObject level1;
	public GameObject level2;
	public GameObject level3;
	public GameObject level4;
	public GameObject level5;
	public GameObject level6;
	public GameObject level7;
	public GameObject level8;
	public GameObject level9;
	public GameObject level10;
	public GameObject level11;
	public GameObject level12;
	public GameObject level13;
	public GameObject level14;
	public GameObject level15;
	public GameObject level16;
	public GameObject level17;
	public GameObject level18;
	public GameObject level19;
	public GameObject level20;

    /// <summary>
    /// Replaced on each initializeCurrentMission call; respawnRemainingEnemies, getMissionType,
    /// getEnemyFireRateLevel, IncrimentTotalKills and getCurrentLevelPrefab all read through it, so
    /// they need a mission initialized first.
    /// </summary>
    public static Mission currentMission;
	static int localZombiesCount;
    /// <summary>
    /// Indexed from zero, so mission number n lives at index n - 1.
    /// </summary>
    public static MissionControler.MissionInfo[] mission;
    
    public static bool isHitByZombie = false;
    /// <summary>
    /// Per-run counters that ResetCurrentMissionStats zeroes; head shots and kills also add to
    /// lifetime totals kept in UserPrefs.
    /// </summary>
    public static int headShots = 0;
    public static int totalKills = 0;
    public static float totalShots = 0f;
    public static float totalHits = 0f;
    /// <summary>
    /// Raised by LastBulletAnimation and by a kill in IncrimentTotalKills that meets the mission's
    /// target.
    /// </summary>
    public static bool LastBullet = false;


    void Awake()
	{  
		// Keeps this manager's object alive across scene loads instead of letting it be destroyed
		// with the scene that created it.
		DontDestroyOnLoad(this);
		InitializeMissions ();
	}

    public void InitializeMissions()
    {
		// Each call builds a new array, discarding any entries from an earlier call.
		mission = new MissionControler.MissionInfo[24];

		// Built once from the mission number current at this call, and the same string becomes the
		// first argument of every entry below.
		string levelPath = "level" + UserPrefs.currentMissionNo.ToString();

            // Iniitilize all levels of Game in order i,e mission 1 first ===== mission 24 last
            // Each level has info about enemies, environment, time, weapons, score etc etc

		mission[0] = new MissionControler.MissionInfo(levelPath, 300, MissionControler.MissionType.SURVIVAL,
			MissionControler.EnemyFireRateLevel.SLOW, true, MissionControler.MissionTime.DAY, false, 1,
			500, 1, new int[]{ MissionControler.ITEM_ID.AdvancePistol.GetHashCode () + 1},  10, "13",true,
			"Mission 01 : Clear the area." ,MissionControler.MISSION_DIFFICULTY.EASY,
			new EnemyEnums.Name[]{EnemyEnums.Name.GREEN_ZOMBIE},
			new string[]{"1"});

			// Each reward item id is an ITEM_ID member's GetHashCode() plus one; for an int-based
			// enum the hash code is the member's numeric value, so a member with value 4 is stored
			// as 5.
			mission[1] = new MissionControler.MissionInfo(levelPath, 300, MissionControler.MissionType.SURVIVAL,
			MissionControler.EnemyFireRateLevel.SLOW, true, MissionControler.MissionTime.DAY, false, 1,
			 510, 1, new int[]{MissionControler.ITEM_ID.ScorpionVz61.GetHashCode () + 1}, 10, "02",true,
			 "Mission 02 : Kill all zombies.",MissionControler.MISSION_DIFFICULTY.MEDIUM,
			new EnemyEnums.Name[]{EnemyEnums.Name.GREEN_ZOMBIE},new string[]{"1"});

			mission[2] = new MissionControler.MissionInfo(levelPath, 600, MissionControler.MissionType.SURVIVAL,
			MissionControler.EnemyFireRateLevel.SLOW, true, MissionControler.MissionTime.DAY, false, 1,
			 520, 1, new int[]{ MissionControler.ITEM_ID.AdvancePistol.GetHashCode () +  1}, 10, "11",true,
				"Mission 03 : Clear the area. Kill all zombies.",MissionControler.MISSION_DIFFICULTY.MEDIUM,
				new EnemyEnums.Name[]{EnemyEnums.Name.GREEN_ZOMBIE},new string[]{"1"});

			// From here some entries list two enemy kinds; in every entry the enemy array and the
			// string array after it have the same length, pairing each enemy with one string.
			mission[3] = new MissionControler.MissionInfo(levelPath, 600, MissionControler.MissionType.SURVIVAL,
			MissionControler.EnemyFireRateLevel.SLOW, true, MissionControler.MissionTime.DAY, false, 1,
			530, 1, new int[]{MissionControler.ITEM_ID.ScorpionVz61.GetHashCode () + 1}, 10, "03",true,
				"Mission 04 : Clear the area for the survivors.", MissionControler.MISSION_DIFFICULTY.EASY,
				new EnemyEnums.Name[]{EnemyEnums.Name.GREEN_ZOMBIE,EnemyEnums.Name.GREEN_ZOMBIE},new string[]{"1","1"});

			// BOSS entries sit at indices 4, 9, 14, 19 and 23, that is missions 5, 10, 15, 20 and
			// 24, and each pairs MissionType.BOSS with MISSION_DIFFICULTY.BOSS.
			mission[4] = new MissionControler.MissionInfo(levelPath, 300, MissionControler.MissionType.BOSS,
			MissionControler.EnemyFireRateLevel.SLOW, true, MissionControler.MissionTime.DAY, false, 5,
			650, 1, new int[]{ MissionControler.ITEM_ID.SMGV6.GetHashCode () +  1}, 10, "12",true,
			"Mission 05 : Survive! Or appease the Monster Zombie", MissionControler.MISSION_DIFFICULTY.BOSS,
			new EnemyEnums.Name[]{EnemyEnums.Name.GREEN_ZOMBIE},new string[]{"2"});


			mission[5] = new MissionControler.MissionInfo(levelPath, 300, MissionControler.MissionType.SURVIVAL,
			MissionControler.EnemyFireRateLevel.MEDIUM, true, MissionControler.MissionTime.DAY, false, 2,
			550, 1, new int[]{MissionControler.ITEM_ID.UPM45.GetHashCode () + 1}, 10, "13",true,
				"Mission 06 : Hunt all zombies.",MissionControler.MISSION_DIFFICULTY.MEDIUM,
				new EnemyEnums.Name[]{EnemyEnums.Name.GREEN_ZOMBIE,EnemyEnums.Name.GREEN_ZOMBIE},new string[]{"1","2"});

			mission[6] = new MissionControler.MissionInfo(levelPath, 300, MissionControler.MissionType.SURVIVAL,
			MissionControler.EnemyFireRateLevel.MEDIUM, true, MissionControler.MissionTime.DAY, false, 2,
			560, 1, new int[]{ MissionControler.ITEM_ID.UPM45.GetHashCode () + 1}, 10, "07",true,
				"Mission 07 : Everyone is depending on you. Kill all zombies.",MissionControler.MISSION_DIFFICULTY.MEDIUM,
				new EnemyEnums.Name[]{EnemyEnums.Name.GREEN_ZOMBIE, EnemyEnums.Name.GREEN_ZOMBIE},new string[]{"2","2"});

			mission[7] = new MissionControler.MissionInfo(levelPath, 300, MissionControler.MissionType.SURVIVAL,
			MissionControler.EnemyFireRateLevel.MEDIUM, true, MissionControler.MissionTime.DAY, false, 3,
			570, 1, new int[]{ MissionControler.ITEM_ID.SMG9MM.GetHashCode () + 1}, 10, "14",true,
				"Mission 08 : Reach the safe zone. Kill all zombies who get in your way.",MissionControler.MISSION_DIFFICULTY.MEDIUM,
				new EnemyEnums.Name[]{EnemyEnums.Name.GREEN_ZOMBIE, EnemyEnums.Name.GREEN_ZOMBIE},new string[]{"2","2"});

			mission[8] = new MissionControler.MissionInfo(levelPath, 300, MissionControler.MissionType.SURVIVAL,
			MissionControler.EnemyFireRateLevel.MEDIUM, true, MissionControler.MissionTime.DAY, false, 4,
			580, 1, new int[]{ MissionControler.ITEM_ID.SMG9MM.GetHashCode () + 1}, 10, "04",true,
				"Mission 09 : Zombies have done enough destruction. Execute them.",MissionControler.MISSION_DIFFICULTY.HARD,
				new EnemyEnums.Name[]{EnemyEnums.Name.GREEN_ZOMBIE,EnemyEnums.Name.GREEN_ZOMBIE},new string[]{"2","2"});
			
			mission[9] = new MissionControler.MissionInfo(levelPath, 300, MissionControler.MissionType.BOSS,
			MissionControler.EnemyFireRateLevel.MEDIUM, true, MissionControler.MissionTime.DAY, false, 5,
			750, 1, new int[]{MissionControler.ITEM_ID.SHOT_GUN.GetHashCode() + 1}, 10, "09",true,
				"Mission 10 : BOSS BATTLE" ,MissionControler.MISSION_DIFFICULTY.BOSS,
				new EnemyEnums.Name[]{EnemyEnums.Name.GREEN_ZOMBIE},new string[]{"5"});


			mission[10] = new MissionControler.MissionInfo(levelPath, 300, MissionControler.MissionType.SURVIVAL,
			MissionControler.EnemyFireRateLevel.FAST, true, MissionControler.MissionTime.DAY, false, 4,
			600, 1, new int[]{ MissionControler.ITEM_ID.Ak47.GetHashCode () + 1}, 10, "08",true,
				"Mission 11 : It's time to eradicate all zombies from the face of the earth.",MissionControler.MISSION_DIFFICULTY.HARD,
				new EnemyEnums.Name[]{EnemyEnums.Name.GREEN_ZOMBIE,EnemyEnums.Name.GREEN_ZOMBIE},new string[]{"3","3"});

			mission[11] = new MissionControler.MissionInfo(levelPath, 300, MissionControler.MissionType.SURVIVAL,
			MissionControler.EnemyFireRateLevel.FAST, true, MissionControler.MissionTime.DAY, false, 4,
			610, 1, new int[]{MissionControler.ITEM_ID.SHOT_GUN_ADVANCE.GetHashCode()+1}, 10, "10",true,
				"Mission 12 : Fight your way through the zombies",MissionControler.MISSION_DIFFICULTY.HARD,
				new EnemyEnums.Name[]{EnemyEnums.Name.GREEN_ZOMBIE,EnemyEnums.Name.GREEN_ZOMBIE},new string[]{"4","2"});		
						
			 mission[12] = new MissionControler.MissionInfo(levelPath, 300, MissionControler.MissionType.SURVIVAL,
			MissionControler.EnemyFireRateLevel.FAST, true, MissionControler.MissionTime.DAY, false, 4,
			620, 1, new int[]{ MissionControler.ITEM_ID.SHOT_GUN_ADVANCE.GetHashCode () + 1}, 10, "04",true,
				"Mission 13 : Either kill them or become their prey.",MissionControler.MISSION_DIFFICULTY.HARD,
				new EnemyEnums.Name[]{EnemyEnums.Name.GREEN_ZOMBIE},new string[]{"5"});

			mission[13] = new MissionControler.MissionInfo(levelPath, 300, MissionControler.MissionType.SURVIVAL,
			MissionControler.EnemyFireRateLevel.FAST, true, MissionControler.MissionTime.DAY, false, 4,
			630, 1, new int[]{ MissionControler.ITEM_ID.Ak74.GetHashCode () + 1}, 10, "14",true,
				"Mission 14 : Massacre all mutants.",MissionControler.MISSION_DIFFICULTY.HARD,
				new EnemyEnums.Name[]{EnemyEnums.Name.GREEN_ZOMBIE,EnemyEnums.Name.GREEN_ZOMBIE},new string[]{"4","3"});


			mission[14] = new MissionControler.MissionInfo(levelPath, 300, MissionControler.MissionType.BOSS,
			MissionControler.EnemyFireRateLevel.FAST, true, MissionControler.MissionTime.DAY, false, 7,
			800, 1, new int[]{ MissionControler.ITEM_ID.Colt_M4.GetHashCode() + 1}, 10, "01",true,
			"Mission 15 : BOSS BATTLE",MissionControler.MISSION_DIFFICULTY.BOSS,
			new EnemyEnums.Name[]{EnemyEnums.Name.GREEN_ZOMBIE},new string[]{"6"});

			mission[15] = new MissionControler.MissionInfo(levelPath, 300, MissionControler.MissionType.SURVIVAL,
			MissionControler.EnemyFireRateLevel.FAST, true, MissionControler.MissionTime.DAY, false, 5,
			700, 1, new int[]{MissionControler.ITEM_ID.Shotgun_SciFi.GetHashCode() + 1}, 10, "11",true,
				"Mission 16 : Hunt and slay all zombies",MissionControler.MISSION_DIFFICULTY.HARD,
				new EnemyEnums.Name[]{EnemyEnums.Name.GREEN_ZOMBIE,EnemyEnums.Name.GREEN_ZOMBIE},new string[]{"2","4"});

			mission[16] = new MissionControler.MissionInfo(levelPath, 300, MissionControler.MissionType.SURVIVAL,
			MissionControler.EnemyFireRateLevel.SLOW, true, MissionControler.MissionTime.DAY, false, 5,
			710, 1, new int[]{ MissionControler.ITEM_ID.Shotgun_SciFi.GetHashCode () + 1}, 10, "06",true,
				"Mission 17 : Get to the secure area. Kill all zombies who get in your way.",MissionControler.MISSION_DIFFICULTY.HARD,
				new EnemyEnums.Name[]{EnemyEnums.Name.GREEN_ZOMBIE,EnemyEnums.Name.GREEN_ZOMBIE},new string[]{"4","3"});

		 // Missions 18 and 19 pass 240 and 210 in the second argument, where every other entry
		 // passes 300 or 600.
		 mission[17] = new MissionControler.MissionInfo(levelPath, 240, MissionControler.MissionType.SURVIVAL,
			MissionControler.EnemyFireRateLevel.SLOW, true, MissionControler.MissionTime.DAY, false, 5,
			720, 1, new int[]{ MissionControler.ITEM_ID.Shotgun_SciFi.GetHashCode () + 1}, 10, "09",true,
				"Mission 18 : Wipe out all zombies.",MissionControler.MISSION_DIFFICULTY.HARD,
				new EnemyEnums.Name[]{EnemyEnums.Name.GREEN_ZOMBIE},new string[]{"7"});


			mission[18] = new MissionControler.MissionInfo(levelPath, 210, MissionControler.MissionType.SURVIVAL,
			MissionControler.EnemyFireRateLevel.SLOW, true, MissionControler.MissionTime.DAY, false, 5,
			730, 1, new int[]{MissionControler.ITEM_ID.Rail_Gun.GetHashCode() + 1}, 10, "08",true,
			 "Mission 19 : Slaughter them to prevent any more destruction." , MissionControler.MISSION_DIFFICULTY.HARD,
			 new EnemyEnums.Name[]{EnemyEnums.Name.GREEN_ZOMBIE,EnemyEnums.Name.GREEN_ZOMBIE},new string[]{"4","4"});	

			mission[19] = new MissionControler.MissionInfo(levelPath, 300, MissionControler.MissionType.BOSS,
			MissionControler.EnemyFireRateLevel.SLOW, true, MissionControler.MissionTime.DAY, false, 8,
			900, 1, new int[]{ MissionControler.ITEM_ID.Rail_Gun.GetHashCode () + 1}, 10, "13",true,
			"Mission 20 : BOSS BATTLE",MissionControler.MISSION_DIFFICULTY.BOSS,
				new EnemyEnums.Name[]{EnemyEnums.Name.GREEN_ZOMBIE,EnemyEnums.Name.GREEN_ZOMBIE},new string[]{"3","5"});


			mission[20] = new MissionControler.MissionInfo(levelPath, 300, MissionControler.MissionType.SURVIVAL,
			MissionControler.EnemyFireRateLevel.FAST, true, MissionControler.MissionTime.DAY, false, 5,
			750, 1, new int[]{ MissionControler.ITEM_ID.SciFi_Rifle.GetHashCode () + 1}, 10, "08",true,
				"Mission 21 : Show them who is Boss.",MissionControler.MISSION_DIFFICULTY.HARD,
				new EnemyEnums.Name[]{EnemyEnums.Name.GREEN_ZOMBIE,EnemyEnums.Name.GREEN_ZOMBIE},new string[]{"4","4"});

			mission[21] = new MissionControler.MissionInfo(levelPath, 300, MissionControler.MissionType.SURVIVAL,
			MissionControler.EnemyFireRateLevel.FAST, true, MissionControler.MissionTime.DAY, false, 6,
			760, 1, new int[]{MissionControler.ITEM_ID.SciFi_Rifle.GetHashCode()+1}, 10, "10",true,
				"Mission 22 : Find them and destroy them.",MissionControler.MISSION_DIFFICULTY.HARD,
				new EnemyEnums.Name[]{EnemyEnums.Name.GREEN_ZOMBIE,EnemyEnums.Name.GREEN_ZOMBIE},new string[]{"3","4"});				

			mission[22] = new MissionControler.MissionInfo(levelPath, 300, MissionControler.MissionType.SURVIVAL,
			MissionControler.EnemyFireRateLevel.FAST, true, MissionControler.MissionTime.DAY, false, 6,
			780, 1, new int[]{ MissionControler.ITEM_ID.SciFi_Rifle.GetHashCode () + 1}, 10, "04",true,
			"Mission 23 : Wipe out all zombies to make this world peaceful again." ,MissionControler.MISSION_DIFFICULTY.HARD,
				new EnemyEnums.Name[]{EnemyEnums.Name.GREEN_ZOMBIE,EnemyEnums.Name.GREEN_ZOMBIE},new string[]{"4","3"});					


			mission[23] = new MissionControler.MissionInfo(levelPath, 300, MissionControler.MissionType.BOSS,
		 	MissionControler.EnemyFireRateLevel.FAST, true, MissionControler.MissionTime.DAY, false, 10,
		 	1000, 1, new int[]{ MissionControler.ITEM_ID.M_240_LMG.GetHashCode() + 1}, 10, "14",true,
				"Mission 24 : BOSS BATTLE" , MissionControler.MISSION_DIFFICULTY.BOSS,
				new EnemyEnums.Name[]{EnemyEnums.Name.GREEN_ZOMBIE},new string[]{"7"});						

	}


	/// <summary>
	/// Compares the name exactly and returns the matching inspector slot; any other string returns
	/// null, for example "level21" or "Level1".
	/// </summary>
	public GameObject getLevel( string level)
	{
		if(level == "level1")return level1;
		if(level == "level2")return level2;
		if(level == "level3")return level3;
		if(level == "level4")return level4;
		if(level == "level5")return level5;
		if(level == "level6")return level6;
		if(level == "level7")return level7;
		if(level == "level8")return level8;
		if(level == "level9")return level9;
		if(level == "level10")return level10;
		if(level == "level11")return level11;
		if(level == "level12")return level12;
		if(level == "level13")return level13;
		if(level == "level14")return level14;
		if(level == "level15")return level15;
		if(level == "level16")return level16;	
		if(level == "level17")return level17;
		if(level == "level18")return level18;
		if(level == "level19")return level19;	
		if(level == "level20")return level20;
		return null;		
	}


	/// <summary>
	/// Chooses by UserPrefs.currentMissionNo: mission 1 gets Tutorial1, and every other mission
	/// gets DUST_Day.
	/// </summary>
	GameObject getEnvironment (int env)
	{
        if (UserPrefs.currentMissionNo == 1)
            return (Tutorial1);
        return (DUST_Day);

	}


    

    // initilize currentMission which contains all data for selected level
    public void initializeCurrentMission()
    {
        // Builds the table on demand when none exists yet, so this works even if called before
        // this component's Awake.
        if (mission == null)
        {
            InitializeMissions();
        }
        // Mission number n selects entry n - 1, so mission 1 reads mission[0]; a number outside 1
        // to 24 throws IndexOutOfRangeException.
        currentMission = new Mission(mission[UserPrefs.currentMissionNo - 1], this);

        // progress bar
        currentMission.enemyKilled = 0;
        // All four progress counters start each mission at zero; IncrimentTotalKills later
        // compares enemyKilled with TotalEnemiesToKill.
        currentMission.TotalEnemiesToKill = 0;
        currentMission.enemyKilledPoints = 0;
        currentMission.TotalEnemiesPointsToKill = 0;
    }

    /// <summary>
    /// Needs initializeCurrentMission to have run first, since every step goes through
    /// currentMission; MissionSpawning calls the two in that order.
    /// </summary>
    public void LoadMission()
    {
            
            // The level name matches the mission number, as in the table's levelPath: mission 3
            // passes "level3".
            currentMission.play("level"+UserPrefs.currentMissionNo,getEnvironment(UserPrefs.currentEnvironmentNo));
            // player position set here
         	currentMission.PlayerPosition = MissionControler.PlayerPosition.MAP;
        
            // PlayerPosition is set to MAP just above, so this branch runs on every load.
            if( currentMission.PlayerPosition == MissionControler.PlayerPosition.MAP )// set player position without visiting  front end 
            {
                GameObject go_player = GameObject.FindGameObjectWithTag("Player");


                // The marker's transform is stored on the mission as well as copied to the player,
                // so the mission keeps the spawn point even when no Player-tagged object is found.
                Transform playerPositionTransform = GameObject.FindGameObjectWithTag("PlayerPosition").transform;
                currentMission.playerPositionTransform = playerPositionTransform;
                if (go_player)
                { // player rotation from empty object in the scene
                    go_player.transform.rotation = playerPositionTransform.rotation;
                    go_player.transform.position = playerPositionTransform.position;
                }
            }
		
        // The weapon refresh and the stat reset run after placement whether or not a player was
        // found.
        WeaponController.refreshCurrentWeapon();

        ResetCurrentMissionStats();
    }


    /// <summary>
    /// Static forwarders such as this one let enemy and UI code reach the current mission without
    /// holding a MissionManager reference.
    /// </summary>
    static public void respawnRemainingEnemies(GameObject enemy)
    {
        currentMission.respawnRemainingEnemies(enemy);
    }

    static public void displayEnemyKill()
    {
        SingeltonBase<MenuManager>.Instance.displayEnemykillCount();
    }

    /// <summary>
    /// A single hit counts as failure: the flag is set, the game manager switches to the player
    /// death sound and the reason text is recorded.
    /// </summary>
    static public void attackHitReceived()
    {
        Debug.Log("mission failed: Suggestions inline");
        isHitByZombie = true;
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.PLAYERDEATHSOUND);
        missionFailedReason = "Attacked by enemy";
    }

    static public MissionControler.MissionType getMissionType()
    {
        return currentMission.MissionType;
    }

    static public MissionControler.EnemyFireRateLevel getEnemyFireRateLevel()
    {
        return currentMission.enemyFireRate;
    }

    /// <summary>
    /// Runs once per completion: setting LEVELCOMPLETE makes later calls, such as a second delayed
    /// Invoke, fall through, and nothing happens while the state is LASTBULLETANIMATION.
    /// </summary>
    public void CompleteMission()
    {
        if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() != GameManager.GameState.LASTBULLETANIMATION
            && SingeltonBase<GameManager>.Instance.GetCurrentGameState() != GameManager.GameState.LEVELCOMPLETE)
        {
           SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.LEVELSUCCESSSOUND);
           SingeltonBase<GameManager>.Instance.SetCurrentGameState(GameManager.GameState.LEVELCOMPLETE);
           SingeltonBase<MenuManager>.Instance.showMissionEnd();

        }
    }

    public void waitBeforeCompleteMission()
    {
        // Invoke counts scaled time, so at half speed the 1.2 second delay lasts about 2.4 real
        // seconds before CompleteMission runs.
        Time.timeScale = 0.5f;
        Invoke("CompleteMission", 1.2f);
    }

    public void waitForBossLevelCompleteMission()
    {
        // At a 0.7 time scale the same 1.2 second delay takes about 1.7 real seconds.
        Time.timeScale = 0.7f;
        Invoke("CompleteMission", 1.2f);
    }

    /// <summary>
    /// Entering LASTBULLETANIMATION also makes CompleteMission do nothing until the game state
    /// changes.
    /// </summary>
    public static void LastBulletAnimation()
    {
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.LASTBULLETANIMATION);

        LastBullet = true;
    }

    public static void LastGernadeAnimation()
    {
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.LASTGERNADEANIMATION);

    }

    /// <summary>
    /// Adds to the run count and to the lifetime count in UserPrefs; ResetCurrentMissionStats
    /// clears only the run count.
    /// </summary>
    static public void IncrimentHeadShot()
    {
        headShots++;
        UserPrefs.enemiesHeadShotCount++;
    }
    static public void IncrimentTotalKills()
    {
        totalKills++;
        UserPrefs.totalEnemiesKilled++;
		// When the mission's kill count equals its target and its objective flag is set, this kill
		// is treated as the final one: LastBullet is raised and time slows to 0.35 of normal.
		if (currentMission.enemyKilled == currentMission.TotalEnemiesToKill && currentMission.IsObjectiveAciveDone)
        {
			LastBullet = true;
			Time.timeScale = 0.35f;
        }
    }
    static public void IncrimentTotalShots()
    {
        totalShots++;
    }
    static public void IncrimentTotalHits()
    {
        totalHits++;
    }

    /// <summary>
    /// Clears the per-run counters and the failure reason and marks the game as not over; the
    /// lifetime totals in UserPrefs keep their values.
    /// </summary>
    static public void ResetCurrentMissionStats()
    {
        GameManager.isGameOver = false;

        headShots = 0;
        totalKills = 0;
        totalShots = 0;
        totalHits = 0;
        missionFailedReason = string.Empty;
    }

    /// <summary>
    /// Delegates to the current mission, so initializeCurrentMission must have run first.
    /// </summary>
    static public GameObject getCurrentLevelPrefab()
    {
		return currentMission.getLevelPrefab ();
    }

    /// <summary>
    /// Overwrites any earlier reason, including the one attackHitReceived records.
    /// </summary>
    static public void setMissionFailedReason()
    {
        missionFailedReason = "You could not survive";
    }



}
