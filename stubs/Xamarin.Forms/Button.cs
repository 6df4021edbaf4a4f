// Xamarin.Forms stand-in.
using System;

namespace Xamarin.Forms
{
    public class Button : View
    {
        public event EventHandler Clicked;

        public string Text { get; set; }

        public void SendClicked()
        {
            Clicked?.Invoke(this, EventArgs.Empty);
        }
    }
}
