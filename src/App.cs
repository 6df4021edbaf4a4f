/*
 * Starts the app with HomePage as the root of a NavigationPage.
 */
using Xamarin.Forms;

namespace GymCalendar
{
    public class App : Application
    {
        public App()
        {
            MainPage = new NavigationPage(new HomePage());
        }
    }
}
