/*
 * Stores the chosen direction in PlayerPrefs "Yön": 1 for a click on L_Button, 2 for R_Button.
 */
using UnityEngine;

public class Yon_Button : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}


	void OnMouseDown()
	{
		if (name == "L_Button") {

			PlayerPrefs.SetInt ("Yön", 1);



		} else if (name == "R_Button") {

			PlayerPrefs.SetInt ("Yön", 2);


		}
			

}

	// Update is called once per frame
	void Update () {
	
	}
}
