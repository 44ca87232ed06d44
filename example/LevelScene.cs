using UnityEngine;

/// <summary>
/// Does the engine's part of loading a level scene: the objects and the fields that the scene
/// file would hold.
/// </summary>
public class LevelScene
{
    public static MissionManager Build()
    {
        MissionManager manager = new GameObject("MissionManager").AddComponent<MissionManager>();
        manager.Tutorial1 = Hidden("Tutorial1");
        manager.DUST_Day = Hidden("DUST_Day");
        for (int i = 1; i <= 20; i++)
        {
            typeof(MissionManager).GetField("level" + i).SetValue(manager, Hidden("level" + i));
        }

        new GameObject("Player").tag = "Player";
        GameObject marker = new GameObject("PlayerStart");
        marker.tag = "PlayerPosition";
        marker.transform.position = new Vector3(12f, 0f, -4f);
        marker.transform.rotation = new Quaternion(0f, 0.7071f, 0f, 0.7071f);
        return manager;
    }

    static GameObject Hidden(string name)
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        return go;
    }
}
