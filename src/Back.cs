using UnityEngine;

public class Back : MonoBehaviour {
   
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
