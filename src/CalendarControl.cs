/*
 * Shows a CalendarView as its content, and RefreshDate replaces the view's Days with what
 * DataProvider.GetDays returns.
 */
using Xamarin.Forms;

namespace GymCalendar
{
    public class CalendarControl : ContentView
    {
        public CalendarControl()
        {
            Content = CalendarView;
        }

        public CalendarView CalendarView { get; } = new CalendarView();

        public void RefreshDate()
        {
            CalendarView.Days = DataProvider.Provider.GetDays();
        }
    }
}
