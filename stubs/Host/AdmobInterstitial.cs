// Stand-in for the AdMob interstitial.
using System;

namespace GymCalendar
{
    public class AdmobInterstitial : IAdmobInterstitial
    {
        public void Show(string adUnitId)
        {
            Console.WriteLine("Interstitial ad: " + adUnitId);
        }
    }
}
