/*
 * Runs a clothing shop screen shared by several objects, each taking its role from its GameObject
 * name. The tab items switch between the upper, short and shoe sections, the L and R arrows cycle
 * through numbered items, and the object named Satın_Al restyles the buy button every frame.
 * Instances share their state through PlayerPrefs: the current section, the shared item counter,
 * the cycle limit, and per-head keys for the last shown, owned and used item. Start and Yeniden
 * rebuild the view from those keys, OnMouseUp writes them, and Kontrol_Et reads them back to
 * colour and label the button.
 */
using UnityEngine;
using UnityEngine.UI;

public class Kiyafet_Al : MonoBehaviour {

	/// <summary>
	/// Large preview whose sprite is loaded from Giysiler/{section}/{body}/{item}.
	/// </summary>
	public GameObject Secilen;
	/// <summary>
	/// Row highlight. Its local y (1.26, -0.15 and -1.53 for upper, short and shoe) is also read
	/// back by Kiyafet_Satin_Al to find the active section, so these literals must stay in step
	/// across both files.
	/// </summary>
	public GameObject Secili_Renk;
	/// <summary>
	/// Character parts shown in the shop; each SpriteRenderer gets frame 9 of the chosen item for
	/// that part.
	/// </summary>
	public GameObject Upper;
	public GameObject Short;
	public GameObject Shoe;
	public GameObject Elmas_Yetersiz;


	/// <summary>
	/// Set while the pointer is over this object's collider, so OnMouseUp acts only when the
	/// release happens over it.
	/// </summary>
	private bool Satın_Al_Kontrol;
	private SpriteRenderer Upper_Sp;
	private SpriteRenderer Short_Sp;
	private SpriteRenderer Shoe_Sp;

	/// <summary>
	/// Kontrol_Et swaps this between the empty and green sprites depending on whether the current
	/// item is owned.
	/// </summary>
	public SpriteRenderer Button_Sprite;

	public GameObject Button;
	public GameObject Gölge;
	private RectTransform Bt;
	private RectTransform Gölg;

	public SpriteRenderer Bos_Button_Sprite;
	public SpriteRenderer Yesil_Button_Sprite;
	public TextMesh Button_T;

	/// <summary>
	/// Body folder index derived from the head in use: head 1 gives 2, head 6 gives 3, and any
	/// other head gives 1. It is recomputed from PlayerPrefs at each entry point.
	/// </summary>
	private int Hangi_Govde;

	/// <summary>
	/// Index of the item being shown in the current section; the arrow buttons keep it between 1
	/// and the cycle limit.
	/// </summary>
	int sayac;
	int Hangi_Bölüm;
	int Max_Sayac;

	/// <summary>
	/// Cycle limit that is passed to Hangi only for the short section; OnMouseUp sets it per body.
	/// </summary>
	int Max_Kıyafet_Sayac;
	// Use this for initialization
	void Start () {

		// Example: Kullanılan_Kafa 6 gives body folder 3. The cycle limit is 2 in every branch
		// here.
		if (PlayerPrefs.GetInt ("Kullanılan_Kafa") == 1) {
			Hangi_Govde=2;
			Max_Kıyafet_Sayac = 2;
		} else if (PlayerPrefs.GetInt ("Kullanılan_Kafa") == 6) {
			Hangi_Govde=3;
			Max_Kıyafet_Sayac = 2;
		} else {
			Hangi_Govde=1;
			Max_Kıyafet_Sayac = 2;
		}

		//En son kıyafeti kulanılan kıyafete eşitle
		Bt = Button.GetComponent<RectTransform> ();
		Gölg = Gölge.GetComponent<RectTransform> ();

		// Seeds the shared counter with the last upper shown for this head; head 6, for example,
		// reads key 6_En_Son_Kıyafet.
		PlayerPrefs.SetInt ("Kıyafet_Sayac", PlayerPrefs.GetInt (PlayerPrefs.GetInt ("Kullanılan_Kafa") + "_En_Son_Kıyafet"));

		//Bölüm Başlangıcı
		PlayerPrefs.SetInt ("Hangi_Bölüm", 1);

		if (Hangi_Bölüm == 1) {
			Hangi (1, 2);
		}
			
		// The screen always opens on section 1, so the preview below loads from Giysiler/1/...
		Hangi_Bölüm = PlayerPrefs.GetInt ("Hangi_Bölüm");


		Secilen.GetComponent <SpriteRenderer>  ().sprite = Resources.Load<Sprite>("Giysiler/"+Hangi_Bölüm+"/"+Hangi_Govde+"/"+PlayerPrefs.GetInt (PlayerPrefs.GetInt ("Kullanılan_Kafa")+"_En_Son_Kıyafet"));

		Upper_Sp = Upper.GetComponent <SpriteRenderer>  ();
		Short_Sp = Short.GetComponent <SpriteRenderer>  ();
		Shoe_Sp = Shoe.GetComponent <SpriteRenderer>  ();

		// The highlight starts on the upper row to match section 1.
		Secili_Renk.transform.localPosition = new Vector3 (0.97f, 1.26f,Secili_Renk.transform.localPosition.z);


		// Shows frame 9 of each part's last chosen item. These keys are per head, so switching
		// heads restores that head's outfit.
		Upper_Sp.sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Upper_Market/"+Hangi_Govde+"/"+PlayerPrefs.GetInt (PlayerPrefs.GetInt ("Kullanılan_Kafa")+"_En_Son_Kıyafet")+"/9");
		Short_Sp.sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Short_Market/"+Hangi_Govde+"/"+PlayerPrefs.GetInt (PlayerPrefs.GetInt ("Kullanılan_Kafa")+"_En_Son_Short")+"/9");
		Shoe_Sp.sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Shoe_Market/"+Hangi_Govde+"/"+PlayerPrefs.GetInt (PlayerPrefs.GetInt ("Kullanılan_Kafa")+"_En_Son_Ayakkabı")+"/9");

		// Yeniden repeats this setup from the stored section and also calls Hangi, which stores
		// that section's cycle limit.
		Yeniden ();
	}



