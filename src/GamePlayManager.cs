/*
 * Holds only a static speed value shared by all scripts; the opponent controller sets it.
 */
using UnityEngine;

public class GamePlayManager : MonoBehaviour
{
    public static float SpeedValue;
}
