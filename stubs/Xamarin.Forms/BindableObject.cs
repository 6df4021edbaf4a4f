// Xamarin.Forms stand-in.
using System.Collections.Generic;
using System.ComponentModel;

namespace Xamarin.Forms
{
    public class BindableObject : INotifyPropertyChanged
    {
        readonly Dictionary<BindableProperty, string> bindings = new Dictionary<BindableProperty, string>();
        object bindingContext;

        public event PropertyChangedEventHandler PropertyChanged;

        public object BindingContext
        {
            get { return bindingContext; }
            set
            {
                bindingContext = value;
                if (value is INotifyPropertyChanged source)
                    source.PropertyChanged += (sender, e) => ApplyBindings(e.PropertyName);
                ApplyBindings(null);
                OnBindingContextChanged();
            }
        }

        public void SetBinding(BindableProperty targetProperty, string path)
        {
            bindings[targetProperty] = path;
            ApplyBindings(path);
        }

        protected virtual void OnBindingContextChanged()
        {
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        void ApplyBindings(string path)
        {
            foreach (var binding in bindings)
            {
                // A missing property throws here, unlike Xamarin.Forms, which only logs a binding
                // warning.
                if (bindingContext != null && (path == null || path == binding.Value))
                    GetType().GetProperty(binding.Key.PropertyName).SetValue(this, bindingContext.GetType().GetProperty(binding.Value).GetValue(bindingContext));
            }
        }
    }
}
