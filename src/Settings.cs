/*
 * Holds app-wide settings as mutable static fields: the colour palette the input models use for
 * neutral, correct and wrong states, the font reference, the store link and the ad identifiers.
 * Each value is read when it is used, so changing one affects only controls generated afterwards.
 */
using Quavetia.SmallActions;
using Xamarin.Forms;

namespace Quavetia
{
    public class Settings
    {
        public static Color BackgroundColor = Color.FromHex("#B31268");
        public static Color BackColor = Color.FromHex("#09A1B3");
        public static Color ButtonsColor = Color.FromHex("#FF0088");
        public static Color BadAnswerColor = Color.FromHex("#FF5533");
        public static Color GoodAnswerColor = Color.FromHex("#0EA820");
        public static Color TextColor = Color.White;
        public static Color CheckedAnswer = Color.FromHex("#FFE319");
        /// <summary>
        /// MainPage sets this from the DependencyService; it is null until then.
        /// </summary>
        public static IEventTracker eventTracker;
        /// <summary>
        /// RateApp opens this address when the user accepts the rating prompt.
        /// </summary>
        public static string UrlToGooglePlay = "https://play.google.com/store/apps/details?id=com.example.quizapp";
        /// <summary>
        /// Follows the Xamarin asset form of file name, then '#', then family name.
        /// </summary>
        public static string Font = "fortnite.ttf#Open Sans";
        public static string AdAppId = "YOUR_ADMOB_APP_ID";
        public static string InterstitialAdId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
        public static string BannerAdId = "YOUR_BANNER_AD_UNIT_ID";
    }
}
