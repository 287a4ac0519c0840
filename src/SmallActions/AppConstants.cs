/*
 * Throttles interstitial ads: each ShowAds call reads IsShowAds, which bumps a static counter, and
 * only every sixth call asks the platform ad service to display. The counter increments before the
 * test, so calls 6, 12 and 18 show ads, and all other calls get a task that does nothing.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Quavetia.SmallActions
{
    public class AppConstants
    {
        private static int _adCounter;

        public static Task ShowAds()
        {
            if (IsShowAds)
                return DependencyService.Get<IAdmobInterstitialAds>().Display(Settings.InterstitialAdId);

            return Task.Run(() => { });
        }

        private static bool IsShowAds
        {
            get
            {
                _adCounter++;
                if (_adCounter % 6 == 0)
                    return true;
                return false;
            }
        }
    }
}
