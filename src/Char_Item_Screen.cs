/*
 * Dresses a character preview from saved choices, with the selected item overriding its slot.
 * Start caches the four SpriteRenderers and loads the saved upper, short and shoe sprites from
 * PlayerPrefs. Every frame, Update reloads the head sprite, then replaces one slot's sprite based
 * on the name of the Secilen object.
 */
using UnityEngine;

public class Char_Item_Screen : MonoBehaviour {
  public GameObject Kafa;
  public GameObject Upper;
  public GameObject Short;
  public GameObject Shoe;
  public GameObject Secilen;
  SpriteRenderer Kafa_Sprite ;
  SpriteRenderer Upper_Sp ;
  SpriteRenderer Short_Sp ;
  SpriteRenderer Shoe_Sp ;

	/// <summary>
	/// Unity runs Start before the first Update, so the cached renderers exist before Update uses
	/// them.
	/// </summary>
	void Start () {
        Kafa_Sprite = Kafa.GetComponent<SpriteRenderer>();
        Upper_Sp = Upper.GetComponent<SpriteRenderer>();
        Short_Sp = Short.GetComponent<SpriteRenderer>();
        Shoe_Sp = Shoe.GetComponent<SpriteRenderer>();
        // PlayerPrefs.GetInt returns 0 for a missing key, so a stored value of 3 loads
        // "Karakter_Upper_Market/3/9", and no saved value loads folder "0".
        Upper_Sp.sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Upper_Market/" + PlayerPrefs.GetInt("Kullanılan_Kıyafet") + "/9");
        Short_Sp.sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Short_Market/" + PlayerPrefs.GetInt("Kullanılan_Short") + "/9");
        Shoe_Sp.sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Shoe_Market/" + PlayerPrefs.GetInt("Kullanılan_Ayakkabı") + "/9");
    }

	void Update () {
        // The head is reloaded every frame, so a change to "Kullanılan_Kafa" shows up on the next
        // frame.
        Kafa_Sprite.sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Kafa_Market/Alinmis/" + PlayerPrefs.GetInt("Kullanılan_Kafa"));

        // The selected object's own sprite name becomes the folder, so a selected sprite named "5"
        // shows "Karakter_Upper_Market/5/9". Any other Secilen name leaves all three slots
        // unchanged.
        if (Secilen.gameObject.name == "Item_Upper")
            Upper_Sp.sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Upper_Market/" + Secilen.GetComponent<SpriteRenderer>().sprite.name + "/9");
        else if (Secilen.gameObject.name == "Item_Short")
            Short_Sp.sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Short_Market/" + Secilen.GetComponent<SpriteRenderer>().sprite.name + "/9");
        else if (Secilen.gameObject.name == "Item_Shoe")
            Shoe_Sp.sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Shoe_Market/" + Secilen.GetComponent<SpriteRenderer>().sprite.name + "/9");
	}
}
