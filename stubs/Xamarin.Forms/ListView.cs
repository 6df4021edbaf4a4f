// Xamarin.Forms stand-in.
using System.Collections;

namespace Xamarin.Forms
{
    public class ListView : View
    {
        public static readonly BindableProperty ItemsSourceProperty = new BindableProperty("ItemsSource");

        /// <summary>
        /// Setting it creates no cells from ItemTemplate here, unlike Xamarin.Forms.
        /// </summary>
        public IEnumerable ItemsSource { get; set; }

        public bool IsGroupingEnabled { get; set; }

        public int RowHeight { get; set; }

        public DataTemplate ItemTemplate { get; set; }
    }
}
