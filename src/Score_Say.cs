/*
 * Counts the run's score: the highest whole height the character has reached since the run began.
 * Every frame it shows the score in this object's TextMesh, writes it to "Score" and raises
 * "HighScore" when it is beaten.
 */
using UnityEngine;

public class Score_Say : MonoBehaviour {

	public GameObject Karakter;

	public int Score;

	TextMesh Score_Text;

	void Start () {
		Score_Text = gameObject.GetComponent<TextMesh> ();
	}

	// Character calls this when a run begins.
	public void Yeniden () {
		Score = 0;
	}

	void Update () {
		if ((int)Karakter.transform.position.y > Score) {
			Score = (int)Karakter.transform.position.y;
		}
		Score_Text.text = "" + Score;
		PlayerPrefs.SetInt ("Score", Score);
		if (Score > PlayerPrefs.GetInt ("HighScore")) {
			PlayerPrefs.SetInt ("HighScore", Score);
		}
	}
}
