/*
 * Sets up the whole test run once, before any test runs: a new temporary HOME with a Documents
 * folder and New York as local time. Parallel tests are turned off because all tests share that
 * state.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GymCalendar.Tests
{
    static class TestEnvironment
    {
        [ModuleInitializer]
        internal static void Initialize()
        {
            var home = Directory.CreateTempSubdirectory().FullName;
            Directory.CreateDirectory(Path.Combine(home, "Documents"));
            Environment.SetEnvironmentVariable("HOME", home);
            Environment.SetEnvironmentVariable("TZ", "America/New_York");
            // Makes TimeZoneInfo.Local read the new TZ again.
            TimeZoneInfo.ClearCachedData();
        }

        public static void Store(DateTime local, string description)
        {
            DataProvider.Provider.AddDayItemDto(new ItemDto { Date = local.ToUniversalTime(), Name = "IconLeg.png", Description = description });
        }
    }
}
