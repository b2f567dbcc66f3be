/*
 * Shows the device's horizontal acceleration every frame in this object's TextMesh.
 */
using UnityEngine;

public class donme_control : MonoBehaviour {

    TextMesh Sensor_Text;

	void Start () {

        Sensor_Text = gameObject.GetComponent<TextMesh>();

    }
    void Update () {

        Sensor_Text.text = "" + Input.acceleration.x;

    }
}
