/*
 * List cell that rebuilds its whole view whenever the binding context changes. It shows a
 * long-date label for the DayItem, then one image button per item, and a click passes that item to
 * the constructor's callback.
 */
using System;
using Xamarin.Forms;

namespace GymCalendar
{
    public class DayCell : ViewCell
    {
        readonly Action<Item> imageClicked;

        public DayCell(Action<Item> imageClicked)
        {
            this.imageClicked = imageClicked;
        }

        protected override void OnBindingContextChanged()
        {
            var day = (DayItem)BindingContext;
            var layout = new StackLayout();
            layout.Children.Add(new Label { Text = day.Date.ToString("D") });
            foreach (var item in day.Items)
            {
                var button = new ImageButton { Source = item.Name };
                // Each lambda captures that iteration's item, so every button reports its own
                // entry.
                button.Clicked += (sender, e) => imageClicked(item);
                layout.Children.Add(button);
            }
            View = layout;
        }
    }
}
