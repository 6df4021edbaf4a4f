// Xamarin.Forms stand-in.
namespace Xamarin.Forms
{
    /// <summary>
    /// In Xamarin.Forms, ImageButton derives from View, not Button.
    /// </summary>
    public class ImageButton : Button
    {
        public string Source { get; set; }
    }
}
