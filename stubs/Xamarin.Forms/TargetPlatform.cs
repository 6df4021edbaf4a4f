// Xamarin.Forms stand-in.
namespace Xamarin.Forms
{
    /// <summary>
    /// Xamarin.Forms also defines iOS, WinPhone and Windows.
    /// </summary>
    public enum TargetPlatform
    {
        Other,
        Android
    }
}
