namespace GoogleMobileAds.Api
{
    // Gender used with ad requests.
    public enum Gender
    {
        // Unknown gender.
        Unknown,

        // Male gender.
        Male,

        // Female gender.
        Female
    }
}
