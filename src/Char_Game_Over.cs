/*
 * Dresses a single-frame character pose from the same saved head and outfit choices that the
 * animated character uses. Start and Update run identical code. It picks body folder 2 for head 1,
 * 3 for head 6 and 1 otherwise, then loads body frame 9. It then loads the head from
 * Karakter_Game_Over and frame 9 of the saved upper, short and shoe. Because Update repeats the
 * loads each frame, a changed PlayerPrefs choice appears on the next frame.
 */
using UnityEngine;

public class Char_Game_Over : MonoBehaviour
{

    public SpriteRenderer Kafa;
    public SpriteRenderer Upper;
    public SpriteRenderer Short;
    public SpriteRenderer Shoe;
    public SpriteRenderer Gövde_Sp;
    int Hangi_Govde;
    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetInt("Kullanılan_Kafa") == 1)
        {
            // The body sprite and Hangi_Govde are set together, and Hangi_Govde must be set before
            // the outfit paths below use it.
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

        // The head comes from the Karakter_Game_Over folder, not the Karakter_Kafa folder used for
        // the walking head.
        Kafa.sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Game_Over/" + PlayerPrefs.GetInt("Kullanılan_Kafa"));
        // Same path pattern as the animated outfit, with frame 9 in place of frames 1 to 8. For
        // example, head 1 with outfit 3 loads Karakter_Upper_Market/2/3/9.
        Upper.sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Upper_Market/" + Hangi_Govde + "/" + PlayerPrefs.GetInt(PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Kullanılan_Kıyafet") + "/" + 9);
        Short.sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Short_Market/" + Hangi_Govde + "/" + PlayerPrefs.GetInt(PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Kullanılan_Short") + "/" + 9);
        Shoe.sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Shoe_Market/" + Hangi_Govde + "/" + PlayerPrefs.GetInt(PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Kullanılan_Ayakkabı") + "/" + 9);
    }
    /// <summary>
    /// Repeats the body of Start on every frame, calling Resources.Load for all five sprites each
    /// time.
    /// </summary>
    void Update()
    {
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

        Kafa.sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Game_Over/" + PlayerPrefs.GetInt("Kullanılan_Kafa"));
        Upper.sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Upper_Market/" + Hangi_Govde + "/" + PlayerPrefs.GetInt(PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Kullanılan_Kıyafet") + "/" + 9);
        Short.sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Short_Market/" + Hangi_Govde + "/" + PlayerPrefs.GetInt(PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Kullanılan_Short") + "/" + 9);
        Shoe.sprite = Resources.Load<Sprite>("Karakter_Core_Sprite/Karakter_Shoe_Market/" + Hangi_Govde + "/" + PlayerPrefs.GetInt(PlayerPrefs.GetInt("Kullanılan_Kafa") + "_Kullanılan_Ayakkabı") + "/" + 9);

    }
}
