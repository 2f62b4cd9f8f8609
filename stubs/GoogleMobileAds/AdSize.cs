// Stand-in for the ad plug-in's AdSize and AdRequest: the plug-in's interfaces in src/GoogleMobileAds
// name them and nothing calls them, so they are empty classes.
namespace GoogleMobileAds.Api {

	public class AdSize {
	}

	public class AdRequest {
	}
}
