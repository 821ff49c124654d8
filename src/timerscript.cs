using UnityEngine;
using UnityEngine.UI;

public class timerscript : MonoBehaviour
{
    Text timr;
    public Canvas cv;
    public static int passnumber;
    public static bool setfailscene;
    public static float addtime;
    public AudioClip ac;
    /// <summary>
    /// Round length in seconds.
    /// </summary>
    private float tleft = 50;
    float aleft = 1.5f;
    // Use this for initialization
    void Start()
    {
        timr = gameObject.GetComponent<Text>();
        passnumber = 0;

    }

    // Update is called once per frame
    void Update()
    {
        tleft -= Time.deltaTime;
        // Only correct below 60 seconds; the format "00" rounds, so 9.6 shows as "00:10".
        timr.text = "00:" + Mathf.Max(tleft, 0).ToString("00");
         // The countdown turns red once under 15 seconds remain.
         if (tleft < 15)
         {
             timr.color = Color.red;

             if (tleft <= 0)
             {

                 Application.LoadLevel("passscene");
             }
         }
    }
}
