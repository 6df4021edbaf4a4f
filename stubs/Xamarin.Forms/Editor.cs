// Xamarin.Forms stand-in.
namespace Xamarin.Forms
{
    public class Editor : View
    {
        public string Text { get; set; }
    }
}
