// Xamarin.Forms stand-in.
namespace Xamarin.Forms
{
    public class Image : View
    {
        public string Source { get; set; }
    }
}
