/*
 * Detail page whose content is rebuilt when an Item is bound. It shows the item's date as the
 * title, then its icon, its title line and its full description.
 */
using Xamarin.Forms;

namespace GymCalendar
{
    public class ItemPage : ContentPage
    {
        protected override void OnBindingContextChanged()
        {
            var item = (Item)BindingContext;
            Title = item.Date().ToString("D");
            var layout = new StackLayout();
            layout.Children.Add(new Image { Source = item.Name });
            layout.Children.Add(new Label { Text = item.GetTitle() });
            layout.Children.Add(new Label { Text = item.Description });
            Content = layout;
        }
    }
}
