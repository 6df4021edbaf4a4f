// Xamarin.Forms stand-in.
using System;

namespace Xamarin.Forms
{
    /// <summary>
    /// Lacks the Group and Item that Xamarin.Forms provides.
    /// </summary>
    public class ItemTappedEventArgs : EventArgs
    {
    }
}
