/*
 * Contract for displaying an interstitial ad by its ID, awaited as a Task.
 */
using System.Threading.Tasks;

namespace Quavetia.SmallActions
{
    public interface IAdmobInterstitialAds
    {
        Task Display(string adId);
    }
}
