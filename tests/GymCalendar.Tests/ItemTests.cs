/*
 * Checks that GetTitle returns the first line of Description, or an empty string when none is set.
 */
using Xunit;

namespace GymCalendar.Tests
{
    public class ItemTests
    {
        [Fact]
        public void TitleIsTheFirstLineOfTheDescription()
        {
            Assert.Equal("Squats", new Item(null) { Description = "Squats\n5x5" }.GetTitle());
            Assert.Equal(string.Empty, new Item(null).GetTitle());
        }
    }
}
