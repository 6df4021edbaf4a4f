using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xamarin.Forms;
using Xunit;
using static GymCalendar.DataProvider;

namespace GymCalendar.Tests
{
    public class AppJobTests
    {
        /// <summary>
        /// Builds a fresh App and raises Appearing as a launch would, then returns the root
        /// HomePage.
        /// </summary>
        static HomePage Start()
        {
            DependencyService.Register<AdmobInterstitial>();
            var app = new App();
            app.MainPage.SendAppearing();
            return (HomePage)((NavigationPage)app.MainPage).CurrentPage;
        }

        static IList<View> Views(ContentPage page)
        {
            return ((StackLayout)page.Content).Children;
        }

        static IEnumerable<Group<DayItem>> Listed(HomePage home)
        {
            return ((ListView)Views(home)[1]).ItemsSource.Cast<Group<DayItem>>();
        }

        /// <summary>
        /// Captures console output during the action; the ad and OpenUri both print there.
        /// </summary>
        static string Output(Action action)
        {
            var console = Console.Out;
            var writer = new StringWriter();
            Console.SetOut(writer);
            action();
            Console.SetOut(console);
            return writer.ToString();
        }

        [Fact]
        public void StartListsDaysByYearNewestFirstAndShowsTheAdOnce()
        {
            TestEnvironment.Store(new DateTime(2011, 5, 1), "Squats");
            // At 21:00 in New York on 1 Feb it is 02:00 UTC on 2 Feb, yet the listed day must
            // still be 1 Feb.
            TestEnvironment.Store(new DateTime(2012, 2, 1, 21, 0, 0), "Rows");
            TestEnvironment.Store(new DateTime(2012, 7, 1, 21, 0, 0), "Bench");
            HomePage home = null;
            // The output covers the launch plus a second Appearing of the home page.
            var output = Output(() => (home = Start()).SendAppearing());

            var years = Listed(home).Select(g => g.Title).ToList();
            Assert.Equal(years.OrderByDescending(y => y), years);
            Assert.Equal(new[] { new DateTime(2012, 7, 1), new DateTime(2012, 2, 1) }, Listed(home).Single(g => g.Title == "2012").Select(d => d.Date.Date));
            // Only one line may carry an ad unit id, so the second Appearing must not show another
            // ad.
            Assert.Single(output.Split('\n'), line => line.Contains("ca-app-pub-"));
        }

        [Fact]
        public void AddStoresAnEntryOnTheSelectedDayOnlyWithAGroupChosen()
        {
            var home = Start();
            var date = new DateTime(2013, 3, 5);
            var calendar = (CalendarControl)Views(home)[0];
            calendar.CalendarView.SelectedDate = date;
            // Index 1 is the plus item, which opens AddPage modally.
            home.ToolbarItems[1].Activate();
            var addPage = (AddPage)home.Navigation.ModalStack.Single();
            var save = (Button)Views(addPage)[2];
            // Saving with no icon chosen must store nothing and leave the modal open.
            save.SendClicked();
            Assert.Null(Provider.GetDay(date));
            Assert.Single(home.Navigation.ModalStack);

            ((Picker)Views(addPage)[0]).SelectedItem = "IconLeg.png";
            ((Editor)Views(addPage)[1]).Text = "Squats\n5x5";
            // A valid save must close the modal and refresh both the list and the calendar days.
            save.SendClicked();
            Assert.Equal("IconLeg.png", Provider.GetDay(date).Items.Single().Name);
            Assert.Empty(home.Navigation.ModalStack);
            Assert.Equal(date, Listed(home).Single(g => g.Title == "2013").Single().Date.Date);
            Assert.True(calendar.CalendarView.Days.ContainsKey(date));
        }

        [Fact]
        public void TappingAnEntryIconOpensItsPage()
        {
            var date = new DateTime(2014, 8, 9);
            TestEnvironment.Store(date, "Curls\n3x10");
            var home = Start();
            // Builds a cell as the ListView would and binds it to the only 2014 day.
            var cell = (DayCell)((ListView)Views(home)[1]).ItemTemplate.CreateContent();
            cell.BindingContext = Listed(home).Single(g => g.Title == "2014").Single();
            ((ImageButton)((StackLayout)cell.View).Children[1]).SendClicked();

            // Button 1 follows the date label; tapping it must push an ItemPage.
            var page = (ItemPage)home.Navigation.CurrentPage;
            Assert.Equal(date.ToString("D"), page.Title);
            // The first label is the description's first line; the second is the full text.
            Assert.Equal(new[] { "Curls", "Curls\n3x10" }, Views(page).OfType<Label>().Select(l => l.Text));
        }

        [Fact]
        public void ModeButtonTogglesTheCalendarAndIsKept()
        {
            var home = Start();
            var calendar = Views(home)[0];
            // Starts hidden while no file or False is stored.
            Assert.False(calendar.IsVisible);

            home.ToolbarItems[0].Activate();
            Assert.True(calendar.IsVisible);
            Assert.Equal("offmode.png", home.ToolbarItems[0].Icon);
            // A new HomePage must read the stored mode, so the choice survives a restart.
            Assert.True(Views(Start())[0].IsVisible);

            // The second toggle restores the default icon and stores False.
            home.ToolbarItems[0].Activate();
            Assert.Equal("mode.png", home.ToolbarItems[0].Icon);
        }

        [Fact]
        public void RemoveAdOpensTheStorePage()
        {
            var home = Start();
            var output = Output(() => home.ToolbarItems[2].Activate());
            // Device.OpenUri prints the link to the console here.
            Assert.Contains("https://play.google.com/store/apps/details?id=prironex.gymcalendarlight", output);
        }
    }
}