	/// <summary>
	/// Rebuilds the view from the stored section. Section 1, 2 or 3 picks the key suffix, the cycle
	/// limit (2, 3 or 2), the counter and the highlight row. Any other value leaves the suffix
	/// empty, so the preview key becomes {head}_En_Son_.
	/// </summary>
	public void Yeniden(){
		string Kontrol = string.Empty;

		if (PlayerPrefs.GetInt ("Hangi_Bölüm") == 1) {
			Kontrol = "Kıyafet";
			Hangi (1, 2);
			sayac = PlayerPrefs.GetInt (PlayerPrefs.GetInt ("Kullanılan_Kafa") + "_En_Son_Kıyafet");
			Secili_Renk.transform.localPosition = new Vector3 (0.97f, 1.26f,Secili_Renk.transform.localPosition.z);
		} else if (PlayerPrefs.GetInt ("Hangi_Bölüm") == 2) {
			Kontrol = "Short";
			Hangi (2, 3);
			sayac = PlayerPrefs.GetInt (PlayerPrefs.GetInt ("Kullanılan_Kafa") + "_En_Son_Short");
			Secili_Renk.transform.localPosition = new Vector3 (0.97f, -0.15f,Secili_Renk.transform.localPosition.z);
		} else if (PlayerPrefs.GetInt ("Hangi_Bölüm") == 3) {
			Kontrol = "Ayakkabı";

			Hangi (3, 2);
			sayac = PlayerPrefs.GetInt (PlayerPrefs.GetInt ("Kullanılan_Kafa") + "_En_Son_Ayakkabı");

			Secili_Renk.transform.localPosition = new Vector3 (0.97f, -1.53f,Secili_Renk.transform.localPosition.z);
		}
		// Read after Hangi has rewritten the pref, so the field matches the branch taken above.
		Hangi_Bölüm = PlayerPrefs.GetInt ("Hangi_Bölüm");

		Upper_Sp = Upper.GetComponent <SpriteRenderer>  ();
		Short_Sp = Short.GetComponent <SpriteRenderer>  ();
		Shoe_Sp = Shoe.GetComponent <SpriteRenderer>  ();

		if (PlayerPrefs.GetInt ("Kullanılan_Kafa") == 1) {
			Hangi_Govde=2;
		} else if (PlayerPrefs.GetInt ("Kullanılan_Kafa") == 6) {
			Hangi_Govde=3;
		} else {
			Hangi_Govde=1;
		}


		//Başlangıç
		Secilen.GetComponent <SpriteRenderer>  ().sprite = Resources.Load<Sprite>("Giysiler/"+Hangi_Bölüm+"/"+Hangi_Govde+"/"+PlayerPrefs.GetInt (PlayerPrefs.GetInt ("Kullanılan_Kafa")+"_En_Son_"+Kontrol));


		// All three parts are reloaded whatever the section, so the figure stays complete.
		Upper_Sp.sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Upper_Market/"+Hangi_Govde+"/"+PlayerPrefs.GetInt (PlayerPrefs.GetInt ("Kullanılan_Kafa")+"_En_Son_Kıyafet")+"/9");
		Short_Sp.sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Short_Market/"+Hangi_Govde+"/"+PlayerPrefs.GetInt (PlayerPrefs.GetInt ("Kullanılan_Kafa")+"_En_Son_Short")+"/9");
		Shoe_Sp.sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Shoe_Market/"+Hangi_Govde+"/"+PlayerPrefs.GetInt (PlayerPrefs.GetInt ("Kullanılan_Kafa")+"_En_Son_Ayakkabı")+"/9");
	}


