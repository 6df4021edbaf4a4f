// Xamarin.Forms stand-in.
namespace Xamarin.Forms
{
    public class View : BindableObject
    {
        public bool IsVisible { get; set; } = true;
    }
}
