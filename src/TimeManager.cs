/*
 * The type of Parali_Market's TimeManager field; DailyReward keeps the reward's time.
 */
using UnityEngine;

public class TimeManager : MonoBehaviour {
}
