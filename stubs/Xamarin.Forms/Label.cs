// Xamarin.Forms stand-in.
namespace Xamarin.Forms
{
    public class Label : View
    {
        public string Text { get; set; }
    }
}