	//Kıyafetlerin elmas cinsinden fiyatları

	int Fiyat_Listesi(int hangi){
		// Gives the price in diamonds for the Kıyafet_Sayac item within section hangi. For
		// example, hangi 2 with Kıyafet_Sayac 3 returns 1000; any section or item outside 1..3
		// returns 0.
		int Fiyat = 0;
		int KiyafetDegeri = PlayerPrefs.GetInt ("Kıyafet_Sayac");
		if (hangi == 1) {
			if (KiyafetDegeri == 1) {
				Fiyat = 0;
			}
			if (KiyafetDegeri == 2) {
				Fiyat = 300;
			}
			if (KiyafetDegeri == 3) {
				Fiyat = 700;
			}
		}
		if (hangi == 2) {
			if (KiyafetDegeri == 1) {
				Fiyat = 0;
			}
			if (KiyafetDegeri == 2) {
				Fiyat = 200;
			}
			if (KiyafetDegeri == 3) {
				Fiyat = 1000;
			}
		}
		if (hangi == 3) {
			if (KiyafetDegeri == 1) {
				Fiyat = 0;
			}
			if (KiyafetDegeri == 2) {
				Fiyat = 300;
			}
			if (KiyafetDegeri == 3) {
				Fiyat = 800;
			}
		}
		return Fiyat;
	}


	/// <summary>
	/// Colours and labels the buy button for the Kıyafet_Sayac item in section hangi. If the key
	/// {head}_{type}_{n} equals 1 (for example 6_Short_3), the item is owned: the button gets the
	/// green sprite, a 14-unit height, and KULLAN or SECILI depending on whether it is the used
	/// one. Anything else gets the blue style, a 22.39 height and the price text.
	/// </summary>
	void Kontrol_Et(int hangi){
		if (PlayerPrefs.GetInt ("Kullanılan_Kafa") == 1) {
			Hangi_Govde=2;
		} else if (PlayerPrefs.GetInt ("Kullanılan_Kafa") == 6) {
			Hangi_Govde=3;
		} else {
			Hangi_Govde=1;
		}

		int Fiyat = 0;
		string Secenek = string.Empty;
		sayac = PlayerPrefs.GetInt ("Sayac");

		if (hangi == 1) {
			Secenek = "Kıyafet";
		} else if (hangi == 2) {
			Secenek = "Short";
		} else if (hangi == 3) {
			Secenek = "Ayakkabı";
		}
			

		// Both branches reload the preview, so it follows whatever value the arrow buttons wrote
		// to Kıyafet_Sayac.
		int KiyafetDegeri = PlayerPrefs.GetInt ("Kıyafet_Sayac");
		if (PlayerPrefs.GetInt (PlayerPrefs.GetInt ("Kullanılan_Kafa") + "_" + Secenek + "_" + KiyafetDegeri) == 1) {

			Button_Sprite.sprite = Yesil_Button_Sprite.sprite;

			Secilen.GetComponent <SpriteRenderer>  ().sprite = Resources.Load<Sprite>("Giysiler/"+hangi+"/"+Hangi_Govde+"/"+KiyafetDegeri);

			Bt.GetComponent <Image>  ().color = new Color32 (127, 225, 80, 255);
			Gölg.GetComponent <Image>  ().color = new Color32 (98, 169, 65, 255);
			Bt.sizeDelta = new Vector2 (18.21f, 14);
			Gölg.sizeDelta = new Vector2 (18.21f, 14);

			if (PlayerPrefs.GetInt (PlayerPrefs.GetInt ("Kullanılan_Kafa") + "_Kullanılan_" + Secenek) != KiyafetDegeri) {
				gameObject.GetComponentInChildren<TextMesh> ().text = "KULLAN";

			} else {
				gameObject.GetComponentInChildren<TextMesh> ().text = "SECILI";
			}
		} else if (PlayerPrefs.GetInt (PlayerPrefs.GetInt ("Kullanılan_Kafa") + "_" + Secenek + "_" + KiyafetDegeri) != 1) {

			Button_Sprite.sprite = Bos_Button_Sprite.sprite;
			Secilen.GetComponent <SpriteRenderer>  ().sprite = Resources.Load<Sprite>("Giysiler/"+hangi+"/"+Hangi_Govde+"/"+KiyafetDegeri);
			print ("Giysiler/"+hangi+"/"+Hangi_Govde+"/"+KiyafetDegeri);
			Bt.GetComponent <Image>  ().color = new Color32 (20, 184, 255, 255);
			Gölg.GetComponent <Image>  ().color = new Color32 (18, 121, 165, 255);
			Bt.sizeDelta = new Vector2 (18.21f, 22.39f);
			Gölg.sizeDelta = new Vector2 (18.21f, 22.39f);

			Fiyat = Fiyat_Listesi (hangi);
			gameObject.GetComponentInChildren<TextMesh> ().text = Fiyat + "\nElmas";
		}
	}

