using UnityEngine;

public class musicplayscript : MonoBehaviour
{
    AudioSource source;
    // Use this for initialization
    void Start()
    {

    }
    /// <summary>
    /// Playback starts in Awake so music begins before any Start in the scene runs.
    /// </summary>
    void Awake()
    {

        source = GetComponent<AudioSource>();
        source.Play();

    }

    // Update is called once per frame
    void Update()
    {

    }
}
