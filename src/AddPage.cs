/*
 * Modal form that logs one exercise for Date. The picker gives an icon file name and the editor
 * gives the text. Save stores both through DataProvider.Provider, pops the modal and calls Done.
 */
using System;
using Xamarin.Forms;

namespace GymCalendar
{
    public class AddPage : ContentPage
    {
        readonly Picker picker = new Picker { ItemsSource = new[] { "IconShoulder.png", "IconChest.png", "IconAbdominal.png", "IconBicep.png", "IconBack.png", "IconBackShoulder.png", "IconLeg.png" } };
        readonly Editor editor = new Editor();

        public AddPage()
        {
            var save = new Button { Text = "Save" };
            save.Clicked += Save_Clicked;
            var layout = new StackLayout();
            layout.Children.Add(picker);
            layout.Children.Add(editor);
            layout.Children.Add(save);
            Content = layout;
        }

        public DateTime Date { get; set; }

        public Action Done { get; set; }

        void Save_Clicked(object sender, EventArgs e)
        {
            // With no icon chosen, Save does nothing and the page stays open.
            if (picker.SelectedItem == null)
                return;
            DataProvider.Provider.AddDayItemDto(new ItemDto { Name = (string)picker.SelectedItem, Date = Date.ToUniversalTime(), Description = editor.Text });
            Navigation.PopModalAsync();
            // Done is called with no null check, so it must be set before Save.
            Done();
        }
    }
}
