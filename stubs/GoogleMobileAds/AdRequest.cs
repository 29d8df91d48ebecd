// Stands in for the Google Mobile Ads SDK's type, named by the plug-in's client interfaces; no ad behaviour.
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Empty in this stub, unlike the SDK's AdRequest, which has members.
    /// </summary>
    public class AdRequest
    {
    }
}
