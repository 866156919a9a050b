// Stands in for the AdColony SDK: the types that src/AdColony/IAds.cs names. Nothing calls their
// members, so they hold none.
namespace AdColony
{
    public class AppOptions
    {
    }

    public class AdOptions
    {
    }

    public class Zone
    {
    }

    public class InterstitialAd
    {
    }
}