	// Update is called once per frame
	void Update () {



		// Only the instance named Satın_Al refreshes the button. It does so every frame, so the
		// button follows whatever the tab and arrow instances write to PlayerPrefs.
		if (gameObject.name == "Satın_Al" ) {
			Kontrol_Et (PlayerPrefs.GetInt ("Hangi_Bölüm"));
		}
	}


	/// <summary>
	/// Stores the active section and its cycle limit, then points Kıyafet_Sayac at that section's
	/// last chosen item so the arrows continue from it. The parameter hides the Max_Sayac field,
	/// which stays unchanged here.
	/// </summary>
	void Hangi(int hangibölüm, int Max_Sayac){

		PlayerPrefs.SetInt ("Hangi_Bölüm", hangibölüm);
		PlayerPrefs.SetInt ("Max_Sayac", Max_Sayac);


		if (hangibölüm == 1) {
			PlayerPrefs.SetInt ("Kıyafet_Sayac", PlayerPrefs.GetInt (PlayerPrefs.GetInt ("Kullanılan_Kafa") + "_En_Son_Kıyafet"));
		} else if (hangibölüm == 2) {
			PlayerPrefs.SetInt ("Kıyafet_Sayac", PlayerPrefs.GetInt (PlayerPrefs.GetInt ("Kullanılan_Kafa") + "_En_Son_Short"));
		} else if (hangibölüm == 3) {
			PlayerPrefs.SetInt ("Kıyafet_Sayac", PlayerPrefs.GetInt (PlayerPrefs.GetInt ("Kullanılan_Kafa") + "_En_Son_Ayakkabı"));
		}


	}

	void OnMouseEnter(){
		Satın_Al_Kontrol = true;
	}
	void OnMouseExit(){
		Satın_Al_Kontrol = false;
	}

