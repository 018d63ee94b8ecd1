/*
 * Each Space press spawns a prefab copy at the fire point and pushes it along that point's
 * negative up axis.
 */
using UnityEngine;


public class ShootProjectile : MonoBehaviour
{
    public Rigidbody particlePrefab;
    public Transform Firepoint;
    public float speed = 10000f;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            Rigidbody particle = Instantiate(particlePrefab, Firepoint.position, Firepoint.rotation);
            // Default ForceMode.Force acts over one physics step: speed 10000, mass 1 and a 0.02 s
            // step give 200 units per second.
            particle.AddForce(-Firepoint.up * speed);
        }
    }
}
