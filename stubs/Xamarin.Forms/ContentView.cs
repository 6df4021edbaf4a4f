// Xamarin.Forms stand-in.
namespace Xamarin.Forms
{
    public class ContentView : View
    {
        /// <summary>
        /// Content gets no BindingContext from this view, unlike Xamarin.Forms.
        /// </summary>
        public View Content { get; set; }
    }
}
