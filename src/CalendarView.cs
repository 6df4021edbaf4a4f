/*
 * Holds only calendar state: the selected date, which starts at today, and DayItems keyed by date.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace GymCalendar
{
    public class CalendarView : View
    {
        public DateTime SelectedDate { get; set; } = DateTime.Today;

        public Dictionary<DateTime, DayItem> Days { get; set; }
    }
}
