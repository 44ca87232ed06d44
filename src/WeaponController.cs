using UnityEngine;

public class WeaponController : MonoBehaviour
{
    /// <summary>
    /// The weapon id the player holds: the ITEM_ID value plus one, as the mission table gives it.
    /// </summary>
    public static int currentWeapon;

    public static void refreshCurrentWeapon()
    {
        currentWeapon = MissionManager.currentMission.missionInfo.weapons[0];
    }
}
