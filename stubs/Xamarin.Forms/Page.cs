// Xamarin.Forms stand-in.
using System.Collections.Generic;

namespace Xamarin.Forms
{
    public class Page : BindableObject
    {
        /// <summary>
        /// In Xamarin.Forms this is an INavigation, not the NavigationPage.
        /// </summary>
        public NavigationPage Navigation { get; internal set; }

        public IList<ToolbarItem> ToolbarItems { get; } = new List<ToolbarItem>();

        public string Title { get; set; }

        public void SendAppearing()
        {
            OnAppearing();
        }

        protected virtual void OnAppearing()
        {
        }
    }
}
