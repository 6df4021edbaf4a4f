/*
 * Maps one workout entry to a row of the SQLite table Items.
 */
using System;

using SQLite;

namespace GymCalendar
{
    [Table("Items")]
    public class ItemDto
    {
        public ItemDto()
        {
          
        }

        /// <summary>
        /// Auto-increment key: rows inserted with Id zero get a new one.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public DateTime Date { get; set; }
    
        public string Name { get; set; }
       
        public string Description { get; set; }
    }
}
