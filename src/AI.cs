/*
 * Each frame, when the enemy is within 55 units and a 2-second cooldown has run out, aims at it
 * with a slight upward tilt and launches a short-lived projectile from cañon.
 */
using System;
using UnityEngine;

public class AI : MonoBehaviour
{
    public GameObject enemy; 
    public GameObject bala;
    Transform posicion;
    public Transform cañon;
    float tiempo;
    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        posicion = enemy.transform;

        float dist = Vector3.Distance(posicion.position, gameObject.transform.position);

        if (dist < 55)
        {
            if (tiempo <= 0)
            {
                Debug.Log("fuego");
                transform.LookAt(posicion);
                transform.Rotate(Vector3.left * 2);
                fire(dist);
                // fire zeroes the timer, so this assignment after it is what sets the 2-second
                // cooldown.
                tiempo = 2;
            }
            // The cooldown counts down only while the enemy stays in range.
            tiempo -= Time.deltaTime;
            
            
        }
    }
    void fire(float dist)
    {
        GameObject disparo = Instantiate(bala, cañon.position, transform.rotation);
        // Force grows with distance: at 30 units it ranges from 3000 to 18000.
        disparo.GetComponent<Rigidbody>().AddForce(transform.forward * dist * UnityEngine.Random.Range(100f, 600f));
        Destroy(disparo, 2);
        tiempo = 0;
    }
}
