/*
 * Turns the object this script sits on, slowly while play mode is on and in 45-degree steps on
 * request, and destroys objects named "bubble" or "ball" hit by the first touch. Each hit raises
 * score.scored, saves it as "finalscore" and plays the sound. play and pause toggle the mode and
 * swap which UI object shows.
 */
using UnityEngine;
using UnityEngine.UI;


public class camerascript : MonoBehaviour {

	AudioSource source;
	bool setplaymode;
	public GameObject playgm;
	public GameObject suspendgm;
	// Use this for initialization

	void Start () {
	}

	void Awake()
	{

		// Cached once; every hit calls Play on it, so the object needs an AudioSource.
		source = GetComponent<AudioSource> ();

	}

	// Update is called once per frame
	void Update(){
		if (setplaymode) {
			// Scaled by frame time, this is about 5 degrees per second around the Y axis.
			transform.Rotate (0, 5 * Time.deltaTime, 0);
		}
		if (Input.touchCount != 0) {
			Touch touch = Input.touches [0];
			Ray ray = Camera.main.ScreenPointToRay (touch.position);
			RaycastHit hit;
			if (Physics.Raycast (ray, out hit)) {
				if (hit.transform.gameObject.name == "bubble") {
					Destroy (hit.transform.gameObject);
					score.scored++;
					PlayerPrefs.SetInt ("finalscore", score.scored);
					source.Play ();
				}
				if (hit.transform.gameObject.name == "ball") {
					Destroy (hit.transform.gameObject);
					score.scored++;
					PlayerPrefs.SetInt ("finalscore", score.scored);
					source.Play ();
				}
			}
		}
	}

	public void leftrotate()
	{
		transform.Rotate (0, -45, 0);
	}

	public void rightrotate()
	{
		transform.Rotate (0, 45, 0);	
	}

	public void play()
	{
		setplaymode = true;
		playgm.SetActive (false);
		suspendgm.SetActive (true); 
	}
	public void pause()
	{
		setplaymode = false;
		playgm.SetActive (true);
		suspendgm.SetActive (false);

	}
}
