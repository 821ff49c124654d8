using UnityEngine;
using UnityEngine.UI;

public class selectborb : MonoBehaviour
{
    public GameObject ballimg;
    public GameObject balloonimg;

    // Use this for initialization
    void Awake()
    {
        // The ball image starts visible, and balloonboxscript is set to 1 to spawn gm1.
        balloonboxscript.gmobjno = 1;
        balloonimg.SetActive(false);
        ballimg.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void selectball()
    {
        // This sets the value balloonboxscript reads every spawn, so the choice takes effect on
        // the next spawn.
        balloonboxscript.gmobjno = 2;
        ballimg.SetActive(false);
        balloonimg.SetActive(true);
    }
    public void selectballoon()
    {
        balloonboxscript.gmobjno = 1;
        ballimg.SetActive(true);
        balloonimg.SetActive(false);
    }

}
