using UnityEngine;
using UnityEngine.UI;

public class wow : MonoBehaviour
{
    Text timr;
    // Use this for initialization
    void Start()
    {
        timr = gameObject.GetComponent<Text>();
        int _final = PlayerPrefs.GetInt("finalscore");
        timr.text = "WOW, well done!";
        // Later checks overwrite earlier ones: 20 or more gives praise, 10 to 19 "Good Job", below
        // 10 "Can Improve".
        if (_final < 20)
        {
            timr.text = "Good Job";
        }
        if (_final < 10)
        {
            timr.text = "Can Improve";
        }

    }

    // Update is called once per frame
    void Update()
    {

    }
}