	/// <summary>
	/// Handles a release over this object. The tab names switch the section first; the arrow names
	/// then step the counter within the section stored in PlayerPrefs.
	/// </summary>
	void OnMouseUp(){
		if (PlayerPrefs.GetInt ("Kullanılan_Kafa") == 1) {
			Hangi_Govde=2;
		} else if (PlayerPrefs.GetInt ("Kullanılan_Kafa") == 6) {
			Hangi_Govde=3;
		} else {
			Hangi_Govde=1;
		}

		if (Satın_Al_Kontrol == true ) {

			sayac = PlayerPrefs.GetInt ("Kıyafet_Sayac");

			// Short-section cycle limit by body: bodies 1 and 2 allow 3 items, body 3 allows 2.
			if (Hangi_Govde == 1) {
				Max_Kıyafet_Sayac = 3;
			}else if (Hangi_Govde == 2) {
				Max_Kıyafet_Sayac = 3;
			}else if (Hangi_Govde == 3) {
				Max_Kıyafet_Sayac = 2;
			}

			if (gameObject.name == "Item_Upper") {
				Hangi (1, 2);
				sayac = PlayerPrefs.GetInt (PlayerPrefs.GetInt ("Kullanılan_Kafa") + "_En_Son_Kıyafet");
				Secili_Renk.transform.localPosition = new Vector3 (0.97f, 1.26f,Secili_Renk.transform.localPosition.z);
			
			} else if (gameObject.name == "Item_Short") {
				Hangi (2, Max_Kıyafet_Sayac);
				sayac = PlayerPrefs.GetInt (PlayerPrefs.GetInt ("Kullanılan_Kafa") + "_En_Son_Short");
				Secili_Renk.transform.localPosition = new Vector3 (0.97f, -0.15f,Secili_Renk.transform.localPosition.z);
			} else if (gameObject.name == "Item_Shoe") {
				Hangi (3, 2);
				sayac = PlayerPrefs.GetInt (PlayerPrefs.GetInt ("Kullanılan_Kafa") + "_En_Son_Ayakkabı");
				Secili_Renk.transform.localPosition = new Vector3 (0.97f, -1.53f,Secili_Renk.transform.localPosition.z);
			}



			// Read back from PlayerPrefs so that arrow instances, which skip the tab branches, use
			// the section and limit stored by the last tab click.
			Max_Sayac = PlayerPrefs.GetInt ("Max_Sayac");
			Hangi_Bölüm = PlayerPrefs.GetInt ("Hangi_Bölüm");



			// Steps forward with wrap-around: with limit 3, counter 3 goes to 1. A limit of 1 pins
			// the counter to 1, and a limit of 0 or less leaves it unchanged.
			if (gameObject.name == "R_Button") {
				if (Max_Sayac == 1) {
					sayac =  1;
				} else if (Max_Sayac > 1) {
					if (sayac < Max_Sayac) {
						sayac = sayac + 1;
					} else if (sayac >= Max_Sayac) {
						sayac = 1;
					}
				}

				// The stepped item becomes the section's last choice for this head, and its frame
				// 9 is shown on the figure.
				if (Hangi_Bölüm == 1) {
					Upper_Sp.sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Upper_Market/"+Hangi_Govde+"/"+sayac+"/9");
					PlayerPrefs.SetInt  (PlayerPrefs.GetInt ("Kullanılan_Kafa")+"_En_Son_Kıyafet", sayac);
				} else if (Hangi_Bölüm == 2) {
					Short_Sp.sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Short_Market/"+Hangi_Govde+"/"+sayac+"/9");
					PlayerPrefs.SetInt (PlayerPrefs.GetInt ("Kullanılan_Kafa")+"_En_Son_Short", sayac);
				} else if (Hangi_Bölüm == 3) {
					Shoe_Sp.sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Shoe_Market/"+Hangi_Govde+"/"+sayac+"/9");
					PlayerPrefs.SetInt (PlayerPrefs.GetInt ("Kullanılan_Kafa")+"_En_Son_Ayakkabı", sayac);
				}
			}

			// Steps backward: a counter of 1 or less wraps to the limit, so with limit 3 the
			// counter goes from 1 to 3.
			if (gameObject.name == "L_Button") {
				
				if (Max_Sayac == 1) {
					sayac = 1;
				}else if (Max_Sayac > 1) {
					if (sayac > 1) {
						sayac = sayac - 1;
					} else if (sayac <= 1) {
						sayac = Max_Sayac;
					}
				}

				if (Hangi_Bölüm == 1) {
					Upper_Sp.sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Upper_Market/"+Hangi_Govde+"/"+sayac+"/9");
					PlayerPrefs.SetInt (PlayerPrefs.GetInt ("Kullanılan_Kafa")+"_En_Son_Kıyafet", sayac);
				} else if (Hangi_Bölüm == 2) {
					Short_Sp.sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Short_Market/"+Hangi_Govde+"/"+sayac+"/9");
					PlayerPrefs.SetInt (PlayerPrefs.GetInt ("Kullanılan_Kafa")+"_En_Son_Short", sayac);
				} else if (Hangi_Bölüm == 3) {
					Shoe_Sp.sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Shoe_Market/"+Hangi_Govde+"/"+sayac+"/9");
					PlayerPrefs.SetInt (PlayerPrefs.GetInt ("Kullanılan_Kafa")+"_En_Son_Ayakkabı", sayac);
				}
			}
		
		
		


		// Also runs for tab clicks, where sayac is the section's last choice. Writing
		// Kıyafet_Sayac lets Kontrol_Et on Satın_Al price and label that item.
		Secilen.GetComponent <SpriteRenderer>  ().sprite = Resources.Load<Sprite>("Giysiler/"+Hangi_Bölüm+"/"+Hangi_Govde+"/"+sayac);

		PlayerPrefs.SetInt ("Kıyafet_Sayac", sayac);
		}
	}


}
