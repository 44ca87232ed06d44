/*
 * On scene load, clears head-shot count and aiming, then has the MissionManager object select and
 * start the current mission.
 */
using UnityEngine;


public class MissionSpawning : MonoBehaviour
{ 
	void Awake()
     {
     		UserPrefs.zombiesHeadShot = 0;
            SoldierCameraCS.aim =false;
     		GameObject.Find("MissionManager").GetComponent<MissionManager>().initializeCurrentMission();
			GameObject.Find("MissionManager").GetComponent<MissionManager>().LoadMission();

	 }



    // Update is called once per frame
    void Update()
    {

    }

}
