/*
 * A List<T> filled from the given items that also carries a read-only Title.
 */
using System.Collections.Generic;

namespace GymCalendar
{
    public class Group<T> : List<T>
    {
        public Group(string title, IEnumerable<T> items) : base(items)
        {
            Title = title;
        }

        public string Title { get; private set; }
    }
}
