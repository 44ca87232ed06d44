public class MissionControler
{
    public enum PlayerPosition
    {
        MAP
    }

    public enum MissionType
    {
        SURVIVAL,
        BOSS
    }

    public enum EnemyFireRateLevel
    {
        SLOW,
        MEDIUM,
        FAST
    }

    public enum MissionTime
    {
        DAY
    }

    public enum MISSION_DIFFICULTY
    {
        EASY,
        MEDIUM,
        HARD,
        BOSS
    }

    /// <summary>
    /// In the order the weapons first appear in MissionManager's table, which gives each mission
    /// its weapon id as the value plus one.
    /// </summary>
    public enum ITEM_ID
    {
        AdvancePistol,
        ScorpionVz61,
        SMGV6,
        UPM45,
        SMG9MM,
        SHOT_GUN,
        Ak47,
        SHOT_GUN_ADVANCE,
        Ak74,
        Colt_M4,
        Shotgun_SciFi,
        Rail_Gun,
        SciFi_Rifle,
        M_240_LMG
    }

    /// <summary>
    /// One entry of the mission table. Values whose meaning only scripts outside this project
    /// know are named after their type and place in the constructor.
    /// </summary>
    public class MissionInfo
    {
        public string levelPath;
        public int time;
        public MissionType missionType;
        public EnemyFireRateLevel enemyFireRate;
        public bool flag5;
        public MissionTime missionTime;
        public bool flag7;
        public int enemyLevel;
        public int score;
        public int environmentNo;
        public int[] weapons;
        public int number12;
        public string code13;
        public bool flag14;
        public string description;
        public MISSION_DIFFICULTY difficulty;
        public EnemyEnums.Name[] enemies;
        // enemyCounts[i] is how many of enemies[i] the mission sends.
        public string[] enemyCounts;

        public MissionInfo(string levelPath, int time, MissionType missionType, EnemyFireRateLevel enemyFireRate,
            bool flag5, MissionTime missionTime, bool flag7, int enemyLevel, int score, int environmentNo,
            int[] weapons, int number12, string code13, bool flag14, string description,
            MISSION_DIFFICULTY difficulty, EnemyEnums.Name[] enemies, string[] enemyCounts)
        {
            this.levelPath = levelPath;
            this.time = time;
            this.missionType = missionType;
            this.enemyFireRate = enemyFireRate;
            this.flag5 = flag5;
            this.missionTime = missionTime;
            this.flag7 = flag7;
            this.enemyLevel = enemyLevel;
            this.score = score;
            this.environmentNo = environmentNo;
            this.weapons = weapons;
            this.number12 = number12;
            this.code13 = code13;
            this.flag14 = flag14;
            this.description = description;
            this.difficulty = difficulty;
            this.enemies = enemies;
            this.enemyCounts = enemyCounts;
        }
    }
}
