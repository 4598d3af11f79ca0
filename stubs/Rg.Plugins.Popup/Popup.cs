// Stand-in for the Rg.Plugins.Popup package (popup pages over the current page; not served here):
// PopupNavigation keeps the popup stack and raises the pages' appearing and disappearing calls; nothing is drawn.
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Contracts
{
    public interface IPopupAnimation { }

    public interface IPopupNavigation
    {
        IReadOnlyList<PopupPage> PopupStack { get; }
        Task PushAsync(PopupPage page, bool animate = true);
        Task PopAsync(bool animate = true);
        Task PopAllAsync(bool animate = true);
    }
}

namespace Rg.Plugins.Popup.Animations
{
    public enum MoveAnimationOptions { Center, Left, Right, Top, Bottom }

    public class ScaleAnimation : IPopupAnimation
    {
        public MoveAnimationOptions PositionIn { get; set; }
        public MoveAnimationOptions PositionOut { get; set; }
        public double ScaleIn { get; set; }
        public double ScaleOut { get; set; }
        public uint DurationIn { get; set; }
        public uint DurationOut { get; set; }
        public Easing EasingIn { get; set; }
        public Easing EasingOut { get; set; }
        public bool HasBackgroundAnimation { get; set; }
    }
}

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        public IPopupAnimation Animation { get; set; }

        protected virtual void OnAppearingAnimationBegin() { }
        protected virtual void OnAppearingAnimationEnd() { }
        protected virtual void OnDisappearingAnimationBegin() { }
        protected virtual void OnDisappearingAnimationEnd() { }
        protected virtual Task OnAppearingAnimationBeginAsync() => Task.CompletedTask;
        protected virtual Task OnAppearingAnimationEndAsync() => Task.CompletedTask;
        protected virtual Task OnDisappearingAnimationBeginAsync() => Task.CompletedTask;
        protected virtual Task OnDisappearingAnimationEndAsync() => Task.CompletedTask;
        protected virtual bool OnBackgroundClicked() => true;

        internal async Task Show()
        {
            Parent = Application.Current?.MainPage;
            IsPlatformEnabled = true;
            OnAppearingAnimationBegin();
            await OnAppearingAnimationBeginAsync();
            SendAppearing();
            OnAppearingAnimationEnd();
            await OnAppearingAnimationEndAsync();
        }

        internal async Task Hide()
        {
            OnDisappearingAnimationBegin();
            await OnDisappearingAnimationBeginAsync();
            SendDisappearing();
            OnDisappearingAnimationEnd();
            await OnDisappearingAnimationEndAsync();
            Parent = null;
        }
    }
}

namespace Rg.Plugins.Popup.Services
{
    public class PopupNavigation : IPopupNavigation
    {
        public static IPopupNavigation Instance { get; } = new PopupNavigation();

        readonly List<PopupPage> stack = new List<PopupPage>();

        public IReadOnlyList<PopupPage> PopupStack => stack;

        /// <summary>
        /// The animate flag is ignored here and the same page can be pushed twice, whereas
        /// Rg.Plugins.Popup plays the page's Animation and throws when the page is already on the
        /// stack.
        /// </summary>
        public async Task PushAsync(PopupPage page, bool animate = true)
        {
            stack.Add(page);
            await page.Show();
        }

        public async Task PopAsync(bool animate = true)
        {
            // An empty stack returns quietly here, unlike Rg.Plugins.Popup, which throws
            // IndexOutOfRangeException.
            if (stack.Count == 0) return;
            var page = stack[stack.Count - 1];
            stack.Remove(page);
            await page.Hide();
        }

        async Task IPopupNavigation.PopAllAsync(bool animate)
        {
            while (stack.Count > 0) await PopAsync(animate);
        }

        // The 1.x static form some pages still call.
        public static Task PopAllAsync(bool animate) => Instance.PopAllAsync(animate);
    }
}
