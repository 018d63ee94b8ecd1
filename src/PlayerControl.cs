/*
 * Holds a static flag for whether play runs, set true on Start.
 */
using UnityEngine;

public class PlayerControl : MonoBehaviour
{
    public static bool gameStarted;

    private void Start()
    {
        gameStarted = true;
    }
}
