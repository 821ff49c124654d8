/*
 * Hides circ at start; each button handler loads the named scene and then activates circ.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class masterscript : MonoBehaviour
{
    public GameObject circ;
    // Use this for initialization
    void Start()
    {
        circ.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void nextscreen()
    {
		Application.LoadLevel( "main" );
		circ.SetActive(true);
    }
	public void parkscreen()
	{
		Application.LoadLevel( "newpark" );
		circ.SetActive(true);
	}
	public void beachscreen()
	{
		Application.LoadLevel( "newbeach" );
		circ.SetActive(true);
	}
}
