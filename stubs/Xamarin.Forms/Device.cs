// Xamarin.Forms stand-in.
using System;

namespace Xamarin.Forms
{
    public static class Device
    {
        public static TargetPlatform OS { get; } = TargetPlatform.Other;

        public static void OpenUri(Uri uri)
        {
            // Prints the address instead of opening it.
            Console.WriteLine(uri);
        }
    }
}
