/*
 * Spawns an object named "bubble" at this object's position every half second, after a first wait
 * of two seconds. The static gmobjno picks the object: 2 clones gm2, and any other value clones
 * gm1. Each spawn gives the source object a random impulse, then clones it and gives the clone its
 * own random impulse.
 */
using System;
using UnityEngine;

public class balloonboxscript : MonoBehaviour
{
    Vector3 boxposition;
    public GameObject gm1, gm2;
    private int i = 1;
    private float InstantiationTimer = 2;
    public int randmforce = 3;
    /// <summary>
    /// Static, so every instance shares it; selectborb sets it to 1 or 2 from its buttons, which
    /// changes later spawns.
    /// </summary>
    public static int gmobjno;

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        InstantiationTimer -= Time.deltaTime;
        // Each frame subtracts its delta time; at zero one spawn runs and the timer resets to 0.5
        // s.
        if (InstantiationTimer <= 0)
        {
            if (gmobjno == 2)
            {
                boxposition = transform.position;
                // The integer Random.Range excludes its maximum, so each axis gets a force of 0 to
                // 9.
                gm2.GetComponent<Rigidbody>().AddForce(UnityEngine.Random.Range(0, 10), UnityEngine.Random.Range(0, 10), UnityEngine.Random.Range(0, 10), ForceMode.Impulse);
                gm2.GetComponent<Renderer>().material.color = Color.black;
                GameObject objectClone = Instantiate(gm2, boxposition, Quaternion.identity);
                // With randmforce at 3, each axis gets 0, 1 or 2.
                objectClone.GetComponent<Rigidbody>().AddForce(UnityEngine.Random.Range(0, randmforce), UnityEngine.Random.Range(0, randmforce), UnityEngine.Random.Range(0, randmforce),ForceMode.Impulse);
                objectClone.GetComponent<Renderer>().material.color = Color.black;
                objectClone.name = "bubble";

                i++;
                InstantiationTimer = 0.5f;
            }
            else
            {
                boxposition = transform.position;
                gm1.GetComponent<Rigidbody>().AddForce(UnityEngine.Random.Range(0, 10), UnityEngine.Random.Range(0, 10), UnityEngine.Random.Range(0, 10), ForceMode.Impulse);
                gm1.GetComponent<Renderer>().material.color = Color.black;
                GameObject objectClone = Instantiate(gm1, boxposition, Quaternion.identity);
                objectClone.GetComponent<Rigidbody>().AddForce(UnityEngine.Random.Range(0, randmforce), UnityEngine.Random.Range(0, randmforce), UnityEngine.Random.Range(0, randmforce), ForceMode.Impulse);
                objectClone.GetComponent<Renderer>().material.color = Color.black;
                objectClone.name = "bubble";

                i++;
                InstantiationTimer = 0.5f;
            }
        }
    }
}
