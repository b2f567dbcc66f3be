/*
 * Shows the device's horizontal acceleration every frame in this object's TextMesh.
 */
using UnityEngine;

public class donme_control : MonoBehaviour {

    TextMesh Score_text;

	void Start () {

        Score_text = gameObject.GetComponent<TextMesh>();

    }
    void Update () {

        Score_text.text = "" + Input.acceleration.x;

    }
}
