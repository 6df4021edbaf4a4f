/*
 * Stores workout entries in a local SQLite file and rebuilds them into per-day groups for the
 * pages. Each entry is one ItemDto row whose Date is written in UTC and read back with
 * ToLocalTime, so grouping and range queries follow the device's local calendar. Reads query rows
 * ordered by Date, then fold them into DayItem objects keyed by local date, with one Item per row
 * pointing back to its ItemDto. The shared instance Provider is created on first use of the type,
 * and the constructor creates the table before any other call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using SQLite;

namespace GymCalendar
{
    public class DataProvider
    {
        private SQLiteConnection _connection;

        static DataProvider()
        {
            Provider = new DataProvider();
        }

        public DataProvider()
        {
            var docs =
                Environment.GetFolderPath(
                     Environment.SpecialFolder.Personal);
            var filename = Path.Combine(docs, "data.db");
            // The true argument makes sqlite-net store DateTime as ticks, so the Date range
            // comparisons in SelectItems compare numbers.
            _connection = new SQLiteConnection(filename, true);
            CreateDataBase();


        }

        public static DataProvider Provider { get; private set; }


        public void CreateDataBase()
        {
            // GetTableInfo returns no columns when the table is missing; ItemDto is then created
            // under the name Items given by its Table attribute.
            if (_connection.GetTableInfo("Items").Count == 0)
                _connection.CreateTable<ItemDto>();
        }

        public int InsertRow(object o)
        {
            return _connection.Insert(o);
        }
        public int Delete(object o)
        {
            return _connection.Delete(o);
        }
        public int InsertRows(System.Collections.IEnumerable list)
        {
            // The true flag runs all inserts in one transaction; the result is the number of rows
            // inserted.
            return _connection.InsertAll(list, true);
        }

        public int ReplaceRow(object o)
        {
            return _connection.InsertOrReplace(o);
        }

        public bool IsTableExist(string tableName)
        {
            return _connection.GetTableInfo(tableName).Count > 0;

        }

        public TableQuery<T> GetTableRows<T>()
            where T : new()
        {
            return _connection.Table<T>();
        }

        public void AddItems(IEnumerable<ItemDto> items)
        {
            foreach (ItemDto item in items)
            {
                // Replace rather than insert, so items that already carry an Id update their rows
                // instead of adding copies.
                this.ReplaceRow(item);
            }
        }

        /// <summary>
        /// Returns the position of the first exact match of name in list, or -1 when none matches.
        /// </summary>
        int IndexOf(string[] list, string name)
        {
            for (int i = 0; i < list.Length; i++)
            {
                string val = list[i];
                if (val == name)
                    return i;
            }
            return -1;
        }
        void UpdateBase()
        {

            var list = _connection.Query<ItemDto>("select * from Items " + "ORDER BY Date");

            string[] oldList = new string[] { "icon.png", "icon02.png", "icon3.png", "icon4.png", "back.png", "icon40.png", "leg50.png" };
            string[] newList = new string[] { "IconShoulder.png", "IconChest.png", "IconAbdominal.png", "IconBicep.png", "IconBack.png", "IconBackShoulder.png", "IconLeg.png" };
            foreach (var item in list)
            {
                // Each stored name is swapped for the entry at the same position in newList, so
                // the two arrays must stay in the same order.
                int index = IndexOf(oldList, item.Name);
                string name = newList[index];
                item.Name = name;
                Provider.UpdateDayItemDto(item);
            }
        }

        public IEnumerable<ItemDto> GetItems()
        {
            return _connection.Query<ItemDto>("select * from Items " + "ORDER BY Date");
        }


        public void AddDayItems(IEnumerable<DayItem> items)
        {
            if (IsTableExist("Items"))
            {
                foreach (DayItem dayItem in items)
                {

                    foreach (var item in dayItem.Items)
                    {
                        // Id is left at zero so the auto-increment key assigns it; the day's date
                        // is stored in UTC to match the queries.
                        this.InsertRow(new ItemDto { Name = item.Name, Date = dayItem.Date.ToUniversalTime(), Description = item.Description });
                    }
                }
            }
        }

        public void AddDayItemDto(ItemDto item)
        {
            this.InsertRow(item);
        }
        public void UpdateDayItemDto(ItemDto item)
        {
            this.ReplaceRow(item);
        }

        public void DeleteDayItemDto(ItemDto item)
        {
            _connection.Delete(item);
        }

        /// <summary>
        /// Folds all rows into one DayItem per local calendar day; since rows arrive ordered by
        /// Date, the DayItem's Date is the local time of that day's earliest row. Example: rows at
        /// 07:00 and 19:30 local on one day give one DayItem dated 07:00 with two Items.
        /// </summary>
        public List<DayItem> GetDayItems()
        {
            var itemsResult = GetItems();
            var mapresult = new Dictionary<DateTime, DayItem>();

            foreach (var itemDto in itemsResult)
            {
                // Converting to local time before taking .Date matters: a late-evening entry can
                // fall on the next UTC day, and grouping must use the local day.
                var date = itemDto.Date.ToLocalTime().Date;

                if (!mapresult.ContainsKey(date))
                {
                    mapresult[date] = new DayItem { Date = itemDto.Date.ToLocalTime() };
                }


                mapresult[date].Items.Add(new Item(itemDto) { Name = itemDto.Name, Description = itemDto.Description });
            }
            return mapresult.Values.ToList();
        }

        /// <summary>
        /// Same grouping as GetDayItems, limited to rows from startDate up to but excluding
        /// endDate.
        /// </summary>
        public List<DayItem> GetDayItems(DateTime startDate, DateTime endDate)
        {
            var itemsResult = SelectItems(startDate, endDate);
            var mapresult = new Dictionary<DateTime, DayItem>();

            foreach (var itemDto in itemsResult)
            {
                var date = itemDto.Date.ToLocalTime().Date;

                if (!mapresult.ContainsKey(date))
                {
                    mapresult[date] = new DayItem { Date = itemDto.Date.ToLocalTime() };
                }


                mapresult[date].Items.Add(new Item(itemDto) { Name = itemDto.Name, Description = itemDto.Description });
            }
            return mapresult.Values.ToList();
        }


        /// <summary>
        /// Groups rows first by local year, then by local day inside that year; each year's list is
        /// then sorted newest day first.
        /// </summary>
        public Dictionary<int, List<DayItem>> GetDayItemsByYears()
        {
            var itemsResult = GetItems();
            var mapresult = new Dictionary<int, Dictionary<DateTime, DayItem>>();

            foreach (var item in itemsResult)
            {
                var date = item.Date.ToLocalTime().Date;
                if (!mapresult.ContainsKey(date.Year))
                {
                    mapresult[date.Year] = new Dictionary<DateTime, DayItem>();
                }

                var yearmap = mapresult[date.Year];
                if (!yearmap.ContainsKey(date))
                {
                    yearmap[date] = new DayItem { Date = item.Date.ToLocalTime() };
                }

                yearmap[date].Items.Add(new Item(item) { Name = item.Name, Description = item.Description });
            }

            var result = new Dictionary<int, List<DayItem>>();

            foreach (int year in mapresult.Keys)
            {
                var yearmap = mapresult[year];

                result[year] = yearmap.Values.OrderByDescending(o => o.Date).ToList();
            }

            return result;


        }

        /// <summary>
        /// Same grouping as GetDayItems but returns the map itself, so callers can look up a day by
        /// its local midnight.
        /// </summary>
        public Dictionary<DateTime, DayItem> GetDays()
        {
            var itemsResult = GetItems();
            var mapresult = new Dictionary<DateTime, DayItem>();

            foreach (var itemDto in itemsResult)
            {
                var date = itemDto.Date.ToLocalTime().Date;

                if (!mapresult.ContainsKey(date))
                {
                    mapresult[date] = new DayItem { Date = itemDto.Date.ToLocalTime() };
                }


                mapresult[date].Items.Add(new Item(itemDto) { Name = itemDto.Name, Description = itemDto.Description });
            }
            return mapresult;
        }


        public List<ItemDto> SelectItems(DateTime startDate, DateTime endDate)
        {
            // Both bounds are converted to UTC to match stored values; startDate is included and
            // endDate excluded.
            return _connection.Query<ItemDto>("select * from Items " +
            "where Date >= ? AND Date < ? " + "ORDER BY Date", startDate.ToUniversalTime(), endDate.ToUniversalTime());
        }

        public List<ItemDto> SelectItems(int year)
        {
            // These bounds have unspecified kind, which ToUniversalTime treats as local, so the
            // range runs from the local start of the year to the local start of the next.
            var startDate = new DateTime(year, 1, 1);
            var endDate = startDate.AddYears(1);
            return _connection.Query<ItemDto>("select * from Items " +
            "where Date >= ? AND Date < ? " + "ORDER BY Date", startDate.ToUniversalTime(), endDate.ToUniversalTime());
        }

        public List<ItemDto> SelectItems(DateTime date)
        {
            var startDate = date.Date;
            var endDate = startDate.AddDays(1);

            return SelectItems(startDate, endDate);

        }

        /// <summary>
        /// Returns null when no rows fall on that day; otherwise one DayItem with all of that day's
        /// items.
        /// </summary>
        public DayItem GetDay(DateTime date)
        {
            date = date.Date;
            var itemsResult = SelectItems(date);
            DayItem result = null;

            foreach (var itemDto in itemsResult)
            {
                if (result == null)
                {
                    result = new DayItem { Date = itemDto.Date.ToLocalTime() };
                }
                result.Items.Add(new Item(itemDto) { Name = itemDto.Name, Description = itemDto.Description });
            }

            return result;
        }

        public DayItem ReloadItem(DayItem day)
        {
            var date = day.Date;
            List<ItemDto> itemsResult = SelectItems(date);
            DayItem result = null;

            foreach (var itemDto in itemsResult)
            {
                if (result == null)
                {
                    result = new DayItem { Date = itemDto.Date.ToLocalTime() };
                }


                result.Items.Add(new Item(itemDto) { Name = itemDto.Name, Description = itemDto.Description });
            }

            // With no rows left for that day, the caller's own DayItem comes back unchanged rather
            // than null.
            if (result == null)
                return day;
            return result;
        }
    }
}
