/*
 * Runs DataProvider.Provider against the one store TestEnvironment sets up. Entries from every
 * test accumulate, so each test keeps to its own dates or Ids.
 */
using System;
using System.Linq;
using Xunit;
using static GymCalendar.DataProvider;

namespace GymCalendar.Tests
{
    public class DataProviderTests
    {
        [Fact]
        public void AddDayItemsStoresEveryItemOnItsOwnDay()
        {
            var first = new DateTime(2026, 3, 5);
            Provider.AddDayItems(new[]
            {
                new DayItem { Date = first, Items = { new Item(null) { Description = "Squats" }, new Item(null) { Description = "Rows" } } },
                new DayItem { Date = first.AddDays(1), Items = { new Item(null) { Description = "Bench" } } }
            });

            // Sorted first because the test checks which items the day holds, not their order.
            Assert.Equal(new[] { "Rows", "Squats" }, Provider.GetDay(first).Items.Select(i => i.Description).OrderBy(d => d));
            Assert.Equal("Bench", Provider.GetDay(first.AddDays(1)).Items.Single().Description);
        }

        [Fact]
        public void EntriesAreAddedUpdatedAndDeleted()
        {
            var item = new ItemDto { Date = DateTime.UtcNow, Name = "IconChest.png", Description = "Bench" };
            Provider.AddDayItemDto(item);
            // The lookup reads item.Id after AddDayItemDto, so it relies on the add setting the Id
            // on this same object.
            Assert.Equal("Bench", Provider.GetItems().Single(i => i.Id == item.Id).Description);

            item.Description = "Press";
            Provider.UpdateDayItemDto(item);
            Assert.Equal("Press", Provider.GetItems().Single(i => i.Id == item.Id).Description);

            Provider.DeleteDayItemDto(item);
            Assert.DoesNotContain(Provider.GetItems(), i => i.Id == item.Id);
        }

        [Fact]
        public void DaysAreReadWithinTheirYearAndDay()
        {
            var june = new DateTime(2030, 6, 1);
            var lastMinute = new DateTime(2030, 12, 31, 23, 59, 0);
            TestEnvironment.Store(june, "June");
            TestEnvironment.Store(lastMinute, "Last");
            TestEnvironment.Store(lastMinute.AddMinutes(1), "First");

            var years = Provider.GetDayItemsByYears();
            // With TZ at New York, 23:59 on 31 December is 04:59 UTC on 1 January and the next
            // entry is 05:00 UTC. So by local year Last stays in 2030, First is alone in 2031, and
            // days run newest first.
            Assert.Equal(new[] { lastMinute.Date, june }, years[2030].Select(d => d.Date.Date));
            Assert.Single(years[2031]);
            Assert.Equal(new[] { "June", "Last" }, Provider.SelectItems(2030).Select(i => i.Description));
            // Last and First share a UTC day but not a local one, so a single item here shows that
            // GetDay matches the local day.
            Assert.Equal("Last", Provider.GetDay(lastMinute).Items.Single().Description);

            var empty = new DayItem { Date = june.AddDays(1) };
            Assert.Null(Provider.GetDay(empty.Date));
            Assert.Same(empty, Provider.ReloadItem(empty));
        }
    }
}
