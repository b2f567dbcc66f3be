/*
 * Contract for the platform-specific client that initializes mobile ads with an app id and sets
 * app-wide ad audio volume, muting and iOS pause-on-background behaviour.
 */
namespace GoogleMobileAds.Common
{
    public interface IMobileAdsClient
    {
        // Google client initialization.
        void Initialize(string appId);

        // Set application-level volume.
        void SetApplicationVolume(float volume);

        // Set mute status of audio output globally.
        void SetApplicationMuted(bool muted);

        // For ad networks to playing interstitial video ads, iOS pauses the app and resumes
        // when the ad has been dismissed on certain iPad/iOS versions.
        void SetiOSAppPauseOnBackground(bool pause);
    }
}
