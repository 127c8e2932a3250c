// Stand-in for the Google Mobile Ads plug-in's AdSize and AdRequest: the type names only, which
// the client interfaces under GoogleMobileAds/Common name and nothing calls.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}

	public class AdRequest
	{
	}
}
