// Xamarin.Forms stand-in.
using System;

namespace Xamarin.Forms
{
    public class ToolbarItem
    {
        public event EventHandler Clicked;

        public string Text { get; set; }

        public string Icon { get; set; }

        public void Activate()
        {
            Clicked?.Invoke(this, EventArgs.Empty);
        }
    }
}
