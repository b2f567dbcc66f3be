/*
 * One MonoBehaviour serves several buttons and chooses its behaviour from its GameObject's name.
 * Roket_Skill and 2x_Skill redraw their state every frame, while 2x_Upgrade and Roket_Upgrade only
 * react to clicks. All persistent state lives in PlayerPrefs, keyed by the index stored in
 * Kullanılan_Kafa. Update re-derives the locked, buyable or owned display each frame from the
 * stored flags and the character level. OnMouseDown writes those flags, spends the Elmas balance
 * and fires a skill. The cooldown timers are the only per-instance state; Update counts them down,
 * and whether Circle is active decides if a skill may fire.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class Skill_Script : MonoBehaviour {

	/// <summary>
	/// Update toggles Kilit, Satın_Al and Upgrade to show the locked, buy and upgrade states.
	/// Circle stays active while a cooldown runs, and OnMouseDown checks its active state before
	/// firing a skill.
	/// </summary>
	public GameObject Char, Roket, Secili_Yetenek, Circle, Upgrade, Kilit, Satın_Al, Skill_Level_Text_Bg;
	public AudioSource Skill_Sesi;
	/// <summary>
	/// Loaded on demand in Ses_Baslat, one clip per Kullanılan_Kafa value.
	/// </summary>
	AudioClip Ses_Dosyası;

	public TextMesh Skill_Level_Text;

	public Pause_Start Pause_Script;

	public GameObject Elmas_Marketi, Main_Camera;

	/// <summary>
	/// Before purchase CoolDown shows the buy price; afterwards it shows the remaining seconds.
	/// Fiyat_Text shows the cost of the next upgrade.
	/// </summary>
	public TextMesh CoolDown, Fiyat_Text;

	/// <summary>
	/// Only fetched for the Roket_Skill instance, which is also the only branch that reads it.
	/// </summary>
	Rigidbody2D Char_Rig;

	/// <summary>
	/// Seconds left on each skill's cooldown, where a negative value means ready. Only the field
	/// matching this object's name is ever changed.
	/// </summary>
	float RoketCD;
	float X2_CD;
	// Use this for initialization
	void Start ()
	{
		// Other instances never read Char_Rig, so they skip this lookup.
		if (gameObject.name == "Roket_Skill")
		{
			Char_Rig = Char.GetComponent<Rigidbody2D> ();
		}

		// Starting at 0 means the first Update pushes the value below zero, so Circle hides and
		// the skill is ready one frame later.
		RoketCD = 0;
		X2_CD = 0;
	}

	void Ses_Baslat()
	{
		// Plays only when the stored Ses_seviyesi value is exactly 1; any other value, including
		// an unset key read as 0, stays silent.
		if (PlayerPrefs.GetInt ("Ses_seviyesi") == 1)
		{
			// The clip path ends in the Kullanılan_Kafa number, so each character needs a clip
			// named by its index under Sesler/Skill_Sesleri.
			Ses_Dosyası = Resources.Load<AudioClip> ("Sesler/Skill_Sesleri/" + PlayerPrefs.GetInt ("Kullanılan_Kafa"));


			Skill_Sesi.clip = Ses_Dosyası;

			Skill_Sesi.Play ();
		}
	}


	// Update is called once per frame
	void Update ()
	{
		if (gameObject.name == "Roket_Skill")
		{
			// Flags are checked from level 4 down, so the highest owned level wins. When no flag
			// is set, the text is left unchanged.
			if (PlayerPrefs.GetInt ("4_Roket_Skill_Al_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1)
			{
				Skill_Level_Text.text = "4";
			} else if (PlayerPrefs.GetInt ("3_Roket_Skill_Al_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1)
			{
				Skill_Level_Text.text = "3";
			} else if (PlayerPrefs.GetInt ("2_Roket_Skill_Al_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1)
			{
				Skill_Level_Text.text = "2";
			} else if (PlayerPrefs.GetInt ("1_Roket_Skill_Al_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1)
			{
				Skill_Level_Text.text = "1";
			}

			// The Upgrade button appears only when the next level is unowned and the character
			// level reaches its threshold: 11 for level 2, 12 for level 3, 13 for level 4. For
			// example, owning levels 1 and 2 at character level 12 matches the second branch.
			if (PlayerPrefs.GetInt ("1_Roket_Skill_Al_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1 && PlayerPrefs.GetInt ("2_Roket_Skill_Al_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 0 && PlayerPrefs.GetInt ("Kafa_" + PlayerPrefs.GetInt ("Kullanılan_Kafa") + "_Level") >= 11)
			{
				Upgrade.SetActive (true);
			} else if (PlayerPrefs.GetInt ("2_Roket_Skill_Al_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1 && PlayerPrefs.GetInt ("3_Roket_Skill_Al_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 0 && PlayerPrefs.GetInt ("Kafa_" + PlayerPrefs.GetInt ("Kullanılan_Kafa") + "_Level") >= 12)
			{
				Upgrade.SetActive (true);
			} else if (PlayerPrefs.GetInt ("3_Roket_Skill_Al_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1 && PlayerPrefs.GetInt ("4_Roket_Skill_Al_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 0 && PlayerPrefs.GetInt ("Kafa_" + PlayerPrefs.GetInt ("Kullanılan_Kafa") + "_Level") >= 13)
			{
				Upgrade.SetActive (true);
			} else
			{
				Upgrade.SetActive (false);
			}

			// Shows the next upgrade's price, matching what OnMouseDown charges: 100 for level 2,
			// 200 for level 3, 300 for level 4. Once level 4 is owned, the label keeps its last
			// value.
			if (PlayerPrefs.GetInt ("1_Roket_Skill_Al_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1 && PlayerPrefs.GetInt ("4_Roket_Skill_Al_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 0)
			{
				if (PlayerPrefs.GetInt ("3_Roket_Skill_Al_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1)
				{
					Fiyat_Text.text = "300";
				} else if (PlayerPrefs.GetInt ("2_Roket_Skill_Al_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1)
				{
					Fiyat_Text.text = "200";
				} else if (PlayerPrefs.GetInt ("1_Roket_Skill_Al_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1)
				{
					Fiyat_Text.text = "100";
				}
			}

			// Below character level 10 the skill shows as locked and the number is blanked.
			if (PlayerPrefs.GetInt ("Kafa_" + PlayerPrefs.GetInt ("Kullanılan_Kafa") + "_Level") < 10)
			{
				Skill_Level_Text_Bg.SetActive (false);
				Kilit.SetActive (true);
				Satın_Al.SetActive (false);
				CoolDown.transform.localPosition = new Vector3 (0f, -0.35f, -1.12f);
				CoolDown.gameObject.transform.localScale = new Vector3 (1.3f, 1.3f, 1);
				CoolDown.text = string.Empty;
			}

			// Unlocked but not yet bought, so CoolDown shows the 300 that OnMouseDown charges for
			// the purchase.
			if (PlayerPrefs.GetInt ("Kafa_" + PlayerPrefs.GetInt ("Kullanılan_Kafa") + "_Level") >= 10 && PlayerPrefs.GetInt ("1_Roket_Skill_Al_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 0)
			{
				Skill_Level_Text_Bg.SetActive (false);
				Satın_Al.SetActive (true);
				Kilit.SetActive (false);
				CoolDown.transform.localPosition = new Vector3 (0f, -0.2f, -1.12f);
				CoolDown.gameObject.transform.localScale = new Vector3 (1.3f, 1.3f, 1);
				CoolDown.text = "300";
			}

			if (PlayerPrefs.GetInt ("1_Roket_Skill_Al_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1)
			{
				Skill_Level_Text_Bg.SetActive (true);
				Satın_Al.SetActive (false);
				Kilit.SetActive (false);
				CoolDown.transform.localPosition = new Vector3 (0f, -0.2f, -1.12f);
				CoolDown.gameObject.transform.localScale = new Vector3 (2f, 2f, 1);

				// Roket_Sıfırla is a one-shot request: setting the cooldown to 0 and clearing the
				// flag lets the next frame drop it below zero. Circle then hides and the rocket
				// can fire again.
				if (PlayerPrefs.GetInt ("Roket_Sıfırla") == 1)
				{
					RoketCD = 0;
					Circle.SetActive (true);
					PlayerPrefs.SetInt ("Roket_Sıfırla", 0);
				}

				// Counting stops once the value is negative, so it settles just below 0 instead of
				// drifting further.
				if (RoketCD >= 0)
				{
					RoketCD -= Time.deltaTime;
				}

				else if (RoketCD < 0)
				{
					Circle.SetActive (false);
				}
			
				// Adding 1 before cutting at the decimal point rounds the shown seconds up. For
				// example, 59.3 left becomes 60.3 and shows 60, and anything just below 0 shows 0.
				CoolDown.text = (RoketCD + 1).ToString (CultureInfo.InvariantCulture).Split ('.') [0];


			}

		} else if (gameObject.name == "2x_Skill")
		{
			// Same highest-first level display as the rocket, read from the 2x flags.
			if (PlayerPrefs.GetInt ("4_2x_Skill_SatınAl_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1)
			{
				Skill_Level_Text.text = "4";
			} else if (PlayerPrefs.GetInt ("3_2x_Skill_SatınAl_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1)
			{
				Skill_Level_Text.text = "3";
			} else if (PlayerPrefs.GetInt ("2_2x_Skill_SatınAl_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1)
			{
				Skill_Level_Text.text = "2";
			} else if (PlayerPrefs.GetInt ("1_2x_Skill_SatınAl_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1)
			{
				Skill_Level_Text.text = "1";
			}

			// 2x upgrades unlock at lower character levels: 6 for level 2, 7 for level 3, 8 for
			// level 4.
			if (PlayerPrefs.GetInt ("1_2x_Skill_SatınAl_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1 && PlayerPrefs.GetInt ("2_2x_Skill_SatınAl_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 0 && PlayerPrefs.GetInt ("Kafa_" + PlayerPrefs.GetInt ("Kullanılan_Kafa") + "_Level") >= 6)
			{
				Upgrade.SetActive (true);
			} else if (PlayerPrefs.GetInt ("2_2x_Skill_SatınAl_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1 && PlayerPrefs.GetInt ("3_2x_Skill_SatınAl_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 0 && PlayerPrefs.GetInt ("Kafa_" + PlayerPrefs.GetInt ("Kullanılan_Kafa") + "_Level") >= 7)
			{
				Upgrade.SetActive (true);
			} else if (PlayerPrefs.GetInt ("3_2x_Skill_SatınAl_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1 && PlayerPrefs.GetInt ("4_2x_Skill_SatınAl_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 0 && PlayerPrefs.GetInt ("Kafa_" + PlayerPrefs.GetInt ("Kullanılan_Kafa") + "_Level") >= 8)
			{
				Upgrade.SetActive (true);
			} else
			{
				Upgrade.SetActive (false);
			}

			// The next upgrade price matches OnMouseDown: 100, then 150, then 200.
			if (PlayerPrefs.GetInt ("1_2x_Skill_SatınAl_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1 && PlayerPrefs.GetInt ("4_2x_Skill_SatınAl_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 0)
			{
				if (PlayerPrefs.GetInt ("3_2x_Skill_SatınAl_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1)
				{
					Fiyat_Text.text = "200";
				} else if (PlayerPrefs.GetInt ("2_2x_Skill_SatınAl_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1)
				{
					Fiyat_Text.text = "150";
				} else if (PlayerPrefs.GetInt ("1_2x_Skill_SatınAl_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1)
				{
					Fiyat_Text.text = "100";
				}
			}

			// Locked below character level 5.
			if (PlayerPrefs.GetInt ("Kafa_" + PlayerPrefs.GetInt ("Kullanılan_Kafa") + "_Level") < 5)
			{
				Skill_Level_Text_Bg.SetActive (false);
				Satın_Al.SetActive (false);
				Kilit.SetActive (true);
				CoolDown.text = string.Empty;
				CoolDown.transform.localPosition = new Vector3 (0f, -0.35f, -1.12f);
				CoolDown.gameObject.transform.localScale = new Vector3 (1.3f, 1.3f, 1);
			}

			// Buyable from character level 5 for the 50 shown here, the amount OnMouseDown
			// charges.
			if (PlayerPrefs.GetInt ("Kafa_" + PlayerPrefs.GetInt ("Kullanılan_Kafa") + "_Level") >= 5 && PlayerPrefs.GetInt ("1_2x_Skill_SatınAl_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 0)
			{
				Skill_Level_Text_Bg.SetActive (false);
				Satın_Al.SetActive (true);
				Kilit.SetActive (false);
				CoolDown.transform.localPosition = new Vector3 (0f, -0.35f, -1.12f);
				CoolDown.gameObject.transform.localScale = new Vector3 (1.3f, 1.3f, 1);
				CoolDown.text = "50";
			}

			if (PlayerPrefs.GetInt ("1_2x_Skill_SatınAl_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1)
			{
				Skill_Level_Text_Bg.SetActive (true);
				Satın_Al.SetActive (false);
				Kilit.SetActive (false);
				CoolDown.transform.localPosition = new Vector3 (0f, -0.2f, -1.12f);
				CoolDown.gameObject.transform.localScale = new Vector3 (2f, 2f, 1);

				// Same one-shot reset as the rocket's, driven by X2_Sıfırla.
				if (PlayerPrefs.GetInt ("X2_Sıfırla") == 1)
				{
					X2_CD = 0;
					Circle.SetActive (true);
					PlayerPrefs.SetInt ("X2_Sıfırla", 0);
				}

				if (X2_CD >= 0)
				{
					X2_CD -= Time.deltaTime;
				}

				else if (X2_CD < 0)
				{
					Circle.SetActive (false);
				}

				// Rounded up the same way as the rocket countdown.
				CoolDown.text = (X2_CD + 1).ToString (CultureInfo.InvariantCulture).Split ('.') [0];
			}
		}
	}

	/// <summary>
	/// Each block tests this object's name, so a click runs only the blocks for the clicked button.
	/// A skill's use check is the else of its buy check, so the click that buys it does not fire it.
	/// </summary>
	private void OnMouseDown ()
	{
		if (gameObject.name == "2x_Upgrade")
		{
			// Checking the highest owned level first means a click buys only the next level. For
			// example, owning levels 1 and 2 with at least 150 Elmas charges 150 and sets level 3.
			if (PlayerPrefs.GetInt ("3_2x_Skill_SatınAl_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1)
			{
				

				// If the balance is short, nothing is bought and Elmas_Marketi is shown instead.
				if (PlayerPrefs.GetInt ("Elmas") >= 200)
				{
					PlayerPrefs.SetInt ("Elmas", PlayerPrefs.GetInt ("Elmas") - 200);
					PlayerPrefs.SetInt ("4_2x_Skill_SatınAl_" + PlayerPrefs.GetInt ("Kullanılan_Kafa"), 1);
				} else
				{
					Elmas_Marketi.SetActive (true);
					// Placed at the camera's current y so it appears in view wherever the camera
					// sits vertically; x and z are fixed.
					Elmas_Marketi.transform.position = new Vector3 (0.26f, Main_Camera.transform.position.y, -16);
				}
			}

			else if (PlayerPrefs.GetInt ("2_2x_Skill_SatınAl_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1)
			{
				if (PlayerPrefs.GetInt ("Elmas") >= 150)
				{
					PlayerPrefs.SetInt ("Elmas", PlayerPrefs.GetInt ("Elmas") - 150);
					PlayerPrefs.SetInt ("3_2x_Skill_SatınAl_" + PlayerPrefs.GetInt ("Kullanılan_Kafa"), 1);
				} else
				{
					Elmas_Marketi.SetActive (true);
					Elmas_Marketi.transform.position = new Vector3 (0.26f, Main_Camera.transform.position.y, -16);
				}
			}

			else if (PlayerPrefs.GetInt ("1_2x_Skill_SatınAl_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1)
			{
				if (PlayerPrefs.GetInt ("Elmas") >= 100)
				{
					PlayerPrefs.SetInt ("Elmas", PlayerPrefs.GetInt ("Elmas") - 100);
					PlayerPrefs.SetInt ("2_2x_Skill_SatınAl_" + PlayerPrefs.GetInt ("Kullanılan_Kafa"), 1);
				} else
				{
					Elmas_Marketi.SetActive (true);
					Elmas_Marketi.transform.position = new Vector3 (0.26f, Main_Camera.transform.position.y, -16);
				}
			}
		}

		if (gameObject.name == "Roket_Upgrade")
		{

			// Rocket upgrades cost 100, 200 and 300 for levels 2, 3 and 4, in the same
			// highest-first order.
			if (PlayerPrefs.GetInt ("3_Roket_Skill_Al_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1)
			{
				if (PlayerPrefs.GetInt ("Elmas") >= 300)
				{
					PlayerPrefs.SetInt ("Elmas", PlayerPrefs.GetInt ("Elmas") - 300);
					PlayerPrefs.SetInt ("4_Roket_Skill_Al_" + PlayerPrefs.GetInt ("Kullanılan_Kafa"), 1);
				} else
				{
					Elmas_Marketi.SetActive (true);
					Elmas_Marketi.transform.position = new Vector3 (0.26f, Main_Camera.transform.position.y, -16);
				}
			}

			else if (PlayerPrefs.GetInt ("2_Roket_Skill_Al_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1)
			{
				if (PlayerPrefs.GetInt ("Elmas") >= 200)
				{
					PlayerPrefs.SetInt ("Elmas", PlayerPrefs.GetInt ("Elmas") - 200);
					PlayerPrefs.SetInt ("3_Roket_Skill_Al_" + PlayerPrefs.GetInt ("Kullanılan_Kafa"), 1);
				} else
				{
					Elmas_Marketi.SetActive (true);
					Elmas_Marketi.transform.position = new Vector3 (0.26f, Main_Camera.transform.position.y, -16);
				}
			}

			else if (PlayerPrefs.GetInt ("1_Roket_Skill_Al_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1)
			{
				if (PlayerPrefs.GetInt ("Elmas") >= 100)
				{
					PlayerPrefs.SetInt ("Elmas", PlayerPrefs.GetInt ("Elmas") - 100);
					PlayerPrefs.SetInt ("2_Roket_Skill_Al_" + PlayerPrefs.GetInt ("Kullanılan_Kafa"), 1);
				} else
				{
					Elmas_Marketi.SetActive (true);
					Elmas_Marketi.transform.position = new Vector3 (0.26f, Main_Camera.transform.position.y, -16);
				}
			}
		}

		// Buying also requires Satın_Al to be showing, so a click while the skill is locked does
		// nothing here.
		if (gameObject.name == "2x_Skill" && Satın_Al.activeSelf && PlayerPrefs.GetInt ("1_2x_Skill_SatınAl_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 0 && PlayerPrefs.GetInt ("Kafa_" + PlayerPrefs.GetInt ("Kullanılan_Kafa") + "_Level") >= 5)
		{
			if (PlayerPrefs.GetInt ("Elmas") >= 50)
			{
				PlayerPrefs.SetInt ("Elmas", PlayerPrefs.GetInt ("Elmas") - 50);
				PlayerPrefs.SetInt ("1_2x_Skill_SatınAl_" + PlayerPrefs.GetInt ("Kullanılan_Kafa"), 1);
			} else
			{
				Elmas_Marketi.SetActive (true);
				Elmas_Marketi.transform.position = new Vector3 (0.26f, Main_Camera.transform.position.y, -16);
			}
		}

		// Firing requires Circle to be inactive, meaning the cooldown has run out. It sets
		// Aktif_Skill to 1, starts a 15-second cooldown and counts the use in Kullanılan_Zıplama.
		else if (gameObject.name == "2x_Skill" && !Circle.activeSelf && PlayerPrefs.GetInt ("1_2x_Skill_SatınAl_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1)
		{
			PlayerPrefs.SetInt ("Aktif_Skill", 1);

			PlayerPrefs.SetInt ("Skill_Kullandı", 1);

			X2_CD = 15;
			PlayerPrefs.SetInt ("Kullanılan_Zıplama", PlayerPrefs.GetInt ("Kullanılan_Zıplama") + 1);
			// Activating Circle right away makes later clicks fail the activeSelf check until the
			// cooldown expires.
			Circle.SetActive (true);
		}


		// The rocket purchase costs 300 and needs character level 10.
		if (gameObject.name == "Roket_Skill" && Satın_Al.activeSelf && PlayerPrefs.GetInt ("1_Roket_Skill_Al_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 0 && PlayerPrefs.GetInt ("Kafa_" + PlayerPrefs.GetInt ("Kullanılan_Kafa") + "_Level") >= 10)
		{
			if (PlayerPrefs.GetInt ("Elmas") >= 300)
			{
				PlayerPrefs.SetInt ("Elmas", PlayerPrefs.GetInt ("Elmas") - 300);
				PlayerPrefs.SetInt ("1_Roket_Skill_Al_" + PlayerPrefs.GetInt ("Kullanılan_Kafa"), 1);
			} else
			{
				Elmas_Marketi.SetActive (true);
				Elmas_Marketi.transform.position = new Vector3 (0.26f, Main_Camera.transform.position.y, -16);
			}
		}
		// Firing sets Aktif_Skill to 2, plays the character's skill sound, starts a 60-second
		// cooldown and counts the use in Kullanılan_Uçma.
		else if (gameObject.name == "Roket_Skill" && !Circle.activeSelf && PlayerPrefs.GetInt ("1_Roket_Skill_Al_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1)
		{
			PlayerPrefs.SetInt ("Aktif_Skill", 2);
			Ses_Baslat ();
			RoketCD = 60;
			PlayerPrefs.SetInt ("Kullanılan_Uçma", PlayerPrefs.GetInt ("Kullanılan_Uçma") + 1);
			Circle.SetActive (true);

			// Upward speed comes from the highest owned level: 18, 26, 32 or 38 for levels 1 to 4.
			// Horizontal speed is kept, and vertical speed is replaced rather than added, so any
			// falling speed is cancelled.
			if (PlayerPrefs.GetInt ("4_Roket_Skill_Al_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1)
			{
				Char_Rig.velocity = new Vector2 (Char_Rig.velocity.x, 38f);
			} else if (PlayerPrefs.GetInt ("3_Roket_Skill_Al_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1)
			{
				Char_Rig.velocity = new Vector2 (Char_Rig.velocity.x, 32f);

			}
			else if (PlayerPrefs.GetInt ("2_Roket_Skill_Al_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1)
			{
				Char_Rig.velocity = new Vector2 (Char_Rig.velocity.x, 26f);
			}
			else if (PlayerPrefs.GetInt ("1_Roket_Skill_Al_" + PlayerPrefs.GetInt ("Kullanılan_Kafa")) == 1)
			{
				Char_Rig.velocity = new Vector2 (Char_Rig.velocity.x, 18f);
			}
		}
	}
}
