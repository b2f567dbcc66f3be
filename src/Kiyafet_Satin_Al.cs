/*
 * Buy-or-equip button for the item shown in Kıyafet, whose sprite name serves as its numeric id.
 * The item type comes from the row highlight's y position, so it depends on Kiyafet_Al placing
 * Secili_Renk at exactly 1.26, -0.15 or -1.53. Update restyles the button every frame from the
 * per-head ownership key. OnMouseUp either equips an owned item or spends diamonds to buy it.
 */
using UnityEngine;
using UnityEngine.UI;
public class Kiyafet_Satin_Al : MonoBehaviour {

	private string Tür;

	public GameObject Button;
	public GameObject Gölge;
	public GameObject Secili_Renk;
	public GameObject Elmas_Yetersiz;
	public SpriteRenderer Kıyafet;
	public SpriteRenderer Kafa_Sprite;
	public SpriteRenderer MM_Kafa;
	public SpriteRenderer Govde_Sprite;
	public SpriteRenderer This_govde;

	private RectTransform Bt;
	private RectTransform Gölg;
	public TextMesh Button_T;

	private bool Satın_Al_Kontrol;

	void Update () {
		// Head and body sprites are copied every frame so they follow the current selection.
		Kafa_Sprite.sprite = Resources.Load<Sprite> ("Karakter_Core_Sprite/Karakter_Kafa_Market/Alinmis/" + PlayerPrefs.GetInt ("Kullanılan_Kafa"));
		This_govde.sprite = Govde_Sprite.sprite;


		// The ownership key is {head}_{type}_{id}, for example 6_Short_2. A value of 0 shows the
		// blue price button, 1 shows the green equip button, and any other value leaves the button
		// as it was.
		if (PlayerPrefs.GetInt (PlayerPrefs.GetInt ("Kullanılan_Kafa") + "_" + Hangi_Tür () + "_" + Kıyafet.sprite.name) == 0) {
			//blue
			Gölg.GetComponent <Image> ().color = new Color32 (18, 121, 165, 255);
			Bt.GetComponent <Image> ().color = new Color32 (20, 184, 255, 255);
			Bt.sizeDelta = new Vector2 (15, 17);
			Gölg.sizeDelta = new Vector2 (15, 17);

			gameObject.GetComponentInChildren<TextMesh> ().text = FiyatAl () + "\nElmas";
		} else if (PlayerPrefs.GetInt (PlayerPrefs.GetInt ("Kullanılan_Kafa") + "_" + Hangi_Tür () + "_" + Kıyafet.sprite.name) == 1) {


			Gölg.GetComponent <Image> ().color = new Color32 (98, 169, 65, 255);
			Bt.GetComponent <Image> ().color = new Color32 (127, 225, 80, 255);
			Bt.sizeDelta = new Vector2 (15, 12);
			Gölg.sizeDelta = new Vector2 (15, 12);

			// int.Parse throws if the sprite name is not a whole number.
			if (PlayerPrefs.GetInt (PlayerPrefs.GetInt ("Kullanılan_Kafa") + "_Kullanılan_" + Hangi_Tür ()) != int.Parse (Kıyafet.sprite.name)) {
				gameObject.GetComponentInChildren<TextMesh> ().text = "KULLAN";
			} else {
				gameObject.GetComponentInChildren<TextMesh> ().text = "SECILI";
			}
		}



	}
	void Start () {
		Bt = Button.GetComponent <RectTransform> ();
		Gölg = Gölge.GetComponent <RectTransform> ();
	}


	/// <summary>
	/// Owned items are equipped. Unowned ones (flag 0) go to Satın_Al with the price from FiyatAl.
	/// </summary>
	void OnMouseUp(){
		if (PlayerPrefs.GetInt (PlayerPrefs.GetInt ("Kullanılan_Kafa") + "_" + Hangi_Tür () + "_" + Kıyafet.sprite.name) == 1) {
			PlayerPrefs.SetInt (PlayerPrefs.GetInt ("Kullanılan_Kafa") + "_Kullanılan_" + Hangi_Tür (), int.Parse (Kıyafet.sprite.name));
		}
		if (PlayerPrefs.GetInt (PlayerPrefs.GetInt ("Kullanılan_Kafa") + "_" + Hangi_Tür () + "_" + Kıyafet.sprite.name) == 0) {
			Satın_Al (Hangi_Tür (), int.Parse (Kıyafet.sprite.name), FiyatAl ());
		}
	}
	void Satın_Al(string Alınan,int Obj_ID,int Fiyat){		
		// Example: with 200 diamonds and a price of 150, the balance drops to 50 and the item is
		// marked owned and equipped at once. Otherwise only the not-enough-diamonds object is
		// shown.
		if (PlayerPrefs.GetInt ("Elmas") >= Fiyat) {
			PlayerPrefs.SetInt ("Elmas", PlayerPrefs.GetInt ("Elmas") - Fiyat);
			PlayerPrefs.SetInt (PlayerPrefs.GetInt ("Kullanılan_Kafa") + "_" + Alınan + "_" + Obj_ID, 1);
			PlayerPrefs.SetInt (PlayerPrefs.GetInt ("Kullanılan_Kafa") + "_Kullanılan_" + Alınan, Obj_ID);
		} else {
			Elmas_Yetersiz.SetActive (true);
		}

	}

	string Hangi_Tür(){

		string Kontrol = string.Empty;
		// Uses exact float comparison. Any other y gives an empty type, which produces keys such
		// as 6__2.
		if (Secili_Renk.transform.localPosition.y == 1.26f) {
			Kontrol = "Kıyafet";
		}else if (Secili_Renk.transform.localPosition.y == -0.15f) {
			Kontrol = "Short";
		}else if (Secili_Renk.transform.localPosition.y == -1.53f) {
			Kontrol = "Ayakkabı";

		} 
		return Kontrol;
	}
	/// <summary>
	/// Unlisted types or ids cost 0, so Satın_Al grants them without a deduction as long as the
	/// balance is not negative.
	/// </summary>
	int FiyatAl(){
		Tür = Hangi_Tür ();

		int Fiyat = 0;

		if (Tür == "Kıyafet") {
			if (Kıyafet.sprite.name == "1") {
				Fiyat = 0;
			} else if (Kıyafet.sprite.name == "2") {
				Fiyat = 150;
			}
		} else if (Tür == "Short") {
			if (Kıyafet.sprite.name == "1") {
				Fiyat = 0;
			} else if (Kıyafet.sprite.name == "2") {
				Fiyat = 150;
			}else if (Kıyafet.sprite.name == "3") {
				Fiyat = 150;
			}
		} else if (Tür == "Ayakkabı") {
			if (Kıyafet.sprite.name == "1") {
				Fiyat = 0;
			} else if (Kıyafet.sprite.name == "2") {
				Fiyat = 150;
			}

		}
		return Fiyat;
	}
}
