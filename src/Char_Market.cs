/*
 * Redraws a layered character every frame from PlayerPrefs. Update first picks a body variant from
 * the equipped head and stores it in Hangi_Govde. It then loads the head sprite and the upper,
 * short and shoe sprites. Each clothing path combines that body variant with the clothing index
 * saved for that head. Start only caches the five renderers, so it must run first.
 */
using UnityEngine;

public class Char_Market : MonoBehaviour {
  public GameObject Kafa;
  public GameObject Upper;
  public GameObject Short;
  public GameObject Shoe;
  public GameObject Gövde;
  /// <summary>
  /// Body variant chosen in Update (1, 2 or 3). It is part of every clothing path, so it is set
  /// before those loads.
  /// </summary>
  int Hangi_Govde;
  SpriteRenderer Kafa_Sprite ;
  SpriteRenderer Upper_Sp ;
  SpriteRenderer Short_Sp ;
  SpriteRenderer Shoe_Sp ;
  SpriteRenderer Gövde_Sp;
	void Start () {
        Gövde_Sp = Gövde.GetComponent<SpriteRenderer>();
        Kafa_Sprite = Kafa.GetComponent<SpriteRenderer>();
        Upper_Sp = Upper.GetComponent<SpriteRenderer>();
        Short_Sp = Short.GetComponent<SpriteRenderer>();
        Shoe_Sp = Shoe.GetComponent<SpriteRenderer>();
    }

    void Update()
    {
        // Head 1 uses body 2 and head 6 uses body 3. Any other value, including 0 from a missing
        // key, falls back to body 1.
        if (PlayerPrefs.GetInt("Kullanılan_Kafa") == 1)
        {
            Gövde_Sp.sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter/2/9");
            Hangi_Govde = 2;
        }
        else if (PlayerPrefs.GetInt("Kullanılan_Kafa") == 6)
        {
            Gövde_Sp.sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter/3/9");
            Hangi_Govde = 3;
        }
        else
        {
            Gövde_Sp.sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter/1/9");
            Hangi_Govde = 1;
        }

        Kafa_Sprite.sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Kafa_Market/Alinmis/" + PlayerPrefs.GetInt("Kullanılan_Kafa"));
        // The saved choice is looked up under a key prefixed by the head number. With head 6 and
        // "6_Kullanılan_Kıyafet" = 4, this loads "Karakter_Upper_Market/3/4/9". Resources.Load
        // returns null when no asset matches, which leaves the slot without a sprite.
        Upper_Sp.sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Upper_Market/"+ Hangi_Govde + "/" + PlayerPrefs.GetInt(PlayerPrefs.GetInt("Kullanılan_Kafa")+"_Kullanılan_Kıyafet") + "/9");
        Short_Sp.sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Short_Market/" + Hangi_Govde + "/" + PlayerPrefs.GetInt(PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Kullanılan_Short") + "/9");
        Shoe_Sp.sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Shoe_Market/" + Hangi_Govde + "/" + PlayerPrefs.GetInt(PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Kullanılan_Ayakkabı") + "/9");

    }
}
