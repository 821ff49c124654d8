using UnityEngine;

/// <summary>
/// Gives each spawned object a random opaque colour when it starts.
/// </summary>
public class balloonscript : MonoBehaviour
{

    float speed = .5f;
    private float destroyTimer = 10f;
    int r;
    int b;
    int g;
    // Use this for initialization
    void Start()
    {
        // Alpha is fixed at 1 so the colour is always fully opaque.
        Color col = new Color(Random.value, Random.value, Random.value, 1.0f);
        gameObject.GetComponent<Renderer>().material.color = col;
    }

    // Update is called once per frame
    void Update()
    {
        destroyTimer -= Time.deltaTime;
        if (destroyTimer <= 0)
        {
        }
    }
}
