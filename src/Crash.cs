/*
 * Runs a countdown whose length is a random whole number of seconds, slides a UI timer bar toward
 * x 1480 as time runs out, and ends the game when it reaches zero. Passing a "Finish" trigger
 * restarts the countdown with a new length. Contacts on the side colliders play a sound and show a
 * crash effect, and contact on the ship body ends the game.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Crash : MonoBehaviour
{
    [Header("Parcticle Effects")]
    [SerializeField] private GameObject crashFXRight;
    [SerializeField] private GameObject crashFXLeft;

    [Header("Timer Range")]
    [SerializeField] private int MinTimerRange;
    [SerializeField] private int MaxTimerRange;

    private float totalTime;
    private float timeLeft;

    private Image currentTimer;
    private Vector3 currentTimerStartPos;

    [SerializeField] public AudioSource SFXsource;

    private void Start()
    {
        // A scene object named "CurrentTimer" with an Image must exist; its starting anchored
        // position is where the bar sits at full time.
        currentTimer = GameObject.Find("CurrentTimer").GetComponent<Image>();
        currentTimerStartPos = currentTimer.rectTransform.anchoredPosition;
        NewTotalTime();
        timeLeft = totalTime;
    }

    private void Update()
    {
        if (PlayerControl.gameStarted)
        {
            StartCoroutine(CountDownTimer());
            CheckPlayerAgainstTimer();
        }
     }

    private void CheckPlayerAgainstTimer()
    {
        // Exact equality can hold because CountDownTimer clamps negative values to 0.
        if (timeLeft == 0)
        {
            GamePlayController.instance.GameOver();
        }
    }

    public IEnumerator CountDownTimer()
    {
        // Each started coroutine subtracts one frame's delta once before looping.
        timeLeft -= Time.deltaTime;
        if (timeLeft < 0)
        {
            timeLeft = 0;
        }

        while (timeLeft != 0)
        {
            // lerp is 1 at full time and 0 at expiry; with 5 of 10 seconds left the bar sits
            // halfway between its start and x 1480, keeping its current y.
            float lerp = timeLeft / totalTime;
            Vector3 maxPos = new Vector3(1480, currentTimer.rectTransform.anchoredPosition.y);
            currentTimer.rectTransform.anchoredPosition = Vector3.Lerp(maxPos, currentTimerStartPos, lerp);
            // Yields once per frame and repeats the move until timeLeft reaches 0.
            yield return timeLeft;
        }
    }

    private void NewTotalTime()
    {
        // The int overload excludes the maximum, so +1 makes MaxTimerRange reachable; a range of 5
        // to 10 gives 5 to 10 seconds.
        totalTime = Random.Range(MinTimerRange, MaxTimerRange + 1);
    }

    // Reset Timer Method 1
    private void OnTriggerEnter(Collider target)
    {
        if (target.tag == "Finish")
        {
            NewTotalTime();
            timeLeft = totalTime;
        }
    }

    // Detecting Crash
    private void OnCollisionEnter(Collision collision)
    {
        foreach (ContactPoint contact in collision.contacts)
        {
            // Side colliders only play the sound and show effects; only the "SpaceShip U1"
            // collider ends the game.
            if (contact.thisCollider.name == "ColliderRight")
            {
                SFXsource.Play();
                crashFXRight.SetActive(true);
            }

            if (contact.thisCollider.name == "ColliderLeft")
            {
                SFXsource.Play();
                crashFXLeft.SetActive(true);
            }

            if (contact.thisCollider.name == "SpaceShip U1")
            {
                crashFXLeft.SetActive(false);
                crashFXRight.SetActive(false);
                GamePlayController.instance.GameOver();
            }
        }
    }

    private void OnCollisionExit(Collision collision)
    {
        // Hides both effects one second after contact ends.
        Invoke("RetainParticleFX", 1f);
    }

    private void RetainParticleFX()
    {
        crashFXRight.SetActive(false);
        crashFXLeft.SetActive(false);
    }

}
