namespace GoogleMobileAds.Api
{
    // Native ad types based on assets.
    public enum NativeAdType
    {
        // Custom native template ad format.
        CustomTemplate
    }
}
