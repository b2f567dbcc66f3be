/*
 * Runs a 3-2-1 start countdown by growing the text each frame. At zero it shows the pause button
 * and skills, sets Time.timeScale to 1 and hides its parent.
 */
using UnityEngine;

public class Start_Sayac : MonoBehaviour {

	TextMesh This_Text;

	int Sayac;

	float azaltma;

	float hız;

	public GameObject Pause_Button, Skiller;
	// Use this for initialization
	void Start () {
		azaltma = 0.05f;
		hız = 0;
		Sayac = 3;
		This_Text = gameObject.GetComponent<TextMesh> ();
	}

	// Update is called once per frame
	void Update () {

		hız += Time.deltaTime;


		if (Sayac > 0)
		{
			if (gameObject.transform.localScale.y > 3)
			{
				Sayac--;
				gameObject.transform.localScale = new Vector3 (0.7f, 0.7f, 1);
			}

			else
			{
				hız = 0;
				// Growth is a fixed 0.05 per frame rather than scaled by deltaTime, so it advances
				// even while timeScale is 0. Starting from 0.7, it takes about 47 frames to pass
				// 3.
				gameObject.transform.localScale = new Vector3 (gameObject.transform.localScale.x + azaltma, gameObject.transform.localScale.y + azaltma, 1);
			}
		}

		else
		{
			Pause_Button.SetActive (true);
			Skiller.SetActive (true);
			GameObject.Find ("Zemin_Grass_Sabit").tag = "Sabit_Zemin";
			PlayerPrefs.SetInt ("Animasyon_Acik", 0);
			Time.timeScale = 1;
			// Resetting to 3 before disabling the parent makes the countdown start over when it is
			// enabled again.
			Sayac = 3;
			gameObject.transform.parent.gameObject.SetActive (false);
		}

		This_Text.text = Sayac + "";
	}
}
