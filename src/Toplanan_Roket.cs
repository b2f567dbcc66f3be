/*
 * Every frame writes the stored Toplanan_Roket count to Top_Roket_Text as "x" plus the number, or
 * 0 when the key is unset.
 */
using UnityEngine;

public class Toplanan_Roket : MonoBehaviour {

	public TextMesh Top_Roket_Text;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		Top_Roket_Text.text = "x" +PlayerPrefs.GetInt ("Toplanan_Roket");
	}
}
