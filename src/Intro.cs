/*
 * Drives an opening sequence from one timer: from 0.2 s the video shows, plus sound if
 * Ses_seviyesi is 1 or Ilk is 0; from 3.4 s the game; past 5 s the camera and score board.
 */
using UnityEngine;

public class Intro : MonoBehaviour
{
	private void Start()
	{
		this.sayac = 0f;
	}

	private void Update()
	{
		if (this.sayac <= 6f)
		{
			this.sayac += Time.deltaTime;
		}
		if (this.sayac >= 0.2f)
		{
			this.VideoPlayer.SetActive(true);
			if (PlayerPrefs.GetInt("Ses_seviyesi") == 1 || PlayerPrefs.GetInt("Ilk") == 0)
			{
				this.Ses.SetActive(true);
			}
		}
		if (this.sayac > 5f)
		{
			base.gameObject.SetActive(false);
			this.Main_Cam.SetActive(true);
			this.Score_Tabela.SetActive(true);
			return;
		}
		if (this.sayac > 3.4f)
		{
			this.Game.SetActive(true);
		}
	}

	public GameObject VideoPlayer;

	public GameObject Ses;

	public GameObject Game;

	public GameObject Main_Cam;

	public GameObject Score_Tabela;

	private float sayac;
}
