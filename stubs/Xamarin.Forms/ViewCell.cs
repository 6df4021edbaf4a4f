// Xamarin.Forms stand-in.
namespace Xamarin.Forms
{
    public class ViewCell : BindableObject
    {
        /// <summary>
        /// View gets no BindingContext from this cell, unlike Xamarin.Forms.
        /// </summary>
        public View View { get; set; }
    }
}
