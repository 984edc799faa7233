/*
 * Holds two static flags for whether the target and the enemy look at the player.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    public static bool TargetLookatPlayer = false;
    public static bool EnemyLookatPlayer;

    void Start()
    {

    }

    void Update()
    {

    }
}
