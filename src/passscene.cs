/*
 * Shows the saved finalscore, or 0 if none is stored, and returns to the main scene after 15
 * seconds or when homebutton is pressed. Both exits reset finalscore to 0 first.
 */
using UnityEngine;
using UnityEngine.UI;

public class passscene : MonoBehaviour
{
    Text scoretext;
    private float destroyTimer=15f;
    
    // Use this for initialization
    void Start()
    {
        scoretext = gameObject.GetComponent<Text>();
        int finalscore = PlayerPrefs.GetInt("finalscore",0);
        scoretext.text= finalscore.ToString();
    }

    // Update is called once per frame
    void Update()
    {
        destroyTimer -= Time.deltaTime;
        if (destroyTimer <= 0)
        {
            PlayerPrefs.SetInt("finalscore",0);
            Application.LoadLevel("main");
        }
    }
    public void homebutton()
    {
        PlayerPrefs.SetInt("finalscore",0);
        Application.LoadLevel("main");

    }
}
