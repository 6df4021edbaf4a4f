// Xamarin.Forms stand-in.
using System.Collections;

namespace Xamarin.Forms
{
    public class Picker : View
    {
        public IList ItemsSource { get; set; }

        public object SelectedItem { get; set; }
    }
}
