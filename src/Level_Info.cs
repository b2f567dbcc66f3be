/*
 * Every frame shows the stored level of the character numbered under Kullanılan_Kafa, read from a
 * key like Kafa_3_Level.
 */
using UnityEngine;

public class Level_Info : MonoBehaviour
{
	private void Start()
	{
		this.Text = base.gameObject.GetComponent<TextMesh>();
	}

	private void Update()
	{
		this.Text.text = "" + PlayerPrefs.GetInt("Kafa_" + PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Level");
	}

	private TextMesh Text;
}
