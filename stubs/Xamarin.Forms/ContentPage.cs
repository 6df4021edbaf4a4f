// Xamarin.Forms stand-in.
namespace Xamarin.Forms
{
    public class ContentPage : Page
    {
        public View Content { get; set; }

        protected override void OnBindingContextChanged()
        {
            // Replaces any context Content set itself, which Xamarin.Forms would keep.
            Content?.BindingContext = BindingContext;
        }
    }
}
