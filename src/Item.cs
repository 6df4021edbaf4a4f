/*
 * Wraps one ItemDto row for display, with Name and Description copied from it.
 */
using System;

namespace GymCalendar
{
    public class Item
    {
        public Item(ItemDto dto)
        {
            ItemDto = dto;
        }
        public string Name { get; set; }
        public string Description { get; set; }

        public ItemDto ItemDto { get; set; }


        /// <summary>
        /// Returns Description up to the first newline, or all of it when there is no newline or it
        /// comes first.
        /// </summary>
        public string GetTitle()
        {
            if (Description == null)
                return string.Empty;
            var index = Description.IndexOf(Environment.NewLine);
            if (index > 0)
                return Description.Substring(0, index);
            return Description;
        }

        public DateTime Date()
        {
            return this.ItemDto.Date.ToLocalTime().Date;
            
        }
    }
}
