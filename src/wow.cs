/*
 * Chooses praise from the saved finalscore: under 10 gives "Can Improve", 10 to 19 gives "Good
 * Job", and anything higher keeps the default.
 */
using UnityEngine;
using UnityEngine.UI;

public class wow : MonoBehaviour
{
    Text praisetext;
    // Use this for initialization
    void Start()
    {
        praisetext = gameObject.GetComponent<Text>();
        int finalscore = PlayerPrefs.GetInt("finalscore");
        praisetext.text = "WOW, well done!";
        if (finalscore < 20)
        {
            praisetext.text = "Good Job";
        }
        // This check runs after the one below 20, so its text wins for scores under 10.
        if (finalscore < 10)
        {
            praisetext.text = "Can Improve";
        }

    }

    // Update is called once per frame
    void Update()
    {

    }
}
