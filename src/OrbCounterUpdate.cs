/*
 * Plays a sound, reports the pickup to GamePlayController and deactivates the orb when this object
 * enters a trigger tagged "Orb".
 */
using UnityEngine;

public class OrbCounterUpdate : MonoBehaviour
{
    [SerializeField] private AudioSource SFXSource;

    // Orb hit
    private void OnTriggerEnter(Collider target)
    {
        if (target.tag == "Orb")
        {
            SFXSource.Play();
            GamePlayController.instance.OrbCount();
            target.gameObject.SetActive(false);
        }
    }
}
