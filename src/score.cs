using UnityEngine;
using UnityEngine.UI;

public class score : MonoBehaviour
{
    Text scoretext;
    public Canvas cv;
    /// <summary>
    /// Static so other scripts can add to the score without a reference to this component.
    /// </summary>
    public static int scored;
    public static bool setfailscene;
    public static float addtime;
    public AudioClip ac;
    // Use this for initialization
    void Start()
    {
        scoretext = gameObject.GetComponent<Text>();
        scored = 0;

    }

    // Update is called once per frame
    void Update()
    {
        // Refreshed every frame; the format "0" shows the score as a plain whole number.
        scoretext.text = scored.ToString("0");
    }
}
