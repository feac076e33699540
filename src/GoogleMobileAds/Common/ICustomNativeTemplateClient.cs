using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// This is the client interface implemented by various Custom Native
    /// Template ad objects.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        // Returns the template ID of the ad.
        string GetTemplateId();

        // Gets the image asset for the specified key.
        byte[] GetImageByteArray(string key);

        // Retrieves a list of all asset names for this native ad.
        List<string> GetAvailableAssetNames();

        // Gets the text asset for the specified key.
        string GetText(string key);

        // To be called when a specified asset is clicked by the user.
        void PerformClick(string assetName);

        // To be called when a native ad is displayed to the user.
        void RecordImpression();
    }
}
