/*
 * Counts orbs into a text label, exposes itself through a static instance set in Awake, and ends
 * play by clearing PlayerControl's running flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class GamePlayController : MonoBehaviour
{
    public static GamePlayController instance;

    [SerializeField] private Text orbCountText;

    private int orbCount;

    private void Awake()
    {
        instance = this;
    }

    public void OrbCount()
    {
        orbCountText.text = (++orbCount).ToString();
    }

    public void GameOver()
    {
        PlayerControl.gameStarted = false;
    }
}
