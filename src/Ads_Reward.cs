/*
 * Empty component with no fields or behaviour of its own.
 */
using UnityEngine;

public class Ads_Reward : MonoBehaviour {
   
}
