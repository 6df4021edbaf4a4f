/*
 * Shows the workout history as year groups of days, with an optional calendar view, and lets the
 * user add entries and open one. The page binds to itself, and both the constructor and UpdateData
 * load Groups from DataProvider.Provider, each group titled by its year. UpdateData raises the
 * property change so the list rebinds; it runs on every appearance and after AddPage finishes.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Xamarin.Forms;

namespace GymCalendar
{
    public partial class HomePage : ContentPage
    {
        public const int RowHeight = 70;
        bool adShowed = false;

        public HomePage()
        {
            InitializeComponent();
            if (Device.OS == TargetPlatform.Android)
            {
                table.RowHeight = 250;
            }
            Groups = DataProvider.Provider.GetDayItemsByYears().Select(o => new Group<DayItem>(o.Key.ToString(), o.Value)).Reverse().ToList();
            BindingContext = this;
            calendarView.IsVisible = Settings.CalendarMode;

        }

        public List<Group<DayItem>> Groups { get; set; }

        void Table_ItemTapped(object sender, ItemTappedEventArgs e)
        {

        }

        void ItemBox_Tapped(object sender, EventArgs e)
        {

        }

        void Plus0_Clicked(object sender, EventArgs e)
        {

        }

        void Plus_Clicked(object sender, EventArgs e)
        {
            var date = calendarView.CalendarView.SelectedDate.Date;

            // Opens AddPage for the date selected in the calendar; its Done callback reloads the
            // data so new entries show.
            Navigation.PushModalAsync(new AddPage() { Date = date, Done = () => UpdateData() });
        }

        void Mode_Clicked(object sender, EventArgs e)
        {
            calendarView.IsVisible = !calendarView.IsVisible;
            modeButton.Icon = calendarView.IsVisible ? "offmode.png" : "mode.png";
            // The chosen mode is saved so the constructor restores it next time.
            Settings.CalendarMode = calendarView.IsVisible;
        }

        void list_ImageClicked(Item item)
        {
            Navigation.PushAsync(new ItemPage() { BindingContext = item });
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            UpdateData();
            // The interstitial is shown only on this page instance's first appearance.
            if (!adShowed)
            {
                adShowed = true;
                DependencyService.Get<IAdmobInterstitial>().Show("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
            }
        }

        public void UpdateData()
        {
            Groups = DataProvider.Provider.GetDayItemsByYears().Select(o => new Group<DayItem>(o.Key.ToString(), o.Value)).Reverse().ToList();
            OnPropertyChanged("Groups");
            calendarView.RefreshDate();
        }

        public void RemoveAd_Clicked(object sender, EventArgs e)
        {
            Device.OpenUri(new System.Uri("https://play.google.com/store/apps/details?id=prironex.gymcalendarlight"));
        }
    }
}
