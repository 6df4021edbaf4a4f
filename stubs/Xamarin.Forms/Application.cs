// Xamarin.Forms stand-in.
namespace Xamarin.Forms
{
    public class Application
    {
        public Page MainPage { get; set; }
    }
}
