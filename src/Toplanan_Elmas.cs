/*
 * Every frame shows the stored Toplanan_Elmas count as "x" plus the number, or 0 when the key is
 * unset.
 */
using UnityEngine;

public class Toplanan_Elmas : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		GetComponent<TextMesh> ().text = "x" + PlayerPrefs.GetInt ("Toplanan_Elmas");
	}
}
