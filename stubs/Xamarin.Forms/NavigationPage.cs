// Xamarin.Forms stand-in.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    public class NavigationPage : Page
    {
        public NavigationPage(Page root)
        {
            root.Navigation = this;
            NavigationStack.Add(root);
        }

        public List<Page> NavigationStack { get; } = new List<Page>();

        public List<Page> ModalStack { get; } = new List<Page>();

        public Page CurrentPage
        {
            get { return NavigationStack.Last(); }
        }

        public Task PushAsync(Page page)
        {
            return Push(NavigationStack, page);
        }

        public Task PushModalAsync(Page page)
        {
            return Push(ModalStack, page);
        }

        public Task PopModalAsync()
        {
            ModalStack.RemoveAt(ModalStack.Count - 1);
            (ModalStack.LastOrDefault() ?? CurrentPage).SendAppearing();
            return Task.CompletedTask;
        }

        protected override void OnAppearing()
        {
            CurrentPage.SendAppearing();
        }

        Task Push(List<Page> stack, Page page)
        {
            page.Navigation = this;
            stack.Add(page);
            // Raises Appearing at once and returns a finished task, whereas Xamarin.Forms first
            // shows the page through the platform.
            page.SendAppearing();
            return Task.CompletedTask;
        }
    }
}
