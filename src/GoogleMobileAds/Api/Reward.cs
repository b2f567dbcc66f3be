/*
 * Event data giving a reward's type as text and its amount as a double.
 */
using System;

namespace GoogleMobileAds.Api
{
    public class Reward : EventArgs
    {
        // The reward type.
        public string Type { get; set; }

        // The amount rewarded.
        public double Amount { get; set; }
    }
}
