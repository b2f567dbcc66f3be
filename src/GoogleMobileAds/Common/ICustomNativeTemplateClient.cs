/*
 * Contract for reading a loaded custom native template ad: its template id, its asset names, and
 * text or image bytes by key. It also reports clicks on an asset and records impressions.
 */
using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    public interface ICustomNativeTemplateClient
    {
        // Returns the ad's custom native template Id.
        string GetTemplateId();

        // Returns the ad's image corresponding to key as a byte array.
        byte[] GetImageByteArray(string key);

        // Returns the available asset names.
        List<string> GetAvailableAssetNames();

        // Gets the text corresponding to key.
        string GetText(string key);

        // Performs the click action corresponding to key.
        void PerformClick(string assetName);

        // Records an impression.
        void RecordImpression();
    }
}
