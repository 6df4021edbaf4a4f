// Xamarin.Forms stand-in.
using System.Collections.Generic;

namespace Xamarin.Forms
{
    public class StackLayout : View
    {
        public IList<View> Children { get; } = new List<View>();

        protected override void OnBindingContextChanged()
        {
            foreach (var child in Children)
                child.BindingContext = BindingContext;
        }
    }
}
