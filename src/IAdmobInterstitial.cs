/*
 * Platform hook that shows an interstitial ad for a given ad unit.
 */
namespace GymCalendar
{
    public interface IAdmobInterstitial
    {
        void Show(string adUnitId);
    }
}
