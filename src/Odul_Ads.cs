using UnityEngine;

public class Odul_Ads : MonoBehaviour {

    //---PUBLIC İTEMLERİM---
    public GameObject Kilit;

    //---PRİVATE İTEMLERİM---
    string VideoID;
    string appId;
}
