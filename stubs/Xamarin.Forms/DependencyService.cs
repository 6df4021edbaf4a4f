// Xamarin.Forms stand-in.
using System.Collections.Generic;
using System.Linq;

namespace Xamarin.Forms
{
    public static class DependencyService
    {
        static readonly List<object> services = new List<object>();

        public static void Register<T>() where T : new()
        {
            // Builds the instance at once, whereas Xamarin.Forms creates it on the first Get.
            services.Add(new T());
        }

        public static T Get<T>()
        {
            return services.OfType<T>().FirstOrDefault();
        }
    }
}
