/*
 * Plays the wind, bird and star effects when this object's 2D trigger meets objects with those
 * names. Each effect resets once its object has moved past a set local x. A touched flag links
 * each trigger to its reset, so a reset runs only after a touch. Every frame it also loads an idle
 * clip into each audio source that is not playing, and keeps this object a fixed height above the
 * character.
 */
using UnityEngine;

public class Anim_Ac : MonoBehaviour {

    public Animator Rüzgar;
    public Animator Yıldız;
    public Animator Kuş;

    public GameObject Rüzgar_G;
    public GameObject Yıldız_G;
    public GameObject Kuş_G;
    public GameObject Character;
    public GameObject Rüzgar_P;
    public GameObject Yıldız_P;
    public GameObject Kuş_P;

    public AudioSource Rüzgar_Ses;
    public AudioSource Kuş_Ses;
    private AudioClip Rüzgar_Ses_Clip;
    private AudioClip Kuş_Ses_Clip;

    private int Kuş_Sayac;
    private int Rüzgar_Sayac;
    private int Yıldız_Sayac;
    private bool Kuş_Dokundu;
    private bool Yıldız_Dokundu;
    private bool Rüzgar_Dokundu;

    void Start() {
        Kuş_Dokundu = false;
        Rüzgar_Dokundu = false;
        Yıldız_Dokundu = false;
    }

    void Update() {
        if (Kuş_Ses.isPlaying == false)
        {
            Kuş_Ses_Clip = Resources.Load<AudioClip>("Sesler/Ruzgar_Sesix");
            Kuş_Ses.clip = Kuş_Ses_Clip;
        }
        if (Rüzgar_Ses.isPlaying == false)
        {

            Rüzgar_Ses_Clip = Resources.Load<AudioClip>("Sesler/Ruzgar_Sesix");
            Rüzgar_Ses.clip = Rüzgar_Ses_Clip;
        }
        // Example: once the star's local x reaches 6.9 after a touch, its animation stops, its
        // object is hidden and it returns to the origin; the bird and wind use 6.2 and 1.8.
        if (Yıldız_G.gameObject.transform.localPosition.x >= 6.9f && Yıldız_Dokundu)
        {
            Yıldız.SetBool("Basla", false);
            Yıldız_Dokundu = false;
            Yıldız_P.gameObject.SetActive(false);
            Yıldız_G.transform.localPosition = new Vector3(0f, 0f, 0f);
        }
        if (Kuş_G.gameObject.transform.localPosition.x >= 6.2f && Kuş_Dokundu)
        {
            Kuş.SetBool("Basla", false);
            Kuş_Dokundu = false;
            Kuş_P.gameObject.SetActive(false);
            Kuş_G.transform.localPosition = new Vector3(0f, 0f, 0f);
        }
        if (Rüzgar_G.transform.localPosition.x >= 1.8f && Rüzgar_Dokundu)
        {
            Rüzgar.SetBool("Basla", false);
            Rüzgar_Dokundu = false;
            Rüzgar_P.gameObject.SetActive(false);
            // The wind returns to x -4, not to the origin.
            Rüzgar_G.transform.localPosition = new Vector3(-4f, 0f, 0f);
        }
        // Keeps this object 7 units above the character, so its trigger moves with the climb.
        transform.position = new Vector3(transform.position.x, Character.gameObject.transform.position.y + 7f, transform.position.z);
    }

    private void OnTriggerEnter2D(Collider2D Other)
    {
        if (Other.gameObject.name == "Ruzgar")
        {
            Rüzgar.SetBool("Basla", true);
            Rüzgar_Dokundu = true;
            Rüzgar_Ses_Clip = Resources.Load<AudioClip>("Sesler/Ruzgar_Sesi");
            Rüzgar_Ses.volume = 0.8f;
            // PlayOneShot runs only when the source is silent, so repeated touches do not stack
            // the sound.
            if (Rüzgar_Ses.isPlaying == false)
            {
                Rüzgar_Ses.PlayOneShot(Rüzgar_Ses_Clip);
            }

        }
        else if (Other.gameObject.name == "Kuş")
        {
            Kuş.SetBool("Basla", true);
            Kuş_Dokundu = true;
            Kuş_Ses_Clip = Resources.Load<AudioClip>("Sesler/Kanat_Sesi");
            Kuş_Ses.volume = 0.8f;
            if (Kuş_Ses.isPlaying == false)
            {
                Kuş_Ses.PlayOneShot(Kuş_Ses_Clip);
            }

        }
        else if (Other.gameObject.name == "Yıldız")
        {
            // The star has no sound; only its animation and flag are set.
            Yıldız.SetBool("Basla", true);
            Yıldız_Dokundu = true;

        }

    }

}
