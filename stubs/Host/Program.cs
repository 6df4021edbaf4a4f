// Stand-in for the phone, see README.
using System;
using Xamarin.Forms;

namespace GymCalendar
{
    public class Program
    {
        public static void Main()
        {
            DependencyService.Register<AdmobInterstitial>();
            var app = new App();
            app.MainPage.SendAppearing();
            var home = (HomePage)((NavigationPage)app.MainPage).CurrentPage;
            foreach (var year in home.Groups)
            {
                Console.WriteLine(year.Title);
                foreach (var day in year)
                {
                    Console.WriteLine("  " + day.Date.ToString("D"));
                    foreach (var item in day.Items)
                        Console.WriteLine("    " + item.Name + " " + item.GetTitle());
                }
            }
        }
    }
}
