/*
 * Keeps one static aiming flag, which all instances share.
 */
using UnityEngine;

public class SoldierCameraCS : MonoBehaviour
{
    public static bool aim = false;
}
