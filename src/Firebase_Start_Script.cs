/*
 * A component with empty Start and Update, so it adds no behaviour.
 */
using UnityEngine;

public class Firebase_Start_Script : MonoBehaviour {

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
