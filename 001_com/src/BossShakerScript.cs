/*
 * Holds two enemy object references for other code to read and has no behaviour of its own.
 */
using UnityEngine;

public class BossShakerScript : MonoBehaviour
{
    public GameObject objectEnemy;
    public GameObject objectEnemyWait;
}
