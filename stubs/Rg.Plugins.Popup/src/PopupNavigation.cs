// Stand-in for Rg.Plugins.Popup's popup navigation: the stack of popup pages shown over the
// application, pushed and popped with their animations and appearing/disappearing events; and
// Popup, its Android entry (Init, and the back press that the top popup gets first).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Contracts
{
    /// <summary>
    /// Unlike the library's interface, this one has no Pushing, Pushed, Popping or Popped events,
    /// so nothing outside can watch the stack change.
    /// </summary>
    public interface IPopupNavigation
    {
        IReadOnlyList<PopupPage> PopupStack { get; }
        Task PushAsync(PopupPage page, bool animate = true);
        Task PopAsync(bool animate = true);
        Task PopAllAsync(bool animate = true);
        Task RemovePageAsync(PopupPage page, bool animate = true);
    }
}

namespace Rg.Plugins.Popup.Services
{
    using Rg.Plugins.Popup.Contracts;

    public static class PopupNavigation
    {
        private static readonly Lazy<IPopupNavigation> _instance = new Lazy<IPopupNavigation>(() => new PopupNavigationImpl());

        public static IPopupNavigation Instance => _instance.Value;
    }

    internal sealed class PopupNavigationImpl : IPopupNavigation
    {
        private readonly object _lock = new object();
        private readonly List<PopupPage> _stack = new List<PopupPage>();

        public IReadOnlyList<PopupPage> PopupStack
        {
            get { lock (_lock) return _stack.ToList(); }
        }

        public async Task PushAsync(PopupPage page, bool animate = true)
        {
            if (page == null) throw new ArgumentNullException(nameof(page));
            lock (_lock)
            {
                if (_stack.Contains(page)) throw new InvalidOperationException("The page has been pushed already. Pop or remove the page before to push it again");
                _stack.Add(page);
            }
            // The popup takes the application's resources and is shown over the current page.
            if (page.Parent == null) page.Parent = Application.Current;
            var animation = animate ? page.Animation : null;
            animation?.Preparing(page.Content, page);
            ((IPageController)page).SendAppearing();
            // No native view is created here: the library hands the page to its platform layer to
            // draw over the app, while this stub only keeps the stack, sets Parent, runs the
            // animation and sends the appearing event.
            if (animation != null) await animation.Appearing(page.Content, page);
        }

        public Task PopAsync(bool animate = true)
        {
            PopupPage page;
            lock (_lock)
            {
                if (_stack.Count == 0) throw new IndexOutOfRangeException("No Page in PopupStack");
                page = _stack[_stack.Count - 1];
            }
            return RemovePageAsync(page, animate);
        }

        public async Task PopAllAsync(bool animate = true)
        {
            PopupPage[] pages;
            lock (_lock)
            {
                if (_stack.Count == 0) throw new IndexOutOfRangeException("No Page in PopupStack");
                pages = _stack.ToArray();
            }
            await Task.WhenAll(pages.Select(p => RemovePageAsync(p, animate)));
        }

        public async Task RemovePageAsync(PopupPage page, bool animate = true)
        {
            if (page == null) throw new ArgumentNullException(nameof(page));
            lock (_lock)
            {
                if (!_stack.Contains(page)) throw new InvalidOperationException("The page has not been pushed yet or has been removed already");
            }
            var animation = animate ? page.Animation : null;
            if (animation != null) await animation.Disappearing(page.Content, page);
            lock (_lock) _stack.Remove(page);
            ((IPageController)page).SendDisappearing();
            animation?.Disposing(page.Content, page);
            if (page.Parent == Application.Current) page.Parent = null;
        }
    }
}

namespace Rg.Plugins.Popup
{
    using Rg.Plugins.Popup.Services;

    public static class Popup
    {
        public static bool IsInitialized { get; private set; }

        public static global::Android.Content.Context Context { get; private set; }

        public static void Init(global::Android.Content.Context context)
        {
            Context = context;
            IsInitialized = true;
        }

        /// <summary>
        /// Gives a back press to the top popup first: it closes unless its OnBackButtonPressed
        /// handles it. With no popup open the press goes to <paramref name="backPressedHandler"/>.
        /// Returns whether a popup took it.
        /// </summary>
        public static bool SendBackPressed(Action backPressedHandler = null)
        {
            var top = PopupNavigation.Instance.PopupStack.LastOrDefault();
            if (top == null)
            {
                backPressedHandler?.Invoke();
                return false;
            }
            if (!top.SendBackButtonPressed()) _ = PopupNavigation.Instance.RemovePageAsync(top);
            return true;
        }
    }
}
