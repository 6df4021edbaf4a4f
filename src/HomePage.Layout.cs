/*
 * Builds the toolbar, the calendar and a grouped list of DayCell rows bound to Groups.
 */
using Xamarin.Forms;

namespace GymCalendar
{
    // What HomePage.xaml would build.
    public partial class HomePage
    {
        ListView table;
        CalendarControl calendarView;
        ToolbarItem modeButton;

        void InitializeComponent()
        {
            modeButton = new ToolbarItem { Text = "Mode", Icon = "mode.png" };
            modeButton.Clicked += Mode_Clicked;
            var plusButton = new ToolbarItem { Text = "+" };
            plusButton.Clicked += Plus_Clicked;
            var removeAdButton = new ToolbarItem { Text = "Remove ad" };
            removeAdButton.Clicked += RemoveAd_Clicked;
            ToolbarItems.Add(modeButton);
            ToolbarItems.Add(plusButton);
            ToolbarItems.Add(removeAdButton);
            calendarView = new CalendarControl();
            table = new ListView { IsGroupingEnabled = true, RowHeight = RowHeight, ItemTemplate = new DataTemplate(() => new DayCell(list_ImageClicked)) };
            table.SetBinding(ListView.ItemsSourceProperty, "Groups");
            var layout = new StackLayout();
            layout.Children.Add(calendarView);
            layout.Children.Add(table);
            Content = layout;
        }
    }
}
