// Xamarin.Forms stand-in.
namespace Xamarin.Forms
{
    public class BindableProperty
    {
        public BindableProperty(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; }
    }
}
