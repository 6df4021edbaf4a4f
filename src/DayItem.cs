/*
 * One calendar day and the exercise items logged on it.
 */
using System;
using System.Collections.Generic;

namespace GymCalendar
{
    public class DayItem
    {
        public DateTime Date { get; set; }

        public List<Item> Items { get; } = new List<Item>();
    }
}
