/*
 * Shows the current mission's kills as killed/total, for example 3/4, and opens the mission end
 * panel; both use objects set in the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuManager : SingeltonBase<MenuManager>
{
    // Set in the scene.
    public Text enemyKillCountText;
    public GameObject missionEndPanel;

    public void displayEnemykillCount()
    {
        enemyKillCountText.text = MissionManager.currentMission.enemyKilled + "/" + MissionManager.currentMission.TotalEnemiesToKill;
    }

    public void showMissionEnd()
    {
        missionEndPanel.SetActive(true);
    }
}
